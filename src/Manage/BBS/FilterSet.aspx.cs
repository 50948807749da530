/*
 * Edits the board's prohibited characters, prohibited IP addresses and sensitive words. The first
 * request copies the three values from site config into text boxes. The save button writes all
 * three into a config object from ConfigInfo and persists it, then shows a message that links back
 * to this page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Components;

public partial class manage_BBS_FilterSet : System.Web.UI.Page
{
    private B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        badmin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            TxtProhibitCharacters.Text = SiteConfig.BbsFilterSetConfig.ProhibitCharacters;
            TxtProhibitIPAddress.Text = SiteConfig.BbsFilterSetConfig.ProhibitIPAddress;
            TxtSensitiveWord.Text = SiteConfig.BbsFilterSetConfig.SensitiveWord;
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        SiteConfigInfo sciconfig = SiteConfig.ConfigInfo();
        sciconfig.BbsFilterSetConfig.ProhibitCharacters = TxtProhibitCharacters.Text;
        sciconfig.BbsFilterSetConfig.ProhibitIPAddress = TxtProhibitIPAddress.Text;
        sciconfig.BbsFilterSetConfig.SensitiveWord = TxtSensitiveWord.Text;
        SiteConfig sc = new SiteConfig();
        try
        {
            sc.Update(sciconfig);
            function.WriteSuccessMsg("<li>过滤设置保存成功！</li>", "../BBS/FilterSet.aspx");
        }
        catch (UnauthorizedAccessException)
        {
            // Only a write-permission failure becomes a message here; any other exception from
            // Update goes up unhandled.
            function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置了写入权限。</li>", "../BBS/FilterSet.aspx");
        }
    }
}
