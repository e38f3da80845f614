/*
 * Admittance result; DWSSDK.Admittance reads isPass, isComplement and the first sortPortCode.
 */
namespace HttpClient
{
    using System.Diagnostics.CodeAnalysis;

    public class AdmittanceRespData
    {
        public int isPass;
        public int isComplement;
        public string[] sortPortCode;
    }
}
