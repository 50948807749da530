/*
 * Lets an administrator view and change three BbsCode settings held in the site configuration:
 * EnableRegistration, LogonAuthentications and PostOpening. The first request copies the stored
 * integers into radio lists. Button2_Click parses the selections back into integers, writes them
 * into the current configuration object, saves it through SiteConfig.Update, and reports either
 * success or a write-permission error.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


/// <summary>
///Code 的类
///</summary>
public class manage_BBS_Code : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    #region 控件
    
    /// <summary>
    ///EnableRegistration 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RadioButtonList EnableRegistration;
    
    /// <summary>
    ///LogonAuthentications 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RadioButtonList LogonAuthentications;
    
    /// <summary>
    ///PostOpening 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RadioButtonList PostOpening;
    
    /// <summary>
    ///Button2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button2;
    
    /// <summary>
    ///form1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion 控件
    
    private EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
    
    protected void Page_Load(object sender, EventArgs e) {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin admin = new EvreTix.BLL.B_Admin();
        admin.CheckIsLogin();
        // Filling the lists only on the first request keeps the user's selections intact on the
        // postback that Button2_Click reads.
        if (!IsPostBack) {
            // Each stored integer is matched as text against the list's item values; a value with
            // no matching item makes the SelectedValue setter throw ArgumentOutOfRangeException.
            EnableRegistration.SelectedValue = EvreTix.Components.SiteConfig.BbsCode.EnableRegistration.ToString();
            LogonAuthentications.SelectedValue = EvreTix.Components.SiteConfig.BbsCode.LogonAuthentications.ToString();
            PostOpening.SelectedValue = EvreTix.Components.SiteConfig.BbsCode.PostOpening.ToString();
        }
    }
    
    protected void Button2_Click(object sender, EventArgs e) {
        // Starting from the current configuration object means only the three BbsCode fields
        // change, and every other section is written back as it was read.
        EvreTix.Components.SiteConfigInfo configInfo = EvreTix.Components.SiteConfig.ConfigInfo();
        // int.Parse throws FormatException if no item is selected, because SelectedValue is then
        // an empty string.
        configInfo.BbsCode.EnableRegistration = int.Parse(EnableRegistration.SelectedValue);
        configInfo.BbsCode.LogonAuthentications = int.Parse(LogonAuthentications.SelectedValue);
        configInfo.BbsCode.PostOpening = int.Parse(PostOpening.SelectedValue);
        EvreTix.Components.SiteConfig siteConfig = new EvreTix.Components.SiteConfig();
        try {
            siteConfig.Update(configInfo);
            EvreTix.Common.function.WriteSuccessMsg("<li>验证码设置保存成功！</li>", "../BBS/Code.aspx");
        } catch (UnauthorizedAccessException) {
            EvreTix.Common.function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置了写入权限。</li>", "../BBS/Code.aspx");
        }
    }
    
    /// <summary>
    ///Profile 属性。
    ///</summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    ///ApplicationInstance 属性。
    ///</summary>
    protected new ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
