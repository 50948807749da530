/*
 * End-to-end tests of the forum admin ad pages and the friend-link page, driven through Browser
 * against the site from SiteFixture. Each test signs in, fills form controls by name, posts them
 * as a browser would and checks the returned HTML. Ads are found in lists by the text of their
 * table row, and tests rely on distinct titles rather than on an empty table.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class AdTests
    {
        private readonly SiteFixture site;

        public AdTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Loads a fresh add form so its hidden state is current, then submits it with BtnCommit.
        /// The reply must carry the success alert whose script sends the browser to Advmanage.aspx.
        /// </summary>
        private static void AddAd(Browser browser, string title, string type, string style, string ranges, string begin, string end)
        {
            Page form = browser.Get("/Manage/BBS/AdvContent.aspx");
            Page added = browser.Post(form, "BtnCommit", new() { ["TextBox1"] = title, ["DDListType"] = type, ["DDListStyle"] = style, ["LBxRange"] = ranges, ["TextBox5"] = begin, ["TextBox6"] = end, ["TextBox2"] = "<a href=\"/\"><img src=\"ad.gif\" /></a>", ["RadioButtonList1"] = "2" });
            Assert.Contains("添加成功", added.Html);
            Assert.Contains("location.href='Advmanage.aspx'", added.Html);
        }

        private static string CheckBoxIn(Page page, string rowText)
        {
            // First throws when no row contains rowText, so a missing ad fails here instead of
            // posting an empty name.
            Match row = Regex.Matches(page.Html, "<tr\\b.*?</tr>", RegexOptions.Singleline).First(r => r.Value.Contains(rowText));
            // Returns the full generated name of the row's checkbox ending in chkSel, or an empty
            // string when there is none.
            return Regex.Match(row.Value, "name=\"([^\"]*chkSel)\"").Groups[1].Value;
        }

        [Fact]
        public void AdsAreAddedAndListedWithTypeAndStyle()
        {
            Browser browser = site.SignedIn();
            Page form = browser.Get("/Manage/BBS/AdvContent.aspx");
            Assert.Contains("显示在帖子之间的广告", browser.PostBack(form, "DDListType", new() { ["DDListType"] = "2" }).Html);
            // The range string holds 1 and 3 separated by a null character, so Post sends LBxRange
            // twice to select both.
            AddAd(browser, "横幅甲", "1", "3", "1\03", "2026-12-01", "2027-01-01");
            AddAd(browser, "帖间乙", "2", "2", "2", "", "");
            Page list = browser.Get("/Manage/BBS/Advmanage.aspx");
            // Each list row shows title, type label, style label and a flag. Type 1 with style 3
            // and type 2 with style 2 must render these labels.
            Assert.Matches("<td>横幅甲</td><td>页头横幅</td><td>图片</td><td>是</td>", list.Html);
            Assert.Matches("<td>帖间乙</td><td>帖间广告</td><td>文字</td><td>是</td>", list.Html);
            Page edit = browser.Post(list, list.ButtonIn("帖间乙", "编辑"));
            Assert.Equal(new[] { "帖间乙", "2", "", "" }, new[] { edit.Field("TextBox1"), edit.Field("DDListType"), edit.Field("TextBox5"), edit.Field("TextBox6") });
            // Only the title is typed; every other field is posted as the edit page rendered it.
            Assert.Contains("修改成功", browser.Post(edit, "BtnCommit", new() { ["TextBox1"] = "帖间丙" }).Html);
            list = browser.Get("/Manage/BBS/Advmanage.aspx");
            Assert.Contains("<td>帖间丙</td><td>帖间广告</td><td>文字</td><td>是</td>", list.Html);
            Assert.DoesNotContain("帖间乙", list.Html);
        }

        [Fact]
        public void AdsArePagedAndDeletedSinglyAndByCheckBox()
        {
            Browser browser = site.SignedIn();
            foreach (string title in new[] { "分页一", "分页二", "分页三" })
            {
                AddAd(browser, title, "3", "1", "1", "", "");
            }
            Page list = browser.Get("/Manage/BBS/Advmanage.aspx");
            // Typing 1 into txtPage shows one ad per page, so the page count in PageSize must
            // equal the total in Allnum.
            Page single = browser.PostBack(list, "txtPage", new() { ["txtPage"] = "1" });
            Assert.Equal("1", single.Field("txtPage"));
            int pages = int.Parse(Regex.Match(single.Html, "<span id=\"PageSize\">(\\d+)</span>").Groups[1].Value);
            Assert.Equal(int.Parse(Regex.Match(single.Html, "<span id=\"Allnum\">(\\d+)</span>").Groups[1].Value), pages);
            // The last added ad is expected on page 1 and the one before it on page 2.
            Assert.Contains("分页三", single.Html);
            Page second = browser.PostBack(single, "DropDownList1", new() { ["DropDownList1"] = "2" });
            Assert.Contains("分页二", second.Html);
            Assert.DoesNotContain("分页三", second.Html);
            Assert.Equal("2", second.Field("DropDownList1"));
            // With 10 per page all ads fit on one page, so the pager must read page 1 of 1.
            Assert.Contains("<span id=\"Nowpage\">1</span>/<span id=\"PageSize\">1</span>", browser.PostBack(second, "txtPage", new() { ["txtPage"] = "10" }).Html);
            Assert.DoesNotContain("分页二", browser.Post(second, second.ButtonIn("分页二", "删除")).Html);

            list = browser.Get("/Manage/BBS/Advmanage.aspx");
            Page all = browser.PostBack(list, "CheckSelectAll", new() { ["CheckSelectAll"] = "on" });
            Assert.Equal("on", all.Field(CheckBoxIn(all, "分页一")));
            // Posts from the unchanged list page, so only the two boxes named here are checked
            // when BtnPause deletes them.
            Page deleted = browser.Post(list, "BtnPause", new() { [CheckBoxIn(list, "分页一")] = "on", [CheckBoxIn(list, "分页三")] = "on" });
            Assert.Contains("删除完毕", deleted.Html);
            Assert.DoesNotContain("分页一", deleted.Html);
            Assert.DoesNotContain("分页三", browser.Get("/Manage/BBS/Advmanage.aspx").Html);
        }

        [Fact]
        public void LinksAreAddedEditedSavedAndDeleted()
        {
            Browser browser = site.SignedIn();
            Page links = browser.Get("/Manage/BBS/LinkFriend.aspx");
            Assert.Equal("游戏官网", links.Fields().First(f => f.Key.EndsWith("$TextBox1")).Value);
            Page added = browser.Post(links, "BtnAdd");
            // After BtnAdd, the last TextBox1 belongs to the new blank row. Its name prefix is
            // reused to address that row's other boxes.
            string row = Regex.Matches(added.Html, "name=\"(GridView1\\$ctl\\d+\\$)TextBox1\"").Last().Groups[1].Value;
            string first = Regex.Match(added.Html, "name=\"(GridView1\\$ctl\\d+\\$)TextBox1\"").Groups[1].Value;
            Assert.Equal("", added.Field(row + "TextBox1"));
            // One commit saves every row at once: the renamed first row and the filled new row.
            Page saved = browser.Post(added, "commit", new() { [first + "TextBox1"] = "游戏官方网站", [first + "TextBox5"] = "", [row + "TextBox5"] = "9", [row + "TextBox1"] = "攻略站", [row + "TextBox2"] = "http://gl.example.com/", [row + "TextBox3"] = "攻略大全" });
            Assert.Contains("全部更新成功", saved.Html);
            Page again = browser.Get("/Manage/BBS/LinkFriend.aspx");
            var names = again.Fields().Where(f => f.Key.EndsWith("$TextBox1")).Select(f => f.Value).ToList();
            // Expected order after the save: the renamed first link, the untouched second one,
            // then the new one.
            Assert.Equal(new[] { "游戏官方网站", "玩家社区", "攻略站" }, names);
            Assert.Contains("value=\"http://gl.example.com/\"", again.Html);
            Page single = browser.PostBack(again, "txtPage", new() { ["txtPage"] = "1" });
            Page last = browser.PostBack(single, "DropDownList1", new() { ["DropDownList1"] = "3" });
            Page deleted = browser.Post(last, "btnDeleteAll", new() { [CheckBoxIn(last, "攻略站")] = "on" });
            Assert.Contains("删除完毕", deleted.Html);
            // Deleting the only entry on page 3 leaves the pager on page 2, the new last page.
            Assert.Contains("<span id=\"Nowpage\">2</span>", deleted.Html);
            Assert.DoesNotContain("攻略站", browser.Get("/Manage/BBS/LinkFriend.aspx").Html);
        }
    }
}
