/*
 * Data access for the BBS_CustomAds table. Each method hands SqlHelper either one SQL statement or
 * the table name with its key column AdsID, and returns what SqlHelper gives back; M_BBS_CustomAds
 * is the row shape.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_CustomAds
    {
        public DataTable Select_All()
        {
            // Rows come back with the highest AdsID first.
            return SqlHelper.Query("SELECT * FROM BBS_CustomAds ORDER BY AdsID DESC");
        }

        public int GetInsert(M_BBS_CustomAds model)
        {
            return SqlHelper.Insert("BBS_CustomAds", "AdsID", model);
        }

        public M_BBS_CustomAds GetByID(int AdsID)
        {
            return SqlHelper.ToModel<M_BBS_CustomAds>(SqlHelper.Query("SELECT * FROM BBS_CustomAds WHERE AdsID=@AdsID", new { AdsID }));
        }

        public bool GetUpdate(M_BBS_CustomAds model)
        {
            return SqlHelper.Update("BBS_CustomAds", "AdsID", model);
        }

        public bool DeleteByGroupID(int AdsID)
        {
            return SqlHelper.Delete("BBS_CustomAds", "AdsID", AdsID);
        }
    }
}
