/*
 * Reads BBS_AdvType rows, either all in ID order or one mapped to M_BBS_AdvType; an unknown ID
 * yields an empty name and intro.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_AdvType
    {
        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_AdvType ORDER BY AdvTypeID");
        }

        public M_BBS_AdvType GetByID(int AdvTypeID)
        {
            return SqlHelper.ToModel<M_BBS_AdvType>(SqlHelper.Query("SELECT * FROM BBS_AdvType WHERE AdvTypeID=@AdvTypeID", new { AdvTypeID }));
        }
    }
}
