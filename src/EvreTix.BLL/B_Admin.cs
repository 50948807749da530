/*
 * Admin sign-in and access checks for the manage pages, built on ASP.NET forms authentication.
 * Login matches the name and the MD5 hash against the Admin table and stores a fresh random
 * LoginCode in that row. The same code goes into the ticket's UserData, and CheckMulitLogin
 * compares the two, so under that check only the newest login of a name passes. Each check
 * re-reads the Admin row, and each failed check signs out and redirects to the login page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;

namespace EvreTix.BLL
{
    public class B_Admin
    {
        /// <summary>
        /// Returns null for an anonymous request or when the ticket's name has no Admin row, so a
        /// deleted admin is treated like a logged-out one.
        /// </summary>
        private DataRow GetLoginAdmin()
        {
            HttpContext context = HttpContext.Current;
            if (context.User == null || !context.User.Identity.IsAuthenticated)
            {
                return null;
            }
            DataTable dt = SqlHelper.Query("SELECT * FROM Admin WHERE AdminName=@AdminName", new { AdminName = context.User.Identity.Name });
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private static void ToLogin()
        {
            FormsAuthentication.SignOut();
            // endResponse true stops the page here, so nothing after a failed check runs;
            // ReturnUrl carries the current raw URL through the login page.
            HttpContext.Current.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(HttpContext.Current.Request.RawUrl), true);
        }

        public void CheckIsLogin()
        {
            if (GetLoginAdmin() == null)
            {
                ToLogin();
            }
        }

        public bool ChkPermissions(string code)
        {
            DataRow admin = GetLoginAdmin();
            // Permissions is a comma list matched exactly: "news,bbs" grants "bbs", but "news,
            // bbs" does not, because that piece is " bbs".
            return admin != null && Array.IndexOf(admin["Permissions"].ToString().Split(','), code) >= 0;
        }

        public void CheckMulitLogin()
        {
            DataRow admin = GetLoginAdmin();
            FormsIdentity identity = HttpContext.Current.User.Identity as FormsIdentity;
            if (admin == null || identity == null || identity.Ticket.UserData != admin["LoginCode"].ToString())
            {
                ToLogin();
            }
        }

        public bool Login(string adminName, string password)
        {
            string hash = FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5");
            string code = Guid.NewGuid().ToString("N");
            // Zero updated rows means the name or hash did not match; a match overwrites the
            // earlier code, so tickets issued before fail CheckMulitLogin.
            if (SqlHelper.Execute("UPDATE Admin SET LoginCode=@Code WHERE AdminName=@AdminName AND AdminPassword=@Hash", new { Code = code, AdminName = adminName, Hash = hash }) == 0)
            {
                return false;
            }
            FormsAuthentication.Initialize();
            // Not persistent, it expires after the configured forms timeout, and it carries the
            // login code as UserData.
            FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, adminName, DateTime.Now, DateTime.Now.AddMinutes(FormsAuthentication.Timeout.TotalMinutes), false, code);
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)) { Path = FormsAuthentication.FormsCookiePath, HttpOnly = true });
            return true;
        }
    }
}
