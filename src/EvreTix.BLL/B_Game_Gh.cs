/*
 * Looks up one Game_Gh row by Gid or by UserID; when a user has several rows only the first is
 * mapped, and UserID is not a model property.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_Game_Gh
    {
        public M_Game_Gh GetGameGhById(int Gid)
        {
            return SqlHelper.ToModel<M_Game_Gh>(SqlHelper.Query("SELECT * FROM Game_Gh WHERE Gid=@Gid", new { Gid }));
        }

        public M_Game_Gh GetGameGhByUserId(int UserID)
        {
            return SqlHelper.ToModel<M_Game_Gh>(SqlHelper.Query("SELECT * FROM Game_Gh WHERE UserID=@UserID", new { UserID }));
        }
    }
}
