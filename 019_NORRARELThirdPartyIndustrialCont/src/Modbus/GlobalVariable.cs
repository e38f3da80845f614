/*
 * Holds the motor settings as static fields shared across the library. SorterAdpter.Init
 * overwrites them from the parsed JSON, and SortingGoods reads MOTORCYLINDER back on every send.
 * Until Init runs, the strings are empty and the cylinder count is 0.
 */
namespace NORRAREL.ThirdParty.IndustrialControl.Modbus
{
    class GlobalVariable
    {

        #region 翻板分拣机参数
        /// <summary>
        /// 电机运行值
        /// </summary>
        public static string MORTORRUNTIME=string.Empty;

        /// <summary>
        /// 电机速度值 
        /// </summary>
        public static string MORTORSPEED=string.Empty;
        /// <summary>
        /// 电机延时值 
        /// </summary>
        public static string MORTORDELAYTIME=string.Empty;


        /// <summary>
        /// COM端口
        /// </summary>
        public static string MORTORCOMPORT=string.Empty;

      

        /// <summary>
        /// 电机数量 翻板2块，推板4块
        /// </summary>
        public static int MOTORCYLINDER=0;
        
        #endregion

        public GlobalVariable()
        {}

    }
}
