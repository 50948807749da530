/*
 * Row shape for BBS_Groups; GID is left out of GetUpdate's SET list but included as a column by
 * the generic Insert.
 */
namespace EvreTix.Model
{
    public class M_BBS_Groups
    {
        public int GroupID { get; set; }
        public string GroupName { get; set; } = "";
        public int SortOrder { get; set; }
        public int ForumColumns { get; set; }
        public string Moderated { get; set; } = "";
        public string GroupDescription { get; set; } = "";
        public string Remarks { get; set; } = "";
        public int GID { get; set; }
    }
}
