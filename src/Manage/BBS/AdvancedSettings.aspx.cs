/*
 * Lets a logged-in admin view and edit the forum's user registration agreement. Page_Load runs the
 * access and login checks, then fills the textbox on the first request. SaveSet_Click loads the
 * whole site configuration, replaces only the agreement and writes the configuration back. A
 * missing file or denied write access is shown as an error message.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Components;
public partial class manage_BBS_AdvancedSettings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Filling only on the first request keeps the posted text from being replaced before the
        // save handler reads it.
        if (!IsPostBack)
        {
            TxtUserAgreement.Text = SiteConfig.BbsAdvancedSet.UserAgreement;
        }
    }
    protected void SaveSet_Click(object sender, EventArgs e)
    {
        SiteConfigInfo config = SiteConfig.ConfigInfo();
        config.BbsAdvancedSet.UserAgreement = TxtUserAgreement.Text;
        SiteConfig con = new SiteConfig();
        try
        {
            con.Update(config);
            function.WriteSuccessMsg("<li>注册用户协议保存成功!</li>", "../BBS/AdvancedSettings.aspx");
        }
        catch (FileNotFoundException)
        {
            function.WriteErrMsg("<li>文件未找到</li>", "SiteInfo.aspx");
        }
        catch (UnauthorizedAccessException)
        {
            function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置了写入权限</li>", "../BBS/AdvancedSettings.aspx");
        }
    }
}
