/*
 * Resolves a user name to its UserID from Users; an unknown name gives UserID 0.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_User
    {
        public M_UserInfo GetUserIDByUserName(string UserName)
        {
            return SqlHelper.ToModel<M_UserInfo>(SqlHelper.Query("SELECT UserID FROM Users WHERE UserName=@UserName", new { UserName }));
        }
    }
}
