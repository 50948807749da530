using System;
using System.IO;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;


/// <summary>
///AdminSetup 的类
///</summary>
public class manage_BBS_AdminSetup : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    #region 控件
    
    /// <summary>
    ///TextBox1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    
    /// <summary>
    ///TextBox2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    
    /// <summary>
    ///TextBox3 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox3;
    
    /// <summary>
    ///TextBox4 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox4;
    
    /// <summary>
    ///TextBox5 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox5;
    
    /// <summary>
    ///TextBox6 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox6;
    
    /// <summary>
    ///TextBox7 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TextBox7;
    
    /// <summary>
    ///UserOnlineTime 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox UserOnlineTime;
    
    /// <summary>
    ///RegularExpressionValidator3 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
    
    /// <summary>
    ///ScriptOverTime 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox ScriptOverTime;
    
    /// <summary>
    ///RegularExpressionValidator1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    
    /// <summary>
    ///ThemeSet 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.DropDownList ThemeSet;
    
    /// <summary>
    ///SiteCache 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox SiteCache;
    
    /// <summary>
    ///CacheUpdate 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox CacheUpdate;
    
    /// <summary>
    ///RegularExpressionValidator2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    
    /// <summary>
    ///CookiesPath 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.DropDownList CookiesPath;
    
    /// <summary>
    ///CookiesDomain 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox CookiesDomain;
    
    /// <summary>
    ///ForumState 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RadioButtonList ForumState;
    
    /// <summary>
    ///BBSClosed 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox BBSClosed;
    
    /// <summary>
    ///AddHttp 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.RadioButtonList AddHttp;
    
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
    
    protected EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
    
    /// <summary>
    ///Profile 属性。
    ///</summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            // Casts the context profile and throws InvalidCastException if the configured profile
            // is not a DefaultProfile.
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    ///ApplicationInstance 属性。
    ///</summary>
    protected new ASP.global_asax ApplicationInstance {
        get {
            // Throws InvalidCastException if the running application object is not
            // ASP.global_asax.
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Runs on every request, postbacks included, and before Button2_Click. So the login and
    /// "bbsconfig" permission checks also run ahead of the save.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        EvreTix.Common.function.AccessRulo();
        badmin.CheckIsLogin();
        if (!badmin.ChkPermissions("bbsconfig")) {
            EvreTix.Common.function.WriteErrMsg("没有权限进行此项操作");
        }
        // Fill the form only on the first request. On a postback the controls hold the submitted
        // values, and refilling them here would overwrite the edits before Button2_Click reads
        // them.
        if (!IsPostBack) {
            TextBox1.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.ForumName;
            TextBox2.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.ForumUrl;
            TextBox3.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.AdminEmail;
            TextBox4.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.CompanyName;
            TextBox5.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.CompanyUrl;
            TextBox6.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.MetaDescription;
            TextBox7.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.MetaKeywords;
            UserOnlineTime.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.UserOnlineTime;
            ScriptOverTime.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.ScriptOverTime;
            // Setting Text on a list control selects the item whose value matches. It throws
            // ArgumentOutOfRangeException when the stored value matches no item. The same holds
            // for CookiesPath, ForumState and AddHttp below.
            ThemeSet.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.ThemeSet;
            SiteCache.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.SiteCache;
            CacheUpdate.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.CacheUpdate;
            CookiesPath.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.CookiesPath;
            CookiesDomain.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.CookiesDomain;
            ForumState.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.ForumState;
            BBSClosed.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.BBSClosed;
            AddHttp.Text = EvreTix.Components.SiteConfig.BbsBasicSettingsConfig.AddHttp;
        }
    }
    
    /// <summary>
    /// Reads the site configuration straight from its file. FileMode.Open throws
    /// FileNotFoundException when the file is absent. FileShare.ReadWrite lets the read proceed
    /// while another handle has the file open for writing. Malformed XML makes Deserialize throw
    /// InvalidOperationException. The using block closes the stream even when deserialization
    /// fails.
    /// </summary>
    public static EvreTix.Components.SiteConfigInfo ConfigReadFromFile() {
        using (Stream stream = new FileStream(new EvreTix.Components.SiteConfig().FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
            XmlSerializer serializer = new XmlSerializer(typeof(EvreTix.Components.SiteConfigInfo));
            return (EvreTix.Components.SiteConfigInfo)serializer.Deserialize(stream);
        }
    }
    
    protected void Button2_Click(object sender, EventArgs e) {
        // Start from the full configuration so that only the BbsBasicSettingsConfig section is
        // replaced. Every other section goes to Update as ConfigInfo() returned it.
        EvreTix.Components.SiteConfigInfo configInfo = EvreTix.Components.SiteConfig.ConfigInfo();
        // Values are copied as the entered strings, with no trimming or parsing, so an empty box
        // stores an empty string.
        configInfo.BbsBasicSettingsConfig.ForumName = TextBox1.Text;
        configInfo.BbsBasicSettingsConfig.ForumUrl = TextBox2.Text;
        configInfo.BbsBasicSettingsConfig.AdminEmail = TextBox3.Text;
        configInfo.BbsBasicSettingsConfig.CompanyName = TextBox4.Text;
        configInfo.BbsBasicSettingsConfig.CompanyUrl = TextBox5.Text;
        configInfo.BbsBasicSettingsConfig.MetaDescription = TextBox6.Text;
        configInfo.BbsBasicSettingsConfig.MetaKeywords = TextBox7.Text;
        configInfo.BbsBasicSettingsConfig.UserOnlineTime = UserOnlineTime.Text;
        configInfo.BbsBasicSettingsConfig.ScriptOverTime = ScriptOverTime.Text;
        configInfo.BbsBasicSettingsConfig.ThemeSet = ThemeSet.Text;
        configInfo.BbsBasicSettingsConfig.SiteCache = SiteCache.Text;
        configInfo.BbsBasicSettingsConfig.CacheUpdate = CacheUpdate.Text;
        configInfo.BbsBasicSettingsConfig.CookiesPath = CookiesPath.Text;
        configInfo.BbsBasicSettingsConfig.CookiesDomain = CookiesDomain.Text;
        configInfo.BbsBasicSettingsConfig.ForumState = ForumState.Text;
        configInfo.BbsBasicSettingsConfig.BBSClosed = BBSClosed.Text;
        configInfo.BbsBasicSettingsConfig.AddHttp = AddHttp.Text;
        EvreTix.Components.SiteConfig siteConfig = new EvreTix.Components.SiteConfig();
        // Only a missing file and denied write access are reported on the page. Any other
        // exception from Update propagates out of this handler.
        try {
            siteConfig.Update(configInfo);
            EvreTix.Common.function.WriteSuccessMsg("<li>论坛信息配置保存成功！</li>", "../BBS/BasicSettings.aspx");
        } catch (FileNotFoundException) {
            EvreTix.Common.function.WriteErrMsg("<li>文件未找到！</li>", "SiteInfo.aspx");
        } catch (UnauthorizedAccessException) {
            EvreTix.Common.function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置了写入权限。</li>", "../BBS/BasicSettings.aspx");
        }
    }
}
