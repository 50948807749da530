/*
 * End-to-end tests of the role pages: the role list, editing and deleting a role, per-forum
 * permission checkboxes, and user ranks grouped by role. RowCheckBox and RanksOf cut pieces out of
 * the HTML by row or by role heading, so assertions look only at the right part of the page.
 * Checkboxes are read through Page.Fields, where an unchecked box is absent, and set through Post,
 * where a null value unchecks one.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class RoleTests
    {
        private readonly SiteFixture site;

        public RoleTests(SiteFixture site)
        {
            this.site = site;
        }

        private static string RowCheckBox(Page page, string rowText, string id)
        {
            // The row must start with a cell holding exactly rowText. The result is the generated
            // checkbox name ending in $ plus id, or an empty string when either match fails.
            Match row = Regex.Match(page.Html, "<tr>\\s*<td>" + rowText + "</td>.*?</tr>", RegexOptions.Singleline);
            return Regex.Match(row.Value, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;
        }

        // The part of serRank between one role's heading and the next.
        private static string RanksOf(Page page, string role)
        {
            // The heading must hold the role name exactly, so role 版主 does not match inside 超级版主.
            // The capture ends at the next heading or at the end of the table.
            return Regex.Match(page.Html, "<th colspan=\"3\">" + role + "</th>(.*?)(<th colspan|</table>)", RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void AllRolesListsRolesWithTheirLinks()
        {
            Page page = site.SignedIn().Get("/Manage/BBS/AllRoles.aspx");
            Assert.Contains("<td>4</td><td>注册用户</td>", page.Html);
            Assert.Contains("href=\"ViewRol.aspx?RoleID=4\"", page.Html);
            Assert.Contains("href=\"RolePermissions.aspx?RoleID=4\"", page.Html);
            // A browser with no session is expected to land on the login page after redirects.
            Assert.Equal("/Manage/Login.aspx", new Browser(site.BaseUrl).Get("/Manage/BBS/AllRoles.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void RoleIsEditedAndShownChanged()
        {
            Browser browser = site.SignedIn();
            Page form = browser.Get("/Manage/BBS/ViewRol.aspx?RoleID=5");
            Assert.Equal("VIP会员", form.Field("TextBox1"));
            // Button4 saves the four text boxes, and the reply's script leads back to
            // AllRoles.aspx.
            Page saved = browser.Post(form, "Button4", new() { ["TextBox1"] = "钻石会员", ["TextBox2"] = "高级付费会员", ["TextBox3"] = "5000", ["TextBox4"] = "1500" });
            Assert.Contains("修改成功", saved.Html);
            Page roles = browser.FollowScript(saved);
            Assert.Equal("/Manage/BBS/AllRoles.aspx", roles.Url.AbsolutePath);
            Assert.Contains("<td>5</td><td>钻石会员</td><td>高级付费会员</td>", roles.Html);
            Page again = browser.Get("/Manage/BBS/ViewRol.aspx?RoleID=5");
            Assert.Equal(new[] { "钻石会员", "高级付费会员", "5000", "1500" }, new[] { again.Field("TextBox1"), again.Field("TextBox2"), again.Field("TextBox3"), again.Field("TextBox4") });
        }

        [Fact]
        public void OnlyRolesFromFiveUpCanBeDeleted()
        {
            Browser browser = site.SignedIn();
            // Role 2 renders its delete button disabled while role 6 does not; only these two IDs
            // are checked.
            Assert.Matches("name=\"Button3\"[^>]*disabled=\"disabled\"", browser.Get("/Manage/BBS/ViewRol.aspx?RoleID=2").Html);
            Page deletable = browser.Get("/Manage/BBS/ViewRol.aspx?RoleID=6");
            Assert.DoesNotMatch("name=\"Button3\"[^>]*disabled", deletable.Html);
            Assert.Contains("删除成功", browser.Post(deletable, "Button3").Html);
            Page roles = browser.Get("/Manage/BBS/AllRoles.aspx");
            Assert.DoesNotContain("禁言用户", roles.Html);
            Assert.Contains("超级版主", roles.Html);
        }

        [Fact]
        public void RolePermissionsAreSavedPerForumAndAnEmptyRowIsLeftAsItWas()
        {
            Browser browser = site.SignedIn();
            Page page = browser.Get("/Manage/BBS/RolePermissions.aspx?RoleID=4");
            Dictionary<string, string> fields = page.Fields();
            // Before saving, role 4 may post in 攻略心得 but may not edit there or manage 龙腾公会.
            Assert.True(fields.ContainsKey(RowCheckBox(page, "攻略心得", "chkpost")));
            Assert.False(fields.ContainsKey(RowCheckBox(page, "攻略心得", "chkedit")));
            Assert.False(fields.ContainsKey(RowCheckBox(page, "龙腾公会", "chkmang")));
            Dictionary<string, string> typed = new()
            {
                [RowCheckBox(page, "攻略心得", "chkpost")] = null,
                [RowCheckBox(page, "攻略心得", "chkedit")] = "on",
                [RowCheckBox(page, "龙腾公会", "chkmang")] = "on",
                [RowCheckBox(page, "龙腾公会", "chkfu")] = null,
            };
            // Unchecking all ten boxes of the 新手指南 row makes it an empty row, which the page is
            // expected to leave unsaved.
            foreach (string id in new[] { "chkliu", "chkdu", "chkpost", "chkanswer", "chkedit", "chkdel", "chktou", "chkfa", "chkfu", "chkmang" })
            {
                typed[RowCheckBox(page, "新手指南", id)] = null;
            }
            Page saved = browser.Post(page, "Button3", typed);
            Assert.Contains("更新成功", saved.Html);
            Assert.DoesNotContain("更新失败", saved.Html);
            Assert.Equal("/Manage/BBS/AllRoles.aspx", browser.FollowScript(saved).Url.AbsolutePath);
            Page again = browser.Get("/Manage/BBS/RolePermissions.aspx?RoleID=4");
            fields = again.Fields();
            // The empty row keeps its earlier rights. The changed rows take their new state, and
            // untyped boxes such as chkliu in 龙腾公会 keep theirs.
            Assert.True(fields.ContainsKey(RowCheckBox(again, "新手指南", "chkpost")));
            Assert.False(fields.ContainsKey(RowCheckBox(again, "攻略心得", "chkpost")));
            Assert.True(fields.ContainsKey(RowCheckBox(again, "攻略心得", "chkedit")));
            Assert.True(fields.ContainsKey(RowCheckBox(again, "龙腾公会", "chkmang")));
            Assert.False(fields.ContainsKey(RowCheckBox(again, "龙腾公会", "chkfu")));
            Assert.True(fields.ContainsKey(RowCheckBox(again, "龙腾公会", "chkliu")));
        }

        [Fact]
        public void RankIsAddedEditedAndDeletedUnderItsRole()
        {
            Browser browser = site.SignedIn();
            Page ranks = browser.Get("/Manage/BBS/serRank.aspx");
            Assert.Contains("新手上路", RanksOf(ranks, "注册用户"));
            // Button1 on the rank list is posted to UserRankAdd.aspx?type=add by giving Post an
            // explicit action.
            Page add = browser.Post(ranks, "Button1", null, "UserRankAdd.aspx?type=add");
            Assert.Contains("添加用户等级", add.Html);
            // DropDownList1 picks the role by ID, so role 2 files the rank under the 超级版主 heading.
            Assert.Contains("添加成功", browser.Post(add, "Button1", new() { ["DropDownList1"] = "2", ["PostingCountMin"] = "50", ["RankName"] = "资深版主" }).Html);
            ranks = browser.Get("/Manage/BBS/serRank.aspx");
            Assert.Contains("资深版主", RanksOf(ranks, "超级版主"));
            Page edit = browser.Post(ranks, ranks.ButtonIn("资深版主", "编辑"));
            Assert.Contains("修改用户等级", edit.Html);
            Assert.Equal("2", edit.Field("DropDownList1"));
            Assert.Equal("50", edit.Field("PostingCountMin"));
            // Moving the rank to role 3 must take it out of the 超级版主 section and put it under 版主.
            Assert.Contains("修改成功", browser.Post(edit, "Button1", new() { ["DropDownList1"] = "3", ["RankName"] = "金牌版主" }).Html);
            ranks = browser.Get("/Manage/BBS/serRank.aspx");
            Assert.Contains("金牌版主", RanksOf(ranks, "版主"));
            Assert.DoesNotContain("金牌版主", RanksOf(ranks, "超级版主"));
            Assert.Contains("删除成功", browser.Post(ranks, ranks.ButtonIn("金牌版主", "删除")).Html);
            // After the delete, the rank name must be gone from the whole page.
            Assert.DoesNotContain("金牌版主", browser.Get("/Manage/BBS/serRank.aspx").Html);
        }
    }
}
