/*
 * Link list, insert, update and delete over BBS_Links through the generic helpers, listed by
 * SortOrder and then LinkID.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_Links
    {
        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Links ORDER BY SortOrder, LinkID");
        }

        public int GetInsert(M_BBS_Links model)
        {
            // Returns the new row's id from last_insert_rowid; the LinkID on the model is not
            // written.
            return SqlHelper.Insert("BBS_Links", "LinkID", model);
        }

        public bool GetUpdate(M_BBS_Links model)
        {
            return SqlHelper.Update("BBS_Links", "LinkID", model);
        }

        public bool DeleteByGroupID(int LinkID)
        {
            return SqlHelper.Delete("BBS_Links", "LinkID", LinkID);
        }
    }
}
