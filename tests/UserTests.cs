/*
 * Tests the user admin pages: the paged list, sorting, search filters and ordering, the date box
 * that appears after a postback, editing, password change and deletion. Names reads user names
 * from the list table, and Search posts the search form. The shared fixture also holds the extra
 * seeded users and the changes made by other tests. So most checks keep only the Seeded names,
 * with Where or Intersect, and compare their order rather than the full list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class UserTests
    {
        /// <summary>
        /// The user names these tests expect in the seeded data.
        /// </summary>
        private static readonly string[] Seeded = { "admin", "tiger", "rabbit", "dragon", "snake" };
        private readonly SiteFixture site;

        public UserTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Takes each table cell of digits followed by a cell of lowercase letters, in page order.
        /// For example, "&lt;td&gt;3&lt;/td&gt;&lt;td&gt;tiger&lt;/td&gt;" gives "tiger". Names
        /// with other characters are not matched.
        /// </summary>
        private static List<string> Names(Page page)
        {
            return Regex.Matches(page.Html, "<td>\\d+</td><td>([a-z]+)</td>").Select(m => m.Groups[1].Value).ToList();
        }

        private static List<string> Search(Browser browser, Dictionary<string, string> typed)
        {
            Page form = browser.Get("/Manage/BBS/SearchUser.aspx");
            // The search is posted to AdminUser.aspx?type=seach, and the user names are read from
            // that result list.
            return Names(browser.Post(form, "BtnSearch", typed, "AdminUser.aspx?type=seach"));
        }

        [Fact]
        public void UserListPagesThroughAllUsers()
        {
            Browser browser = site.SignedIn();
            Page first = browser.Get("/Manage/BBS/AdminUser.aspx");
            // The page count is read from the PageSize span on the first page.
            int pages = int.Parse(Regex.Match(first.Html, "<span id=\"PageSize\">(\\d+)</span>").Groups[1].Value);
            List<string> all = new List<string>();
            for (int i = 1; i <= pages; i++)
            {
                List<string> names = Names(browser.Get("/Manage/BBS/AdminUser.aspx?CurrentPage=" + i));
                Assert.InRange(names.Count, 1, 3);
                // No name may appear on two pages.
                Assert.Empty(all.Intersect(names));
                all.AddRange(names);
            }
            Assert.True(pages >= 2);
            // Assert.Subset takes the superset first, so every seeded name must show up on some
            // page.
            Assert.Subset(all.ToHashSet(), Seeded.ToHashSet());
        }

        [Theory]
        [InlineData("post", "admin,tiger,dragon,rabbit,snake")]
        [InlineData("activity", "rabbit,admin,tiger,dragon,snake")]
        [InlineData("register", "snake,rabbit,dragon,tiger,admin")]
        [InlineData("state", "rabbit,dragon,snake")]
        public void UserListSortsByEachKey(string types, string order)
        {
            List<string> names = Names(site.SignedIn().Get("/Manage/BBS/AdminUser.aspx?types=" + types));
            // Filtering keeps only the expected names, in page order. Extra users are ignored, but
            // each expected name must be there and in that order.
            Assert.Equal(order.Split(','), names.Where(order.Split(',').Contains));
        }

        [Fact]
        public void SearchFiltersByNameRoleStateAndDates()
        {
            Browser browser = site.SignedIn();
            Assert.Equal(new[] { "admin" }, Search(browser, new() { ["TxtSearch"] = "admin", ["dropusername"] = "0" }));
            // With mode "1" and "a", every seeded name containing "a" is returned and tiger is
            // left out, so this mode matches part of a name.
            Assert.Equal(new[] { "admin", "rabbit", "dragon", "snake" }, Search(browser, new() { ["TxtSearch"] = "a", ["dropusername"] = "1" }));
            Assert.Equal(new[] { "rabbit", "snake" }, Search(browser, new() { ["droprank"] = "4" }));
            Assert.Equal(new[] { "dragon" }, Search(browser, new() { ["dropstate"] = "1" }));
            Assert.Equal(new[] { "rabbit", "snake" }, Search(browser, new() { ["dropbegintime"] = "3", ["TextBox1"] = "2026-01-01" }));
            Assert.Equal(new[] { "tiger" }, Search(browser, new() { ["dropbegintime"] = "2", ["TextBox1"] = "2025-06-10" }));
            // Intersect keeps the result order and drops users that other tests added.
            Assert.Equal(new[] { "dragon", "snake" }, Search(browser, new() { ["droplasttime"] = "1", ["TextBox2"] = "2026-11-01", ["droprank"] = "-1", ["dropusername"] = "1", ["TxtSearch"] = "" }).Intersect(Seeded));
        }

        [Fact]
        public void SearchOrdersByTheChosenFieldAndDirection()
        {
            Browser browser = site.SignedIn();
            // Only dropName and dropsort change between the two searches, so the different orders
            // come from those two lists alone.
            Assert.Equal(new[] { "admin", "tiger", "dragon", "rabbit", "snake" }, Search(browser, new() { ["dropName"] = "4", ["dropsort"] = "1" }).Intersect(Seeded));
            Assert.Equal(new[] { "admin", "dragon", "rabbit", "snake", "tiger" }, Search(browser, new() { ["dropName"] = "1", ["dropsort"] = "0" }).Intersect(Seeded));
        }

        [Fact]
        public void SearchFormShowsDateBoxOnlyWhenItsListAsksForADate()
        {
            Browser browser = site.SignedIn();
            Page form = browser.Get("/Manage/BBS/SearchUser.aspx");
            Assert.Null(form.Field("TextBox1"));
            // Choosing value 1 in dropbegintime shows only TextBox1. TextBox2 belongs to
            // droplasttime, as the search test above shows.
            Page dated = browser.PostBack(form, "dropbegintime", new() { ["dropbegintime"] = "1" });
            Assert.NotNull(dated.Field("TextBox1"));
            Assert.Null(dated.Field("TextBox2"));
            Assert.Null(browser.PostBack(dated, "dropbegintime", new() { ["dropbegintime"] = "0" }).Field("TextBox1"));
        }

        [Fact]
        public void UserIsEditedAndShownChanged()
        {
            Browser browser = site.SignedIn();
            // The first list page gives the page count, and the last page is opened because the
            // test expects the admin row there.
            Page list = browser.Get("/Manage/BBS/AdminUser.aspx?CurrentPage=" + Regex.Match(browser.Get("/Manage/BBS/AdminUser.aspx").Html, "<span id=\"PageSize\">(\\d+)</span>").Groups[1].Value);
            Page edit = browser.Post(list, list.ButtonIn("<td>admin</td>", "修改"));
            Assert.Equal("/Manage/BBS/UserEdit.aspx?type=edit&UserID=1", edit.Url.PathAndQuery);
            Assert.Equal("站长", edit.Field("UserTitle"));
            Assert.Equal("1", edit.Field("DropUser"));
            Page saved = browser.Post(edit, "Button3", new() { ["UserTitle"] = "老站长", ["UserMoney"] = "6000", ["txtUserName"] = "王刚", ["DropSex"] = "2", ["QQ"] = "10001", ["TextBox3"] = "新签名" });
            Assert.Contains("修改成功", saved.Html);
            Page view = browser.Get("/Manage/BBS/UserEdit.aspx?type=sel&UserID=1");
            Assert.Contains("查看用户详细资料", view.Html);
            // DropUser was not posted and must still read "1".
            Assert.Equal(new[] { "老站长", "6000", "王刚", "2", "10001", "新签名", "1" }, new[] { "UserTitle", "UserMoney", "txtUserName", "DropSex", "QQ", "TextBox3", "DropUser" }.Select(view.Field));
            Assert.Contains("01/05/2025 09:00:00", view.Html);
            // The LinkButton1 postback must lead to the password page of the same user.
            Assert.Equal("/Manage/BBS/UpdatePWd.aspx?UserID=1", browser.PostBack(view, "LinkButton1").Url.PathAndQuery);
        }

        [Fact]
        public void PasswordIsSetOnlyWhenTypedTwiceAlike()
        {
            Browser browser = site.SignedIn();
            Page form = browser.Get("/Manage/BBS/UpdatePWd.aspx?UserID=3");
            Page mismatch = browser.Post(form, "Button1", new() { ["NewPassword1"] = "abc123", ["NewPassword2"] = "abc124" });
            Assert.Contains("两次密码输入有误", mismatch.Html);
            // The retry posts the page that FollowScript reaches from the mismatch response, not
            // the first form.
            Page retry = browser.FollowScript(mismatch);
            Assert.Contains("密码修改成功", browser.Post(retry, "Button1", new() { ["NewPassword1"] = "abc123", ["NewPassword2"] = "abc123" }).Html);
        }

        [Fact]
        public void UserIsDeletedFromTheListOrItsPage()
        {
            Browser browser = site.SignedIn();
            Page list = browser.Get("/Manage/BBS/AdminUser.aspx");
            Assert.Contains("删除成功", browser.Post(list, list.ButtonIn("<td>mouse</td>", "删除")).Html);
            // The second deletion uses the deluser link for UserID 7, which the check below
            // expects to be wolf.
            Assert.Contains("删除成功", browser.Get("/Manage/BBS/UserEdit.aspx?type=deluser&UserID=7").Html);
            // Sorting by post lists both seeded test users if they still exist, while snake must
            // remain.
            List<string> left = Names(browser.Get("/Manage/BBS/AdminUser.aspx?types=post"));
            Assert.DoesNotContain("mouse", left);
            Assert.DoesNotContain("wolf", left);
            Assert.Contains("snake", left);
        }
    }
}
