/*
 * An admin page for editing the forum section of the site configuration. It runs two checks before
 * anything else, then fills the form from the stored forum settings on the first request only. On
 * save, it copies every control back into a configuration object, converting numeric fields with
 * int.Parse, and writes that object through SiteConfig.Update. It then shows a success message, or
 * a write-permission message if the write is refused.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;
public partial class manage_BBS_ForumSettings : System.Web.UI.Page
{
    /// <summary>
    /// Used only for the login check in Page_Load.
    /// </summary>
    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs before the login check, and both run on every request, postbacks
        // included, so the save handler is also covered.
        function.AccessRulo();
        badmin.CheckIsLogin();
        // The form is filled only on the first request. On a postback, refilling it here would
        // overwrite the user's edits before Button2_Click reads them.
        if (!IsPostBack)
        {
            // Stored integers become strings that must match a list item's value. ASP.NET throws
            // ArgumentOutOfRangeException if no item has that value.
            EnableRSS.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.EnableRSS.ToString();
            OpeningTheme.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.OpeningTheme.ToString();
            AllowTags.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.AllowTags.ToString();
            MouseContent.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.MouseContent.ToString();
            DefaultMode.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.DefaultMode;
            TxtDefaultThemeRSS.Text = EvreTix.Components.SiteConfig.BbsForumSettings.DefaultThemeRSS;
            TxtThemePage.Text = EvreTix.Components.SiteConfig.BbsForumSettings.ThemePage.ToString();
            TxtPostPage.Text = EvreTix.Components.SiteConfig.BbsForumSettings.PostPage.ToString();
            TxtMinOption.Text = EvreTix.Components.SiteConfig.BbsForumSettings.MinOption.ToString();
            TxtMaxOption.Text = EvreTix.Components.SiteConfig.BbsForumSettings.MaxOption.ToString();
            DisplayBrowsingUsers.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.DisplayBrowsingUsers.ToString();
            DisplayBrowsingTop.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.DisplayBrowsingTop.ToString();
            DisplayModification.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.DisplayModification.ToString();
            ForReasons.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.ForReasons.ToString();
            TxtTimeEdit.Text = EvreTix.Components.SiteConfig.BbsForumSettings.TimeEdit.ToString();
            AllowRepeatPost.SelectedValue = EvreTix.Components.SiteConfig.BbsForumSettings.AllowRepeatPost.ToString();
            TxtIntervalTime.Text = EvreTix.Components.SiteConfig.BbsForumSettings.IntervalTime.ToString();
            TxtTimeRegister.Text = EvreTix.Components.SiteConfig.BbsForumSettings.TimeRegister.ToString();
            TxtReplyHot.Text = EvreTix.Components.SiteConfig.BbsForumSettings.ReplyHot.ToString();
            TxtNumberHot.Text = EvreTix.Components.SiteConfig.BbsForumSettings.NumberHot.ToString();
            TxtReTieLimit.Text = EvreTix.Components.SiteConfig.BbsForumSettings.ReTieLimit.ToString();
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // The whole configuration is loaded first, so sections and fields not shown on this page
        // are written back with their current values.
        EvreTix.Components.SiteConfigInfo siteConfig = EvreTix.Components.SiteConfig.ConfigInfo();
        siteConfig.BbsForumSettings.EnableRSS = int.Parse(EnableRSS.SelectedValue);
        siteConfig.BbsForumSettings.OpeningTheme = int.Parse(OpeningTheme.SelectedValue);
        siteConfig.BbsForumSettings.AllowTags = int.Parse(AllowTags.SelectedValue);
        siteConfig.BbsForumSettings.MouseContent = int.Parse(MouseContent.SelectedValue);
        siteConfig.BbsForumSettings.DefaultMode = DefaultMode.SelectedValue;
        siteConfig.BbsForumSettings.DefaultThemeRSS = TxtDefaultThemeRSS.Text;
        // int.Parse throws FormatException on empty or non-numeric text. That happens before
        // Update is reached, so no setting is written.
        siteConfig.BbsForumSettings.ThemePage = int.Parse(TxtThemePage.Text);
        siteConfig.BbsForumSettings.PostPage = int.Parse(TxtPostPage.Text);
        siteConfig.BbsForumSettings.MinOption = int.Parse(TxtMinOption.Text);
        siteConfig.BbsForumSettings.MaxOption = int.Parse(TxtMaxOption.Text);
        siteConfig.BbsForumSettings.DisplayBrowsingUsers = int.Parse(DisplayBrowsingUsers.SelectedValue);
        siteConfig.BbsForumSettings.DisplayBrowsingTop = int.Parse(DisplayBrowsingTop.SelectedValue);
        siteConfig.BbsForumSettings.DisplayModification = int.Parse(DisplayModification.SelectedValue);
        siteConfig.BbsForumSettings.ForReasons = int.Parse(ForReasons.SelectedValue);
        siteConfig.BbsForumSettings.TimeEdit = int.Parse(TxtTimeEdit.Text);
        siteConfig.BbsForumSettings.AllowRepeatPost = int.Parse(AllowRepeatPost.SelectedValue);
        siteConfig.BbsForumSettings.IntervalTime = int.Parse(TxtIntervalTime.Text);
        siteConfig.BbsForumSettings.TimeRegister = int.Parse(TxtTimeRegister.Text);
        siteConfig.BbsForumSettings.ReplyHot = int.Parse(TxtReplyHot.Text);
        siteConfig.BbsForumSettings.NumberHot = int.Parse(TxtNumberHot.Text);
        siteConfig.BbsForumSettings.ReTieLimit = int.Parse(TxtReTieLimit.Text);
        // Saving goes through an instance method, while reading above uses the static members.
        EvreTix.Components.SiteConfig siteConfigChild = new EvreTix.Components.SiteConfig();
        try
        {
            siteConfigChild.Update(siteConfig);
            function.WriteSuccessMsg("<li>论坛设置保存成功！</li>", "../BBS/ForumSettings.aspx");
        }
        catch (UnauthorizedAccessException)
        {
            function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置了写入权限。</li>", "../BBS/ForumSettings.aspx");
        }
    }
}
