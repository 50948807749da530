/*
 * Group reads, insert, update and delete over BBS_Groups. Lists are ordered by SortOrder and then
 * by GroupID, so equal sort values keep a fixed order.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_Groups
    {
        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Groups ORDER BY SortOrder, GroupID");
        }

        public M_BBS_Groups GetSelect(int GroupID)
        {
            return SqlHelper.ToModel<M_BBS_Groups>(SqlHelper.Query("SELECT * FROM BBS_Groups WHERE GroupID=@GroupID", new { GroupID }));
        }

        public int GetInsert(M_BBS_Groups model)
        {
            return SqlHelper.Insert("BBS_Groups", "GroupID", model) > 0 ? 0 : 1;
        }

        public bool GetUpdate(M_BBS_Groups model)
        {
            // The columns are named explicitly, so the model's GID is bound as a parameter but
            // never written; the result is true when a row with that GroupID was matched.
            return SqlHelper.Execute("UPDATE BBS_Groups SET GroupName=@GroupName, SortOrder=@SortOrder, ForumColumns=@ForumColumns, Moderated=@Moderated, GroupDescription=@GroupDescription, Remarks=@Remarks WHERE GroupID=@GroupID", model) > 0;
        }

        public bool DeleteByGroupID(int GroupID)
        {
            return SqlHelper.Delete("BBS_Groups", "GroupID", GroupID);
        }
    }
}
