/*
 * Builds a fixed set of operation codes, each stored as a key mapped to itself, so the set can be
 * tested with ContainsKey.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class ContentOpCode
    {
        /// <summary>
        /// A public, mutable field created per instance; code holding the object can add or remove
        /// codes.
        /// </summary>
        public Dictionary<int, int> Dictionarys = new Dictionary<int, int>();

        public ContentOpCode()
        {
            // The field initializer runs before the constructor body, so the dictionary is always
            // non-null and empty here and the 27 codes are always added. Every key is a value of
            // OpCode; for example, 119 is 封包扫描. Adding a key twice would throw ArgumentException.
            if (Dictionarys != null && Dictionarys.Count < 1)
            {
                Dictionarys.Add(110, 110);
                Dictionarys.Add(111, 111);
                Dictionarys.Add(112, 112);
                Dictionarys.Add(119, 119);
                Dictionarys.Add(120, 120);

                Dictionarys.Add(129, 129);
                Dictionarys.Add(122, 122);
                Dictionarys.Add(130, 130);
                Dictionarys.Add(131, 131);
                Dictionarys.Add(132, 132);

                Dictionarys.Add(135, 135);
                Dictionarys.Add(136, 136);
                Dictionarys.Add(139, 139);
                Dictionarys.Add(140, 140);
                Dictionarys.Add(150, 150);

                Dictionarys.Add(155, 155);
                Dictionarys.Add(160, 160);
                Dictionarys.Add(170, 170);
                Dictionarys.Add(171, 171);
                Dictionarys.Add(175, 175);

                Dictionarys.Add(176, 176);
                Dictionarys.Add(180, 180);
                Dictionarys.Add(181, 181);
                Dictionarys.Add(185, 185);
                Dictionarys.Add(190, 190);

                Dictionarys.Add(191, 191);
                Dictionarys.Add(910, 910);
            }
        }
    }
}
