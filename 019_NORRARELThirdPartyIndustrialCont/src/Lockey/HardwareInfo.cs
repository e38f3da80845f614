/*
 * Makes the machine's UID for an application: a hash of the application name and what identifies
 * this machine (name, processor count, the network cards' MAC addresses), written as four base-36
 * groups separated by " - ", the same shape as SorterAdpter's fallback UID.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace NORRAREL.ThirdParty.IndustrialControl.Lockey
{
    public static class HardwareInfo
    {
        public static string GenerateUID(string appName)
        {
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .OrderBy(m => m));
            string identity = appName + "|" + Environment.MachineName + "|" + Environment.ProcessorCount + "|" + macs;
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(identity));
            }
            // Each group holds 32 bits of the hash: at most 7 base-36 digits.
            return string.Join(" - ", Enumerable.Range(0, 4).Select(i => BASE36.Encode(BitConverter.ToUInt32(hash, i * 4))));
        }
    }
}
