/*
 * End-to-end tests of the forum group and forum admin pages. They cover adding, editing, viewing
 * and deleting groups, listing and deleting forums per group, and refusing an admin who lacks
 * permission. AddGroup reaches the add form through the list page's button and returns a freshly
 * loaded list, and GroupID reads a group's number from that list. Several tests rely on groups and
 * forums that exist before the run, such as group 1 and its forums.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class GroupTests
    {
        private readonly SiteFixture site;

        public GroupTests(SiteFixture site)
        {
            this.site = site;
        }

        private static Page AddGroup(Browser browser, string name)
        {
            // Button1 on the list must redirect to the add form, which the assert on the final URL
            // checks.
            Page form = browser.Post(browser.Get("/Manage/BBS/ManageGroups.aspx"), "Button1");
            Assert.Equal("/Manage/BBS/AddGroup.aspx?menu=add", form.Url.PathAndQuery);
            Assert.Contains("新建论坛组", form.Html);
            // Sort order 5 and moderator tiger are checked in the list afterwards.
            Page added = browser.Post(form, "EBtnSubmit", new() { ["TxtGroupName"] = name, ["TxtSortOrder"] = "5", ["TxtForumColumns"] = "3", ["TxtModerated"] = "tiger", ["TxtDescription"] = name + "描述", ["txtCss"] = "green", ["txtGuildID"] = "zhangsan" });
            Assert.Contains("添加成功", added.Html);
            return browser.Get("/Manage/BBS/ManageGroups.aspx");
        }

        private static string GroupID(Page list, string name)
        {
            // Reads the number in the cell before the name cell. The name goes into the pattern
            // unescaped, and no match gives an empty string.
            return Regex.Match(list.Html, "<td>(\\d+)</td><td>" + name + "</td>").Groups[1].Value;
        }

        [Fact]
        public void GroupIsAddedEditedAndViewedWithItsGuild()
        {
            Browser browser = site.SignedIn();
            Page list = AddGroup(browser, "测试组甲");
            Assert.Contains("<td>测试组甲</td><td>5</td><td>tiger</td>", list.Html);
            Page edit = browser.Post(list, list.ButtonIn("测试组甲", "编辑"));
            Assert.Contains("编辑论坛组", edit.Html);
            Assert.Equal("3", edit.Field("TxtForumColumns"));
            Assert.Equal("green", edit.Field("txtCss"));
            // The guild box is expected to show 龙腾公会 although zhangsan was typed when adding.
            Assert.Equal("龙腾公会", edit.Field("txtGuildID"));
            Assert.Contains("更新成功", browser.Post(edit, "EBtnSubmit", new() { ["TxtGroupName"] = "测试组乙", ["TxtSortOrder"] = "7", ["txtCss"] = "gold" }).Html);
            // The view mode is opened by address, using the ID read back from the refreshed list.
            Page view = browser.Get("/Manage/BBS/AddGroup.aspx?menu=sel&GroupID=" + GroupID(browser.Get("/Manage/BBS/ManageGroups.aspx"), "测试组乙"));
            Assert.Contains("查看论坛组信息", view.Html);
            Assert.Equal("测试组乙", view.Field("TxtGroupName"));
            Assert.Equal("7", view.Field("TxtSortOrder"));
            Assert.Equal("gold", view.Field("txtCss"));
            Assert.Equal("龙腾公会", view.Field("txtGuildID"));
        }

        [Fact]
        public void GroupIsDeletedFromTheList()
        {
            Browser browser = site.SignedIn();
            Page list = AddGroup(browser, "待删除组");
            Assert.Contains("删除成功", browser.Post(list, list.ButtonIn("待删除组", "删除")).Html);
            Assert.DoesNotContain("待删除组", browser.Get("/Manage/BBS/ManageGroups.aspx").Html);
        }

        [Fact]
        public void ManageShowsOneGroupsForumsWhereOneIsDeleted()
        {
            Browser browser = site.SignedIn();
            Page list = browser.Get("/Manage/BBS/ManageGroups.aspx");
            Page forums = browser.Post(list, list.ButtonIn("综合讨论区", "管理"));
            // The manage button must redirect to ApplyManage.aspx for group 1, which lists only
            // that group's forums.
            Assert.Equal("/Manage/BBS/ApplyManage.aspx?GroupID=1", forums.Url.PathAndQuery);
            Assert.Contains("攻略心得", forums.Html);
            Assert.DoesNotContain("龙腾公会", forums.Html);
            Page deleted = browser.Post(forums, forums.ButtonIn("攻略心得", "删除"));
            Assert.Contains("删除成功", deleted.Html);
            // The delete reply is a script page; following its redirect reloads the forum list.
            Page again = browser.FollowScript(deleted);
            Assert.DoesNotContain("攻略心得", again.Html);
            Assert.Contains("新手指南", again.Html);
        }

        [Fact]
        public void ForumManageSearchesByGroupAndDeletes()
        {
            Browser browser = site.SignedIn();
            Page all = browser.Get("/Manage/BBS/ForumManage.aspx");
            Assert.Contains("新手指南", all.Html);
            Assert.Contains("凤舞公会", all.Html);
            // Searching with group 2 keeps its forums and drops the others, and -1 restores the
            // full list.
            Page second = browser.Post(all, "btnSeach", new() { ["DropDownList1"] = "2" });
            Assert.Contains("龙腾公会", second.Html);
            Assert.DoesNotContain("新手指南", second.Html);
            Assert.Contains("新手指南", browser.Post(second, "btnSeach", new() { ["DropDownList1"] = "-1" }).Html);
            // The delete is posted from the first, unfiltered page, whose rows include the forum
            // to remove.
            Page deleted = browser.Post(all, all.ButtonIn("凤舞公会", "删除"));
            Assert.Contains("删除成功", deleted.Html);
            Assert.DoesNotContain("凤舞公会", browser.FollowScript(deleted).Html);
        }

        [Fact]
        public void ForumManageDeletesTheGroupNamedInTheAddress()
        {
            Browser browser = site.SignedIn();
            string id = GroupID(AddGroup(browser, "地址删除组"), "地址删除组");
            // A plain GET with menu=delete and the group's ID must remove it; the reply itself is
            // not checked.
            browser.Get("/Manage/BBS/ForumManage.aspx?menu=delete&id=" + id);
            Assert.DoesNotContain("地址删除组", browser.Get("/Manage/BBS/ManageGroups.aspx").Html);
        }

        [Fact]
        public void AddGroupWithTypeAddInsertsOnce()
        {
            Browser browser = site.SignedIn();
            Page form = browser.Get("/Manage/BBS/AddGroup.aspx?menu=add&type=add");
            Assert.Contains("添加成功", browser.Post(form, "EBtnSubmit", new() { ["TxtGroupName"] = "单次添加组", ["txtGuildID"] = "zhangsan" }).Html);
            // Exactly one row with the name must exist after a single submit with type=add in the
            // address.
            Assert.Single(Regex.Matches(browser.Get("/Manage/BBS/ManageGroups.aspx").Html, "<td>单次添加组</td>"));
        }

        [Fact]
        public void AddGroupRefusesAnAdminWithoutPermission()
        {
            Browser editor = site.SignedIn("editor", "editor888");
            Page page = editor.Get("/Manage/BBS/AddGroup.aspx?menu=add");
            Assert.Contains("你没有权限进行此项操作", page.Html);
            // No form is rendered for the editor, so the name box is absent.
            Assert.Null(page.Field("TxtGroupName"));
            Page form = site.SignedIn().Get("/Manage/BBS/AddGroup.aspx?menu=add");
            // A form loaded by a permitted admin is posted with the editor's cookies, and the
            // server must still refuse.
            Assert.Contains("你没有权限进行此项操作", editor.Post(form, "EBtnSubmit", new() { ["TxtGroupName"] = "越权组", ["txtGuildID"] = "zhangsan" }).Html);
            Assert.DoesNotContain("越权组", site.SignedIn().Get("/Manage/BBS/ManageGroups.aspx").Html);
        }
    }
}
