/*
 * Builds a belt controller from a type name. GetCommBelt looks up a non-public static property
 * whose name matches id exactly, as the BeltType names do, and reads it. Each getter constructs a
 * new controller, so every call returns a fresh instance.
 */
using System;

namespace AuxiliaryPlugin
{
    public static class CommBeltBase
    {
        public enum BeltType
        {
            LangDong = 0,
            RuiTe = 1,
            ShuangQi = 2,
            XinShiJing = 3,
            TalbeVel = 4,
            // The names the station (036) uses for its configured belt types and the
            // controllers it checks for.
            BaiWei,
            CaiNiao_SHKM,
            CaiNiao_EMS,
            CaiNiao,
            HongYang,
            HongDa,
            XSJBELT,
            Xinshijing,
            SHUANGQICUSTOM,
            Etongtai,
            TalbeVelControl,
            ShuangQi_Scale,
            HeliControl,
            ControlCommand,
            NewVisionScalePlusGateControl
        }

        public static ICommBelt GetCommBelt(string id)
        {
            object o = null;
            try
            {
                System.Reflection.PropertyInfo property = typeof(CommBeltBase).GetProperty(
                    id, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                if (property != null)
                {
                    o = property.GetValue(null, null);
                }
            }
            catch (Exception ex)
            {
                LogSystem.Log.Error(ex);
            }

            // An unknown name, a null id or a getter that throws all yield null, and any exception
            // is logged.
            return o as ICommBelt;
        }

        static ICommBelt LangDong
        {
            get { return new CommBeltControl(); }
        }

        /// <summary>
        /// The station's belt type 0, the serial belt that this part numbers 0 as LangDong.
        /// </summary>
        static ICommBelt BaiWei
        {
            get { return LangDong; }
        }

        static ICommBelt RuiTe
        {
            get { return new CommBeltControlRuite(); }
        }

        static ICommBelt ShuangQi
        {
            get { return new CommBeltControlShuangQi(); }
        }

        static ICommBelt XinShiJing
        {
            get { return new CommBeltXinShiJing(); }
        }

        static ICommBelt TalbeVel
        {
            get { return new TcpBeltControl(); }
        }
    }
}
