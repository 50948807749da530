/*
 * Gid and Gname are read from a Game_Gh row; no match gives Gid 0.
 */
namespace EvreTix.Model
{
    public class M_Game_Gh
    {
        public int Gid { get; set; }
        public string Gname { get; set; } = "";
    }
}
