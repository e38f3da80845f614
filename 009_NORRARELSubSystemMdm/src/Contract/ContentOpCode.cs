/*
 * Builds a fixed set of scan operation codes, one dictionary per instance.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class ContentOpCode
    {
        /// <summary>
        /// A public field, so callers can read, add to or remove from an instance's set after
        /// construction.
        /// </summary>
        public Dictionary<int, int> Dictionarys = new Dictionary<int, int>();
        public ContentOpCode()
        {
            // The field initializer runs before this constructor body, so the dictionary is never
            // null and starts empty; the guard always passes for a new instance.
            if (Dictionarys != null && Dictionarys.Count < 1)
            {
                // Each code maps to itself, so the dictionary acts as a set: ContainsKey(130) is
                // true and ContainsKey(133) is false; every key below is distinct, since Add
                // throws on a duplicate.
                Dictionarys.Add(110, 110);//揽件
                Dictionarys.Add(111, 111);//签收
                Dictionarys.Add(112, 112);//问题件
                Dictionarys.Add(119, 119);//原寄地装车
                Dictionarys.Add(120, 120);//原寄地中心发件
                Dictionarys.Add(129, 129);//目的地中心到件
                Dictionarys.Add(122, 122);//运输中转 | 到件
                Dictionarys.Add(130, 130);//派件
                Dictionarys.Add(131, 131);//目的地中心拆包
                Dictionarys.Add(132, 132);//干线到件
                Dictionarys.Add(135, 135);//干线发件
                Dictionarys.Add(136, 136);//干线装车
                Dictionarys.Add(139, 139);//卸车
                Dictionarys.Add(140, 140);//收货
                Dictionarys.Add(150, 150);//上架
                Dictionarys.Add(155, 155);//拣货
                Dictionarys.Add(160, 160);//付件
                Dictionarys.Add(170, 170);//分拣归班
                Dictionarys.Add(171, 171);//分拣归班
                Dictionarys.Add(175, 175);//下架(装车)
                Dictionarys.Add(176, 176);//装车
                Dictionarys.Add(180, 180);//拆包
                Dictionarys.Add(181, 181);//拆包
                Dictionarys.Add(185, 185);//盘点
                Dictionarys.Add(190, 190);//调拨
                Dictionarys.Add(191, 191);//调拨
                Dictionarys.Add(910, 910);//无密交接
            }
        }
    }
}
