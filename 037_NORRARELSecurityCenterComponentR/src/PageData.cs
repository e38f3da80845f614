/*
 * One page of a paged result: the items plus paging fields, all kept as strings rather than
 * numbers.
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    public class PageData<T>
    {
        public List<T> items { get; set; }
        public String limit { get; set; }
        public String morePage { get; set; }
        public String pageNo { get; set; }
        public String start { get; set; }
        public String total { get; set; }
    }
}
