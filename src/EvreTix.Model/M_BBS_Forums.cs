/*
 * Only ForumName maps from a BBS_Forums row; an unknown forum gives an empty name.
 */
namespace EvreTix.Model
{
    public class M_BBS_Forums
    {
        public string ForumName { get; set; } = "";
    }
}
