/*
 * Only AdvStyleName maps from a BBS_AdvStyle row; a missing row leaves it empty.
 */
namespace EvreTix.Model
{
    public class M_BBS_AdvStyle
    {
        public string AdvStyleName { get; set; } = "";
    }
}
