/*
 * Turns a JSON settings string into a configured sorter and then passes outlet numbers to it. Init
 * parses the settings and copies the motor values into the shared GlobalVariable fields. It then
 * creates either the D1 or the D4 adapter, depending on the device type. SortingGoods hands each
 * outlet number to whichever adapter exists, on a background task, and reads the cylinder count
 * back from GlobalVariable. Init must run before SortingGoods, or no adapter is set and sorting
 * returns false.
 */
using NORRAREL.ThirdParty.IndustrialControl.Modbus;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    /// <summary>
    /// 分拣机适配
    /// </summary>
    public class SorterAdpter
    {
        /// <summary>
        /// The static initializer creates this object eagerly, so every Instance call returns the
        /// same object and all callers share the adapter fields below.
        /// </summary>
        private static SorterAdpter instance = new SorterAdpter();
        public static SorterAdpter Instance()
        {
            Log.Logger<SorterAdpter>.Debug("start");
            return instance;
        }

        private D4SorterAdpter d4sorterAdpter;

        private D1SorterAdpter d1sorterAdpter;

        /// <summary>
        /// 初始化分拣机接口
        /// </summary>
        /// <param name="parameter">分拣机参数</param>
        /// <returns></returns>
        public string Init(string parameter)
        {
            // Init always returns this UID, even when the settings fail to parse. If generating it
            // throws, a fixed fallback string is returned instead.
            string uid = "";
            try
            {
                uid = Lockey.HardwareInfo.GenerateUID("Imagerecognition.BarcodeRecognition.App");
            }
            catch
            {
                uid = "BIYDTW - B9TM9R - ZJ9IPI - 1VTKN74";
            }
            try
            {
                // A parse failure or an exception from an adapter's Init is caught below and only
                // logged. Any values assigned before the failing step stay in place.
                MortorParam mortorParam = JsonHelper.JSONToObject<MortorParam>(parameter);
                #region 初始化分拣机参数
                GlobalVariable.MORTORRUNTIME = mortorParam.mortorRunTime;
                GlobalVariable.MORTORSPEED = mortorParam.mortorSpeed;
                GlobalVariable.MORTORDELAYTIME = mortorParam.mortorDelayTime;
                GlobalVariable.MORTORCOMPORT = mortorParam.port;
                GlobalVariable.MOTORCYLINDER = mortorParam.motorCylinder; 
                #endregion
                Log.Logger<SorterAdpter>.Debug("mortorRunTime:" + GlobalVariable.MORTORRUNTIME + "--mortorSpeed" + GlobalVariable.MORTORSPEED + "--mortorDelayTime" + GlobalVariable.MORTORDELAYTIME);
                // A deviceType of 1 selects the D1 adapter and 2 selects the D4 adapter. Any other
                // value creates neither, so SortingGoods returns false. If Init is called twice
                // with different types, both fields can be set, and SortingGoods then always uses
                // D1.
                if (mortorParam.deviceType == 1)
                {
                    d1sorterAdpter = D1SorterAdpter.Instance();
                    d1sorterAdpter.Init(mortorParam.motorCylinder);
                }
                else if (mortorParam.deviceType == 2)
                {
                    d4sorterAdpter = D4SorterAdpter.Instance();
                    d4sorterAdpter.Init(mortorParam.motorCylinder);
                }


            }
            catch (System.Exception ex)
            {

                Log.Logger<SorterAdpter>.Error("异常" + ex);
            }
            return uid;
        }


        /// <summary>
        /// 分拣信息
        /// </summary>
        /// <param name="sortNo">格口号</param>
        /// <returns></returns>
        public bool SortingGoods(int sortNo)
        {
            Log.Logger<SorterAdpter>.Debug("SortingGoods" + sortNo);
            // A result of true means only that a send task was started. The device call runs later
            // on a thread-pool thread, and any exception it throws is caught inside the task, so
            // it never reaches the caller.
            if (d1sorterAdpter != null)
            {
                new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        // The cylinder count is the value the last Init stored in GlobalVariable,
                        // not one passed in by the caller.
                        d1sorterAdpter.SortingGoods(NORRAREL.ThirdParty.IndustrialControl.Modbus.GlobalVariable.MOTORCYLINDER,sortNo);
                    }
                    catch (System.Exception ex)
                    {
                        Log.Logger<SorterAdpter>.Error("分拣异常" + ex);
                    }

                }).Start();
                return true;
            }
            else if (d4sorterAdpter != null)
            {
                new System.Threading.Tasks.Task(() =>
                {
                    try
                    {
                        d4sorterAdpter.SortingGoods(NORRAREL.ThirdParty.IndustrialControl.Modbus.GlobalVariable.MOTORCYLINDER, sortNo);
                    }
                    catch (System.Exception ex)
                    {
                        Log.Logger<SorterAdpter>.Error("分拣异常" + ex);
                    }

                }).Start();

                return true;
            }
            return false;
        }

        public void Uninit()
        {
            try
            {
                Log.Logger<SorterAdpter>.Debug("反初始化");
                // Both adapters share one try block, so if the first Uninit throws, the second is
                // skipped and the exception is only logged.
                if (d1sorterAdpter != null)
                    d1sorterAdpter.Uninit();
                if (d4sorterAdpter != null)
                    d4sorterAdpter.Uninit();
            }
            catch (System.Exception ex)
            {
                Log.Logger<SorterAdpter>.Error("反初始化异常" + ex);
            }
        }


    }
}
