/*
 * Discovers the client's parts by reflection: Load picks DLLs from the application folder that
 * reference the framework or SqlSugar, and Types lists their loadable types lazily. From those
 * types, Views finds View-marked forms and Tasks builds the startup tasks. RunTasks then executes
 * the tasks in order and routes their messages to a caller-supplied sink.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.WinForm.Startup
{
    /// <summary>
    /// 程序目录下各部件程序集中的视图与启动任务
    /// </summary>
    public static class Parts
    {
        /// <summary>
        /// 程序目录下的部件程序集：基于框架或 SqlSugar 的（不能加载的跳过）
        /// </summary>
        public static IList<Assembly> Load()
        {
            var assemblies = new List<Assembly>();
            // Only the top folder is scanned; subfolders are not searched.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    // A DLL that is not a managed assembly throws BadImageFormatException and is
                    // skipped; other load errors reach the caller.
                    Assembly assembly = Assembly.LoadFrom(file);
                    // Only direct references count, so the assembly defining FrmBase is itself
                    // kept only if it references SqlSugar.
                    if (assembly.GetReferencedAssemblies().Any(a => a.Name == typeof(FrmBase).Assembly.GetName().Name || a.Name == typeof(SqlSugar.SqlSugarClient).Assembly.GetName().Name))
                    {
                        assemblies.Add(assembly);
                    }
                }
                catch (BadImageFormatException)
                {
                }
            }
            return assemblies;
        }

        public static IEnumerable<Type> Types(IEnumerable<Assembly> assemblies)
        {
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // Types that failed to load appear as nulls in ex.Types; the rest are still
                    // returned.
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type type in types)
                {
                    yield return type;
                }
            }
        }

        /// <summary>
        /// 标有 View 的视图类
        /// </summary>
        public static IList<KeyValuePair<ViewAttribute, Type>> Views(IEnumerable<Assembly> assemblies)
        {
            // The View attribute must be on the class itself, not inherited, and the tree follows
            // the Route order.
            return Types(assemblies)
                .Where(t => typeof(FrmBase).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new KeyValuePair<ViewAttribute, Type>(t.GetCustomAttribute<ViewAttribute>(false), t))
                .Where(v => v.Key != null)
                .OrderBy(v => v.Key.Route)
                .ToList();
        }

        /// <summary>
        /// 创建启动任务，按 TaskSort 排序（未标 TaskSort 的在前）
        /// </summary>
        public static IList<InitTaskBase> Tasks(IEnumerable<Assembly> assemblies, FrmMainBase frmMain)
        {
            // A missing TaskSort counts as 0, so sorts 2, none and 1 run as none, 1, 2; a negative
            // sort runs before unmarked tasks, and ties keep type order. The FrmMainBase
            // constructor is preferred over the parameterless one, and ToList creates every task
            // at once, so a failing constructor throws from Tasks, outside RunTasks's catch.
            return Types(assemblies)
                .Where(t => typeof(InitTaskBase).IsAssignableFrom(t) && !t.IsAbstract)
                .OrderBy(t => t.GetCustomAttribute<TaskSortAttribute>(false)?.Sort ?? 0)
                .Select(t => t.GetConstructor(new[] { typeof(FrmMainBase) }) != null
                    ? (InitTaskBase)Activator.CreateInstance(t, frmMain)
                    : (InitTaskBase)Activator.CreateInstance(t))
                .Select(task =>
                {
                    task.FrmMainBase = frmMain;
                    return task;
                })
                .ToList();
        }

        /// <summary>
        /// 依次执行启动任务，任务消息交给 message
        /// </summary>
        public static void RunTasks(IEnumerable<InitTaskBase> tasks, Action<string> message)
        {
            foreach (InitTaskBase task in tasks)
            {
                // Subscribed only while this task's Do runs, so messages the task raises later are
                // not delivered; a failing task is logged and reported, and the remaining tasks
                // still run.
                task.Message += message;
                try
                {
                    task.Do();
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    message(ex.Message);
                }
                finally
                {
                    task.Message -= message;
                }
            }
        }
    }
}
