/*
 * Reports whether the machine is online through the Windows wininet function
 * InternetGetConnectedState.
 */
namespace NORRAREL.SubSystem.Common
{
    public class InternetTester
    {
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);
        /// <summary>
        /// 判断是否存在互联网连接
        /// </summary>
        /// <returns>如果存在返回true,否则返回false</returns>
        public static bool IsConnectInternet()
        {

            // Both arguments are zero, so only the boolean connected state is returned.
            return InternetGetConnectedState(0, 0);

        }
    }
}
