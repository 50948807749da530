/*
 * An empty model, so the mapping helpers find no properties to fill or write.
 */
namespace EvreTix.Model
{
    public class M_BBS_AdvRange
    {
    }
}
