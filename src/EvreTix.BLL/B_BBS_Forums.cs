/*
 * Reads forums with their group name attached, reads one forum, and deletes forums by ForumID.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_Forums
    {
        /// <summary>
        /// The trailing space lets ORDER BY or WHERE be appended directly, and the LEFT JOIN keeps
        /// forums whose group row is missing, with GroupName NULL.
        /// </summary>
        private const string SelectSql = "SELECT f.*, g.GroupName FROM BBS_Forums f LEFT JOIN BBS_Groups g ON g.GroupID = f.GroupID ";

        public DataTable Select_All()
        {
            return SqlHelper.Query(SelectSql + "ORDER BY f.GroupID, f.SortOrder, f.ForumID");
        }

        public DataTable GetSelectByGroupID(int GroupID)
        {
            return SqlHelper.Query(SelectSql + "WHERE f.GroupID=@GroupID ORDER BY f.SortOrder, f.ForumID", new { GroupID });
        }

        public M_BBS_Forums GetSelect(int ForumID)
        {
            // This is a plain table read, so GroupName is not joined here.
            return SqlHelper.ToModel<M_BBS_Forums>(SqlHelper.Query("SELECT * FROM BBS_Forums WHERE ForumID=@ForumID", new { ForumID }));
        }

        public bool DeleteByGroupID(int ForumID)
        {
            return SqlHelper.Delete("BBS_Forums", "ForumID", ForumID);
        }
    }
}
