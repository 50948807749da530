/*
 * Role reads, updates and deletes over BBS_Roles keyed on RoleID.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_Roles
    {
        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Roles ORDER BY RoleID");
        }

        public M_BBS_Roles GetSelect(int RoleID)
        {
            return SqlHelper.ToModel<M_BBS_Roles>(SqlHelper.Query("SELECT * FROM BBS_Roles WHERE RoleID=@RoleID", new { RoleID }));
        }

        public bool GetUpdate(M_BBS_Roles model)
        {
            // Writes all four non-key properties and returns false when no role has the model's
            // RoleID.
            return SqlHelper.Update("BBS_Roles", "RoleID", model);
        }

        public bool DeleteByGroupID(int RoleID)
        {
            return SqlHelper.Delete("BBS_Roles", "RoleID", RoleID);
        }
    }
}
