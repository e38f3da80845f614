/*
 * Holds one account entry together with the same AccessMode, IsShow, IsForce, ValueType,
 * StructName, EName and Name fields that HKBaseAttribute writes as XML attributes, but typed as
 * bools where that class keeps text; ToString lists every field except Password.
 */
using System;
using System.Xml.Serialization;

namespace BizEntity
{
    [Serializable]
    public class AccountEntity
    {
        public string AccessMode { get; set; }//权限
        public bool IsShow { get; set; }
        public bool IsForce { get; set; }
        public string ValueType { get; set; }
        public string StructName { get; set; }
        public string EName { get; set; }
        public string Name { get; set; }
        public string AccountUser { get; set; }
        public string Password { get; set; }
        public bool IsChecked { get; set; }//是否选中

        public override string ToString()
        {
            return string.Format("AccessMode:{0},IsShow:{1},IsForce:{2},ValueType:{3},StructName:{4},EName:{5},Name:{6},AccountUser:{7},IsChecked:{8}", AccessMode, IsShow, IsForce, ValueType, StructName, EName, Name, AccountUser, IsChecked);
        }
    }
}
