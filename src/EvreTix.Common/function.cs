/*
 * Static helpers that end the current ASP.NET request with a message. The message is either a
 * small HTML page with a title, the message as list items and a back link, or a script alert
 * followed by a redirect. AccessRulo checks the caller's address against each line of the
 * banned-IP setting and, on a match, sends status 403 with an error page.
 */
using System;
using System.Web;
using EvreTix.Components;

namespace EvreTix.Common
{
    public static class function
    {
        public static void AccessRulo()
        {
            string ip = HttpContext.Current.Request.UserHostAddress;
            // Splitting on both CR and LF leaves empty entries between the lines of a CRLF list.
            // Trim lets a line with stray spaces still match.
            foreach (string line in SiteConfig.BbsFilterSetConfig.ProhibitIPAddress.Split('\r', '\n'))
            {
                if (line.Trim() == ip)
                {
                    HttpContext.Current.Response.StatusCode = 403;
                    WriteErrMsg("<li>您的IP地址已被禁止访问！</li>");
                }
            }
        }

        public static void WriteSuccessMsg(string msg, string url)
        {
            WriteMsg("成功信息", msg, url);
        }

        public static void WriteErrMsg(string msg)
        {
            // With no URL given, the back link returns to the previous page through browser
            // history.
            WriteMsg("错误信息", msg, "javascript:history.back();");
        }

        public static void WriteErrMsg(string msg, string url)
        {
            WriteMsg("错误信息", msg, url);
        }

        public static void JsAlert(string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            // Both values are JavaScript-string encoded, so a quote in the message or URL cannot
            // close the script's string literals.
            response.Write("<meta charset=\"utf-8\" /><script>alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
            response.End();
        }

        private static void WriteMsg(string title, string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "text/html";
            response.Write("<html><head><meta charset=\"utf-8\" /><title>" + title + "</title></head><body><h3>" + title + "</h3><ul>" + msg + "</ul><a href=\"" + url + "\">返回</a></body></html>");
            // Response.End stops the request, so no code after a call to these helpers runs.
            response.End();
        }
    }
}
