/*
 * Lists a role's per-forum permission rows ordered by ForumID. It writes one row back through the
 * generic Update keyed on ForumPermissionsID, which returns false when no row has that ID.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_ForumPermissions
    {
        public DataTable GetForumPermissionsByRoleID(int RoleID)
        {
            return SqlHelper.Query("SELECT * FROM BBS_ForumPermissions WHERE RoleID=@RoleID ORDER BY ForumID", new { RoleID });
        }

        public bool GetUpdateByID(M_BBS_ForumPermissions model)
        {
            return SqlHelper.Update("BBS_ForumPermissions", "ForumPermissionsID", model);
        }
    }
}
