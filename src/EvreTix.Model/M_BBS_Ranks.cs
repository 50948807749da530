/*
 * Row shape for BBS_Ranks, keyed by RankID for the generic insert and update.
 */
namespace EvreTix.Model
{
    public class M_BBS_Ranks
    {
        public int RankID { get; set; }
        public int RoleID { get; set; }
        public int PostingCountMin { get; set; }
        public string RankName { get; set; } = "";
    }
}
