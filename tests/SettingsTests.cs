/*
 * Tests the forum settings pages of the admin area against the shared running site. The theory
 * opens a page, checks that each listed field still shows its expected old value, and posts the
 * new values with the row's button. It then checks the success message and the link back to the
 * page, reloads the page and checks that every new value was kept. Two facts cover a refusal for
 * an admin without permission and a banned address being refused on every page. Saved settings and
 * the ban list stay on the shared site for later tests in the collection.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// Joining the "site" collection makes xUnit share one SiteFixture with the other classes in it
    /// and run them one after another, so the settings a test saves are still there for the next
    /// test.
    /// </summary>
    [Collection("site")]
    public class SettingsTests
    {
        private readonly SiteFixture site;

        public SettingsTests(SiteFixture site)
        {
            this.site = site;
        }

        // changes: "Field=value in Site.config>new value" separated by '|'
        [Theory]
        [InlineData("Code.aspx", "Button2", "验证码设置保存成功", "EnableRegistration=1>0|PostOpening=0>1")]
        [InlineData("BasicSettings.aspx", "Button2", "论坛信息配置保存成功", "TextBox1=EvreTix游戏论坛>新论坛|TextBox2=http://bbs.example.com/>http://forum.example.com/|CookiesPath=/>/BBS/|ForumState=1>0")]
        [InlineData("UploadSetting.aspx", "Button2", "上传设置保存成功", "TxtHeadFileSize=100>200|AnnexSaveMode=0>2|TxtWatermarkText=EvreTix>水印|WatermarkTextBold=0>1")]
        [InlineData("AdvancedSettings.aspx", "SaveSet", "注册用户协议保存成功", "TxtUserAgreement=欢迎加入本论坛，请遵守国家法律法规。><p>请文明发言</p>")]
        [InlineData("Bbshtml.aspx", "SaveSet", "HTML代码设置成功", "TxtPageTopBody=><div class=\"top\">欢迎</div>|TxtBottomPage=><script>var a = 1;</script>")]
        [InlineData("FilterSet.aspx", "Button2", "过滤设置保存成功", "TxtProhibitCharacters=>@#$\n<script|TxtSensitiveWord=>外挂\n私服")]
        [InlineData("ForumSettings.aspx", "Button2", "论坛设置保存成功", "EnableRSS=1>0|DefaultMode=Tree>Flat|TxtThemePage=20>30|TxtReTieLimit=10000>500")]
        public void SettingsAreSavedAndShownAgain(string page, string button, string message, string changes)
        {
            Browser browser = site.SignedIn();
            Page form = browser.Get("/Manage/BBS/" + page);
            Dictionary<string, string> typed = new Dictionary<string, string>();
            foreach (string change in changes.Split('|'))
            {
                // The field name ends at the first '=', so a value may contain '=', as the class
                // attribute in the Bbshtml row does. For example, "EnableRegistration=1>0" gives
                // the field "EnableRegistration".
                string field = change.Substring(0, change.IndexOf('='));
                // Splitting on the first '>' only keeps a new value such as "<p>请文明发言</p>" whole,
                // so only the old value must be free of '>'. An empty old value, as in
                // "TxtPageTopBody=>...", becomes "".
                string[] values = change.Substring(field.Length + 1).Split('>', 2);
                // Checking the old value first makes a row fail if an earlier test already changed
                // this field.
                Assert.Equal(values[0], form.Field(field));
                typed[field] = values[1];
            }
            Page saved = browser.Post(form, button, typed);
            Assert.Contains(message, saved.Html);
            Assert.Contains("href=\"../BBS/" + page + "\"", saved.Html);
            // Resolving "../BBS/" against the URL of the saved page follows the checked link the
            // same way a browser would. For example, /Manage/BBS/Code.aspx resolves to
            // /Manage/BBS/Code.aspx.
            Page again = browser.Get(new System.Uri(saved.Url, "../BBS/" + page).AbsolutePath);
            foreach (KeyValuePair<string, string> field in typed)
            {
                Assert.Equal(field.Value, again.Field(field.Key));
            }
        }

        [Fact]
        public void BasicSettingsRefusesAnAdminWithoutPermission()
        {
            // The seeded editor account has an empty permission list, so the page must show the
            // refusal message and leave out the TextBox1 field.
            Page page = site.SignedIn("editor", "editor888").Get("/Manage/BBS/BasicSettings.aspx");
            Assert.Contains("没有权限进行此项操作", page.Html);
            Assert.Null(page.Field("TextBox1"));
        }

        [Fact]
        public void ProhibitedAddressIsRefusedOnEveryPage()
        {
            Browser admin = site.SignedIn();
            Page filter = admin.Get("/Manage/BBS/FilterSet.aspx");
            // The two banned addresses go into one text box, separated by CRLF.
            admin.Post(filter, "Button2", new() { ["TxtProhibitIPAddress"] = "10.1.1.1\r\n127.0.0.2" });
            Browser banned = new Browser(site.BaseUrl, "127.0.0.2");
            // The login page is refused as well as a management page, so the ban applies before
            // any sign-in.
            foreach (string url in new[] { "/Manage/Login.aspx", "/Manage/BBS/Code.aspx" })
            {
                Page refused = banned.Get(url);
                Assert.Equal(HttpStatusCode.Forbidden, refused.Status);
                Assert.Contains("您的IP地址已被禁止访问", refused.Html);
            }
            // An address not in the list still gets through, and the admin's own session is not
            // sent away from Code.aspx.
            Assert.Equal(HttpStatusCode.OK, new Browser(site.BaseUrl, "127.0.0.3").Get("/Manage/Login.aspx").Status);
            Assert.Equal("/Manage/BBS/Code.aspx", admin.Get("/Manage/BBS/Code.aspx").Url.AbsolutePath);
        }
    }
}
