/*
 * Returns every BBS_AdvRange row as a DataTable ordered by AdvRangeID.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_AdvRange
    {
        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_AdvRange ORDER BY AdvRangeID");
        }
    }
}
