/*
 * LinkID keys BBS_Links, and the other five properties are written on insert and update.
 */
namespace EvreTix.Model
{
    public class M_BBS_Links
    {
        public int LinkID { get; set; }
        public string Name { get; set; } = "";
        public string URL { get; set; } = "";
        public string Logo { get; set; } = "";
        public string Intro { get; set; } = "";
        public int SortOrder { get; set; }
    }
}
