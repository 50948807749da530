/*
 * Rank reads, insert, update and delete over BBS_Ranks through the generic helpers keyed on
 * RankID.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_Ranks
    {
        public DataTable Select_All()
        {
            // Ranks are grouped per role and rise by PostingCountMin within each role, for example
            // role 1 with thresholds 0, 50 and 200 before any rank of role 2.
            return SqlHelper.Query("SELECT * FROM BBS_Ranks ORDER BY RoleID, PostingCountMin");
        }

        public DataTable Select_RoleID(int RoleID)
        {
            // Gives the same ascending thresholds for one role; an unknown role gives an empty
            // table.
            return SqlHelper.Query("SELECT * FROM BBS_Ranks WHERE RoleID=@RoleID ORDER BY PostingCountMin", new { RoleID });
        }

        public M_BBS_Ranks GetSelect(int RankID)
        {
            return SqlHelper.ToModel<M_BBS_Ranks>(SqlHelper.Query("SELECT * FROM BBS_Ranks WHERE RankID=@RankID", new { RankID }));
        }

        public int GetInsert(M_BBS_Ranks model)
        {
            return SqlHelper.Insert("BBS_Ranks", "RankID", model);
        }

        public bool GetUpdate(M_BBS_Ranks model)
        {
            return SqlHelper.Update("BBS_Ranks", "RankID", model);
        }

        public bool DeleteByGroupID(int RankID)
        {
            return SqlHelper.Delete("BBS_Ranks", "RankID", RankID);
        }
    }
}
