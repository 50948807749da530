/*
 * Holds the single UserID column selected by B_User; 0 means no match.
 */
namespace EvreTix.Model
{
    public class M_UserInfo
    {
        public int UserID { get; set; }
    }
}
