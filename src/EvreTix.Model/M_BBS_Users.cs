/*
 * Full row shape for BBS_Users, used by GetSelect to read a user and by GetUpdates to write every
 * non-key column back. A caller that changes one field must start from a loaded object, or the
 * other columns are overwritten with defaults. The three DateTime properties are written as
 * year-month-day hour:minute:second text and read back through Convert.ChangeType; a NULL or
 * missing date stays DateTime.MinValue and is then written back as that value.
 */
using System;

namespace EvreTix.Model
{
    public class M_BBS_Users
    {
        /// <summary>
        /// UserID goes in the WHERE clause and is never part of the SET list.
        /// </summary>
        public int UserID { get; set; }
        public string UserName { get; set; } = "";
        public string UserPassword { get; set; } = "";
        public int UserRoleID { get; set; }
        public int UserAccountStatus { get; set; }
        public string UserTitle { get; set; } = "";
        public int Reputation { get; set; }
        public int UserActivityDay { get; set; }
        public int UserMoney { get; set; }
        public string UserMate { get; set; } = "";
        public int Experience { get; set; }
        public string UserFaceUrl { get; set; } = "";
        public DateTime UserRegisterTime { get; set; }
        public string UserRegisterIP { get; set; } = "";
        public DateTime UserActivityTime { get; set; }
        public string UserActivityIP { get; set; } = "";
        public string UserRank { get; set; } = "";
        public string RealName { get; set; } = "";
        public int UserSex { get; set; }
        public DateTime Birthday { get; set; }
        public string Address { get; set; } = "";
        public string Occupation { get; set; } = "";
        public string Interests { get; set; } = "";
        public string UserEmail { get; set; } = "";
        public string WebAddress { get; set; } = "";
        public string WebLog { get; set; } = "";
        public string WebGallery { get; set; } = "";
        public string QQ { get; set; } = "";
        public string ICQ { get; set; } = "";
        public string AIM { get; set; } = "";
        public string MSN { get; set; } = "";
        public string Yahoo { get; set; } = "";
        public string Skype { get; set; } = "";
        public string UserSign { get; set; } = "";
        public string UserBio { get; set; } = "";
        public string UserNote { get; set; } = "";
    }
}
