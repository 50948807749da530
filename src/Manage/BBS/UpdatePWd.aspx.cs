/*
 * Lets an administrator set a new password for the BBS user named by the UserID query value.
 * Button1_Click loads that user, compares the two password boxes, and saves through GetUpdates
 * only when they match. Each outcome registers an alert script that redirects the browser.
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
///UpdatePWd 的类
///</summary>
public class manage_BBS_UpdatePWd : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    #region 控件
    
    /// <summary>
    ///NewPassword1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox NewPassword1;
    
    /// <summary>
    ///NewPassword2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox NewPassword2;
    
    /// <summary>
    ///Button1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button1;
    
    /// <summary>
    ///HiddenField1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    
    /// <summary>
    ///form1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion 控件
    
    /// <summary>
    /// Shared service object; muser holds the record loaded in Button1_Click and is replaced on
    /// each click.
    /// </summary>
    private EvreTix.BLL.B_BBS_Users user = new EvreTix.BLL.B_BBS_Users();
    private EvreTix.Model.M_BBS_Users muser = new EvreTix.Model.M_BBS_Users();
    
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
    
    protected void Page_Load(object sender, EventArgs e) {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin admin = new EvreTix.BLL.B_Admin();
        admin.CheckIsLogin();
    }
    
    protected void Button1_Click(object sender, EventArgs e) {
        // UserID must be a numeric query value; otherwise Convert.ToInt32 throws FormatException.
        int userID = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        muser = user.GetSelect(userID);
        // The new password is assigned unchanged before the comparison, but a mismatch returns
        // before GetUpdates, so nothing is saved in that case.
        muser.UserPassword = NewPassword1.Text;
        if (NewPassword1.Text != NewPassword2.Text) {
            // The script reloads this page with the same UserID, so the form can be filled in
            // again for the same user.
            this.Page.RegisterStartupScript("a", "<script>alert('两次密码输入有误，请重新输入！');location.href='UpdatePWd.aspx?UserID=" + userID + "';</script>");
            // Clears both boxes in the response that carries the reload script.
            TxtClear();
            return;
        }
        // A true result from GetUpdates is treated as success; both outcomes send the browser back
        // to AdminUser.aspx.
        if (user.GetUpdates(muser)) {
            this.Page.RegisterStartupScript("a", "<script>alert('密码修改成功！');location.href='AdminUser.aspx';</script>");
            return;
        }
        // Uses the key aa, distinct from the a keys above, although only one of these scripts is
        // registered per click.
        this.Page.RegisterStartupScript("aa", "<script>alert('密码修改失败！');location.href='AdminUser.aspx';</script>");
    }
    
    private void TxtClear() {
        NewPassword1.Text = "";
        NewPassword2.Text = "";
    }
}
