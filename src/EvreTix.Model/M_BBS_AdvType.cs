/*
 * Name and intro mapped from a BBS_AdvType row, both empty when no row matches.
 */
namespace EvreTix.Model
{
    public class M_BBS_AdvType
    {
        public string AdvTypeName { get; set; } = "";
        public string AdvTypeIntro { get; set; } = "";
    }
}
