/*
 * A minimal scripted browser for driving ASP.NET Web Forms pages. Page holds one response and
 * reads form state out of its HTML with regular expressions. Browser keeps cookies across
 * requests, rebuilds a form post from a Page's fields plus typed changes, and wraps each reply in
 * a new Page. Postbacks work because hidden fields such as view state are read as inputs and
 * posted back unchanged with everything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace EvreTix.Tests
{
    public class Page
    {
        /// <summary>
        /// The address after redirects; relative form actions and script targets are resolved
        /// against it.
        /// </summary>
        public Uri Url { get; }
        public string Html { get; }
        public HttpStatusCode Status { get; }

        public Page(Uri url, string html, HttpStatusCode status)
        {
            Url = url;
            Html = html;
            Status = status;
        }

        // The fields a browser would post: inputs (checked boxes only), selects and textareas, by name.
        public Dictionary<string, string> Fields()
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (Match tag in Regex.Matches(Html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attr(tag.Value, "name"), type = Attr(tag.Value, "type") ?? "text";
                if (name == null || type == "submit" || type == "button" || type == "image") continue;
                // Attr only sees checked written with a quoted value, as Web Forms renders it. A
                // bare checked attribute would be missed.
                if ((type == "checkbox" || type == "radio") && Attr(tag.Value, "checked") == null) continue;
                // A checked box without a value posts on, as browsers do. A later input with the
                // same name replaces an earlier one.
                fields[name] = Attr(tag.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                MatchCollection options = Regex.Matches(select.Groups[2].Value, "<option\\b[^>]*>", RegexOptions.IgnoreCase);
                // Only the first selected option is recorded. A single list with none selected
                // falls back to its first option, while a multiple list with none selected posts
                // nothing.
                Match chosen = options.FirstOrDefault(o => Attr(o.Value, "selected") != null) ?? (Attr(select.Groups[1].Value, "multiple") == null ? options.FirstOrDefault() : null);
                if (chosen != null) fields[Attr(select.Groups[1].Value, "name")] = Attr(chosen.Value, "value");
            }
            foreach (Match area in Regex.Matches(Html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                // A newline right after the opening tag is not part of the value in HTML, so it is
                // dropped before entity decoding.
                fields[Attr(area.Groups[1].Value, "name")] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return fields;
        }

        public string Field(string name)
        {
            // Re-parses the whole page on each call. It returns null for a field that would not be
            // posted, such as an unchecked box.
            return Fields().TryGetValue(name, out string value) ? value : null;
        }

        // The name of the button with this caption in the table row that shows the given text.
        public string ButtonIn(string rowText, string caption)
        {
            // The lazy match stops at the first closing tr, so a row holding a nested table is cut
            // short.
            foreach (Match row in Regex.Matches(Html, "<tr\\b.*?</tr>", RegexOptions.Singleline))
            {
                Match button = Regex.Match(row.Value, "<input\\b[^>]*value=\"" + Regex.Escape(caption) + "\"[^>]*>");
                if (row.Value.Contains(rowText) && button.Success) return Attr(button.Value, "name");
            }
            return null;
        }

        private static string Attr(string tag, string name)
        {
            // Requires whitespace before the attribute name and a double-quoted value. The name is
            // used in the pattern unescaped.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        public string Text()
        {
            return WebUtility.HtmlDecode(Regex.Replace(Html, "<[^>]*>", " "));
        }
    }

    // Keeps cookies and posts a page back the way a browser does, optionally from another loopback address.
    public class Browser
    {
        private readonly HttpClient client;

        public Browser(string baseUrl, string fromAddress = null)
        {
            // One cookie container per Browser keeps its sign-in session across requests.
            SocketsHttpHandler handler = new SocketsHttpHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true };
            if (fromAddress != null)
            {
                handler.ConnectCallback = async (context, token) =>
                {
                    Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                    // Binding to the given local address with port 0 lets the system pick a free
                    // port. The server then sees that address as the client.
                    socket.Bind(new IPEndPoint(IPAddress.Parse(fromAddress), 0));
                    await socket.ConnectAsync(context.DnsEndPoint.Host, context.DnsEndPoint.Port, token);
                    return new NetworkStream(socket, true);
                };
            }
            client = new HttpClient(handler) { BaseAddress = new Uri(baseUrl), Timeout = TimeSpan.FromMinutes(3) };
        }

        public Page Get(string url)
        {
            return Read(client.GetAsync(url).Result);
        }

        // Posts the page's form with its current fields, the typed ones (null removes a field, '\0' separates the values of a multiple list) and the button pressed.
        public Page Post(Page page, string button, Dictionary<string, string> typed = null, string action = null)
        {
            Dictionary<string, string> fields = page.Fields();
            foreach (KeyValuePair<string, string> field in typed ?? new Dictionary<string, string>())
            {
                // A null value drops the field, which is how a caller unchecks a box.
                if (field.Value == null) fields.Remove(field.Key);
                else fields[field.Key] = field.Value;
            }
            // Web Forms raises a button's click when the button's name is posted; the value x is
            // arbitrary.
            if (button != null) fields[button] = "x";
            // The form's action is HTML-encoded in the page, so it is decoded here and later
            // resolved against the page address.
            action ??= WebUtility.HtmlDecode(Regex.Match(page.Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            // Example: LBxRange set to 1, a null character, then 3 yields two pairs, LBxRange=1
            // and LBxRange=3.
            IEnumerable<KeyValuePair<string, string>> pairs = fields.SelectMany(f => f.Value.Split('\0').Select(v => new KeyValuePair<string, string>(f.Key, v)));
            return Read(client.PostAsync(new Uri(page.Url, action), new FormUrlEncodedContent(pairs)).Result);
        }

        // Opens the address that the page's script sends the browser to.
        public Page FollowScript(Page page)
        {
            Match target = Regex.Match(page.Html, "location\\.href='([^']*)'");
            Xunit.Assert.True(target.Success, "the page's script sends the browser nowhere");
            return Get(new Uri(page.Url, target.Groups[1].Value).ToString());
        }

        // A postback raised by a control's script (AutoPostBack lists, link buttons).
        public Page PostBack(Page page, string target, Dictionary<string, string> typed = null)
        {
            // Copies typed so the caller's dictionary is left unchanged, and posts no button; the
            // control named in __EVENTTARGET is the event source.
            Dictionary<string, string> fields = new Dictionary<string, string>(typed ?? new Dictionary<string, string>()) { ["__EVENTTARGET"] = target };
            return Post(page, null, fields);
        }

        private static Page Read(HttpResponseMessage response)
        {
            // The request message's URI is the last one after any redirect, which callers check as
            // the landing page.
            return new Page(response.RequestMessage.RequestUri, response.Content.ReadAsStringAsync().Result, response.StatusCode);
        }
    }
}
