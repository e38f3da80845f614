/*
 * Selects the byte-protocol SorterControl for motor type 1, or the Modbus ZDSorterControl for
 * types 2 and 3, and hands each sort request to it on a background task. Init must be called
 * before SortingGoods, and fetching the instance is what opens the port. Type 2 sorts with pulse
 * moves through sortingGoods, and type 3 with timed speed runs through sortingGoodstwo. Uninit
 * closes whichever controllers Init created.
 */
using System;
using System.Threading.Tasks;
using NORRAREL.ThirdParty.IndustrialControl.Log;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    class D4SorterAdpter
    {
        private SorterControl sorter = null;
        private ZDSorterControl zdSorter = null;

        private static D4SorterAdpter instance = new D4SorterAdpter();

        public static D4SorterAdpter Instance()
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
                // Other type numbers set nothing but still return true; SortingGoods then logs an
                // error and returns false.
                if (motorCylinder == 1)
                {
                    Logger<D4SorterAdpter>.Debug("初始化新胜电机");
                    sorter = SorterControl.Instance();
                }
                else if(motorCylinder == 2 || motorCylinder == 3)
                {
                    Logger<D4SorterAdpter>.Debug("初始化中大电机");
                    zdSorter = ZDSorterControl.Instance();
                }
                
            }
            catch (Exception ex)
            {
                Logger<D4SorterAdpter>.Error("Init异常",ex);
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
                if (sorter != null)
                    sorter.CloseControl();

                if (zdSorter != null)
                    zdSorter.Unint();
            }
            catch (Exception ex)
            {
                Logger<D4SorterAdpter>.Error("Uninit异常", ex);
            }
           
        }

        /// <summary>
        /// true only means a task was started; the controller's own bool result is discarded. Calls
        /// are not queued: each one starts its own task, so two requests close together can run at
        /// the same time on the same port.
        /// </summary>
        public bool SortingGoods(int motorCylinder, int sortNo)
        {
            if (motorCylinder == 1 && sorter != null)
            {
                Task task = new Task(() =>
                {
                    try
                    {
                        Logger<D4SorterAdpter>.Debug("新华胜小车运行指令");
                        // SorterControl.sortingGoods catches and logs its own exceptions, so the
                        // catch below sees only exceptions it lets through.
                        sorter.sortingGoods(sortNo);
                    }
                    catch {
                        Logger<D4SorterAdpter>.Debug("新华胜小车运行指令异常");
                    }
                });
                task.Start();


                return true;
            }
            else if ((motorCylinder == 2 || motorCylinder == 3) && zdSorter != null)
            {
                
                Task task = new Task(() =>
                {
                    try
                    {
                        // motorCylinder is captured from the call, so it picks the sorting method
                        // even though types 2 and 3 share this branch.
                        if (motorCylinder == 2)
                            zdSorter.sortingGoods(sortNo);
                        if (motorCylinder == 3)
                            zdSorter.sortingGoodstwo(sortNo);
                    }
                    catch (Exception ex)
                    {
                        Logger<D4SorterAdpter>.Error("中大小车运行指令异常", ex);
                    }

                });

                task.Start();

                return true;
            }
            else
            {
                // Reached for an unknown type or when Init has not created the matching
                // controller; the flags in the message show which fields are set.
                Logger<D4SorterAdpter>.Error($"SortingGoods异常--电机类型：{motorCylinder}，格口号：{sortNo}，电机是否初始化成功：SorterControl-{sorter != null},ZDSorterControl-{zdSorter != null}");
            }

            return false;
        }
    }
}
