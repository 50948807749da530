/*
 * User queries over BBS_Users: a single-user read, a whole-row update and delete, fixed sort
 * lists, and a search whose SQL is built from optional filters. The search takes column names and
 * comparison operators only from the two static arrays, and it always binds the searched values as
 * parameters.
 */
using System;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    public class B_BBS_Users
    {
        /// <summary>
        /// Sort columns, chosen by index through GetUserByKey's drname.
        /// </summary>
        private static readonly string[] OrderFields = { "UserID", "UserName", "UserRegisterTime", "UserActivityTime", "UserPosts" };
        /// <summary>
        /// Index 0 means no date filter, while 1, 2 and 3 select before, on or after the given day.
        /// </summary>
        private static readonly string[] DateCompares = { "", "<", "=", ">" };

        public DataTable Select_All()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Users");
        }

        public M_BBS_Users GetSelect(int UserID)
        {
            return SqlHelper.ToModel<M_BBS_Users>(SqlHelper.Query("SELECT * FROM BBS_Users WHERE UserID=@UserID", new { UserID }));
        }

        public bool GetUpdates(M_BBS_Users model)
        {
            return SqlHelper.Update("BBS_Users", "UserID", model);
        }

        public bool DeleteByGroupID(int UserID)
        {
            return SqlHelper.Delete("BBS_Users", "UserID", UserID);
        }

        public DataTable GetUserByPosts()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Users ORDER BY UserPosts DESC");
        }

        public DataTable GetUserByUserActivityTime()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Users ORDER BY UserActivityTime DESC");
        }

        public DataTable GetUserByUserRegisterTime()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Users ORDER BY UserRegisterTime DESC");
        }

        public DataTable GetUserByUserAccountStatus()
        {
            return SqlHelper.Query("SELECT * FROM BBS_Users ORDER BY UserAccountStatus, UserID");
        }

        public DataTable GetUserByKey(string username, int rank, int typeid, int drbt, DateTime txtBtime, int drlt, DateTime txtLtime, int drname, int drtime, int drusername)
        {
            // The 1=1 term lets every optional filter start with AND.
            string sql = "SELECT * FROM BBS_Users WHERE 1=1";
            if (username != "")
            {
                // drusername 1 matches substrings through SQLite's || concatenation, so "bo" finds
                // "robot"; any other value needs an exact match.
                sql += drusername == 1 ? " AND UserName LIKE '%' || @UserName || '%'" : " AND UserName=@UserName";
            }
            if (rank != -1)
            {
                sql += " AND UserRoleID=@Rank";
            }
            if (typeid != -1)
            {
                sql += " AND UserAccountStatus=@State";
            }
            // Codes outside 1 to 3 skip the filter; date() drops the time, so only the day is
            // compared with the yyyy-MM-dd parameter.
            if (drbt > 0 && drbt < DateCompares.Length)
            {
                sql += " AND date(UserRegisterTime)" + DateCompares[drbt] + "@BeginTime";
            }
            if (drlt > 0 && drlt < DateCompares.Length)
            {
                sql += " AND date(UserActivityTime)" + DateCompares[drlt] + "@LastTime";
            }
            // An out-of-range index falls back to UserID; for example drname 4 with drtime 1 gives
            // ORDER BY UserPosts DESC.
            sql += " ORDER BY " + OrderFields[drname >= 0 && drname < OrderFields.Length ? drname : 0] + (drtime == 1 ? " DESC" : " ASC");
            return SqlHelper.Query(sql, new { UserName = username, Rank = rank, State = typeid, BeginTime = txtBtime.ToString("yyyy-MM-dd"), LastTime = txtLtime.ToString("yyyy-MM-dd") });
        }
    }
}
