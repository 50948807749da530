/*
 * Edits three HTML snippets in the forum's advanced settings: page top body, top-right banner and
 * page bottom. After the access and login checks, the first request copies the stored values into
 * the textboxes. The save handler loads the full site configuration, overwrites just those three
 * values and writes it back. A missing file or denied write permission becomes an error message.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
public partial class manage_BBS_Bbshtml : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            TxtPageTopBody.Text = SiteConfig.BbsAdvancedSet.PageTopBody;
            TxtTopRightBanner.Text = SiteConfig.BbsAdvancedSet.TopRightBanner;
            TxtBottomPage.Text = SiteConfig.BbsAdvancedSet.BottomPage;
        }
    }
    protected void SaveSet_Click(object sender, EventArgs e)
    {
        // The full configuration is reloaded so the settings not edited here are written back
        // unchanged with the three edited ones.
        SiteConfigInfo config = SiteConfig.ConfigInfo();
        config.BbsAdvancedSet.PageTopBody = TxtPageTopBody.Text;
        config.BbsAdvancedSet.TopRightBanner = TxtTopRightBanner.Text;
        config.BbsAdvancedSet.BottomPage = TxtBottomPage.Text;
        SiteConfig con = new SiteConfig();
        try
        {
            con.Update(config);
            function.WriteSuccessMsg("<li>HTML代码设置成功！</li>", "../BBS/Bbshtml.aspx");
        }
        catch (FileNotFoundException)
        {
            function.WriteErrMsg("<li>文件未找到</li>", "SiteConfig.aspx");
        }
        catch (UnauthorizedAccessException)
        {
            function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置写入了权限</li>", "../BBS/Bbshtml.aspx");
        }
    }
}
