/*
 * Row shape for BBS_ForumPermissions: the ID is the Update key and the ten Permission values form
 * the SET list, so each must exist as a column for the update to run.
 */
namespace EvreTix.Model
{
    public class M_BBS_ForumPermissions
    {
        public int ForumPermissionsID { get; set; }
        public int PermissionView { get; set; }
        public int PermissionRead { get; set; }
        public int PermissionPost { get; set; }
        public int PermissionReply { get; set; }
        public int PermissionEdit { get; set; }
        public int PermissionDelete { get; set; }
        public int PermissionCreatePoll { get; set; }
        public int PermissionVote { get; set; }
        public int PermissionAttachment { get; set; }
        public int PermissionManage { get; set; }
    }
}
