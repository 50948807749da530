/*
 * Reads advertising styles, either as all rows ordered by ID or as one row mapped onto
 * M_BBS_AdvStyle; an unknown ID gives an empty name.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_AdvStyle
    {
        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_AdvStyle ORDER BY AdvStyleID");
        }

        public M_BBS_AdvStyle GetSelect(int AdvStyleID)
        {
            return SqlHelper.ToModel<M_BBS_AdvStyle>(SqlHelper.Query("SELECT * FROM BBS_AdvStyle WHERE AdvStyleID=@AdvStyleID", new { AdvStyleID }));
        }
    }
}
