/*
 * Picks one of two roller controllers by a motor-type number and hands sort requests to it on a
 * background task. Init must run first: type 1 fetches the SmallBeltControl instance and types 2
 * and 3 the ZDSmallBeltControl instance, and the port is opened as part of that. SortingGoods
 * parses run time and speed from GlobalVariable on every call. Uninit closes whichever controllers
 * Init created.
 */
using System;
using System.Threading.Tasks;
using NORRAREL.ThirdParty.IndustrialControl.Log;
using NORRAREL.ThirdParty.IndustrialControl.Modbus;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    public class D1SorterAdpter
    {
        private SmallBeltControl XHSsorter = null;

        private ZDSmallBeltControl ZDSorter = null;

        private static D1SorterAdpter instance = new D1SorterAdpter();

        public static D1SorterAdpter Instance()
        {
            return instance;
        }

        /// <summary>
        /// 初始化电机
        /// </summary>
        /// <param name="motorCylinder">电机类型 1：新华胜 2：中大</param>
        /// <returns></returns>
        public bool Init(int motorCylinder)
        {
            try
            {
                // Any other type number creates nothing but still returns true; SortingGoods then
                // logs an error and returns false.
                if (motorCylinder == 1)
                {
                    Logger<D1SorterAdpter>.Debug("初始化新胜电机");
                    XHSsorter = SmallBeltControl.GetInstance();
                }
                else if (motorCylinder == 2 || motorCylinder == 3)
                {
                    Logger<D1SorterAdpter>.Debug("初始化中大电机");
                    ZDSorter = ZDSmallBeltControl.Instance();
                }
                
            }
            catch (Exception ex)
            {
                Logger<D1SorterAdpter>.Error("Init异常", ex);
                return false;
            }

            return true;
        }

        public void Uninit()
        {
            try
            {
                // Both fields are checked because calling Init with type 1 and later with type 2
                // or 3 leaves both set.
                if (XHSsorter != null)
                    XHSsorter.CloseControl();

                if (ZDSorter != null)
                    ZDSorter.Unint();
            }
            catch (Exception ex)
            {
                Logger<D1SorterAdpter>.Error("Uninit异常", ex);
            }

        }

        /// <summary>
        /// true means a task was started, not that the motor moved. Parse and port exceptions
        /// inside the task are logged, not returned. Each call starts its own task, with no
        /// ordering between tasks.
        /// </summary>
        public bool SortingGoods(int motorCylinder, int sortNo)
        {
            if (motorCylinder == 1 && XHSsorter != null)
            {
                Task task = new Task(() =>
                {
                    try
                    {
                        //sortNo为转动方向。1是顺时针， 0是逆时针
                        XHSsorter.SendToSmallBelt(sortNo, int.Parse(GlobalVariable.MORTORRUNTIME), int.Parse(GlobalVariable.MORTORSPEED));
                    }
                    catch (Exception ex)
                    {
                        Logger<D1SorterAdpter>.Error("SortingGoods异常", ex);
                    }
                 
                });
                task.Start();
                return true;
            }
            else if ((motorCylinder == 2 || motorCylinder == 3) && ZDSorter != null)
            {
                Task task = new Task(() =>
                {
                    try
                    {
                       // Types 2 and 3 both take this path; the speed argument passed is 0, and
                       // the run time still comes from MORTORRUNTIME.
                       ZDSorter.sortingGoods(sortNo, int.Parse(GlobalVariable.MORTORRUNTIME), 0);
                       
                    }
                    catch (Exception ex)
                    {
                        Logger<D1SorterAdpter>.Error("SortingGoods异常", ex);
                    }
                });
                task.Start();

                return true;
            }
            else
            {
                Logger<D1SorterAdpter>.Error(string.Format("SortingGoods异常--电机类型：{0}，电机是否初始化成功：SorterControl-{1},ZDSorterControl-{2}",motorCylinder, XHSsorter != null, ZDSorter != null));
            }
            return false;
        }
    }
}
