/*
 * Row shape for one custom ad, as read and written through B_BBS_CustomAds. Its string members
 * start empty rather than null.
 */
using System;

namespace EvreTix.Model
{
    public class M_BBS_CustomAds
    {
        public int AdsID { get; set; }
        public int TypeID { get; set; }
        public int StyleID { get; set; }
        public string Title { get; set; } = "";
        public int DisplayOrder { get; set; }
        public int IsUse { get; set; }
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
        public string RunningRangeIDs { get; set; } = "";
        public string HtmlString { get; set; } = "";
        public int Location { get; set; }
    }
}
