using System;
using ZoomLa.BLL;
using ZoomLa.Common;
public partial class manage_BBS_ForumSettings : System.Web.UI.Page
{
    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            EnableRSS.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.EnableRSS.ToString();
            OpeningTheme.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.OpeningTheme.ToString();
            AllowTags.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.AllowTags.ToString();
            MouseContent.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.MouseContent.ToString();
            DefaultMode.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.DefaultMode;
            TxtDefaultThemeRSS.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.DefaultThemeRSS;
            TxtThemePage.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.ThemePage.ToString();
            TxtPostPage.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.PostPage.ToString();
            TxtMinOption.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.MinOption.ToString();
            TxtMaxOption.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.MaxOption.ToString();
            DisplayBrowsingUsers.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.DisplayBrowsingUsers.ToString();
            DisplayBrowsingTop.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.DisplayBrowsingTop.ToString();
            DisplayModification.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.DisplayModification.ToString();
            ForReasons.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.ForReasons.ToString();
            TxtTimeEdit.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.TimeEdit.ToString();
            AllowRepeatPost.SelectedValue = ZoomLa.Components.SiteConfig.BbsForumSettings.AllowRepeatPost.ToString();
            TxtIntervalTime.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.IntervalTime.ToString();
            TxtTimeRegister.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.TimeRegister.ToString();
            TxtReplyHot.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.ReplyHot.ToString();
            TxtNumberHot.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.NumberHot.ToString();
            TxtReTieLimit.Text = ZoomLa.Components.SiteConfig.BbsForumSettings.ReTieLimit.ToString();
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        ZoomLa.Components.SiteConfigInfo siteConfig = ZoomLa.Components.SiteConfig.ConfigInfo();
        siteConfig.BbsForumSettings.EnableRSS = int.Parse(EnableRSS.SelectedValue);
        siteConfig.BbsForumSettings.OpeningTheme = int.Parse(OpeningTheme.SelectedValue);
        siteConfig.BbsForumSettings.AllowTags = int.Parse(AllowTags.SelectedValue);
        siteConfig.BbsForumSettings.MouseContent = int.Parse(MouseContent.SelectedValue);
        siteConfig.BbsForumSettings.DefaultMode = DefaultMode.SelectedValue;
        siteConfig.BbsForumSettings.DefaultThemeRSS = TxtDefaultThemeRSS.Text;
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
        ZoomLa.Components.SiteConfig siteConfigChild = new ZoomLa.Components.SiteConfig();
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
