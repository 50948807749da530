/*
 * Shows one BBS role, chosen by the RoleID query value, and lets an administrator update or delete
 * it. The first request fills four text boxes through EditBind and disables the delete button for
 * low role IDs. Button4_Click saves the boxes back through GetUpdate, Button3_Click deletes the
 * role, and each path ends on AllRoles.aspx.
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
///ViewRol 的类
///</summary>
public class manage_BBS_ViewRol : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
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
    ///Button3 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button3;
    
    /// <summary>
    ///Button4 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button4;
    
    /// <summary>
    ///Button1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button1;
    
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
    /// Used by the update and delete handlers; EditBind creates its own B_BBS_Roles instead.
    /// </summary>
    private EvreTix.BLL.B_BBS_Roles roles = new EvreTix.BLL.B_BBS_Roles();
    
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
        if (!IsPostBack) {
            // RoleID must be numeric; otherwise Convert.ToInt32 throws FormatException.
            int roleID = Convert.ToInt32(Request.QueryString["RoleID"].ToString());
            // IDs below 5 disable Button3; for example, RoleID 3 shows a disabled delete button
            // while RoleID 5 does not. This flag is set only on the first request.
            if (roleID < 5) {
                Button3.Enabled = false;
            }
            EditBind();
        }
    }
    
    private void EditBind() {
        EvreTix.Model.M_BBS_Roles roleInfo = new EvreTix.Model.M_BBS_Roles();
        EvreTix.BLL.B_BBS_Roles roleBll = new EvreTix.BLL.B_BBS_Roles();
        int roleID = EvreTix.Common.DataConverter.CLng(Request.QueryString["RoleID"].ToString());
        roleInfo = roleBll.GetSelect(roleID);
        // Name and Description are converted with ToString, so both must be non-null in the loaded
        // role.
        TextBox1.Text = roleInfo.Name.ToString();
        TextBox2.Text = roleInfo.Description.ToString();
        TextBox3.Text = roleInfo.RoleMaxPostAttachmentsSize.ToString();
        TextBox4.Text = roleInfo.RoleMaxFileSize.ToString();
    }
    
    protected void Button4_Click(object sender, EventArgs e) {
        int roleID = Convert.ToInt32(Request.QueryString["RoleID"].ToString());
        // A new model is built from the form alone, so role fields that are not on this page are
        // left at the model's initial values rather than copied from the stored record.
        EvreTix.Model.M_BBS_Roles roleInfo = new EvreTix.Model.M_BBS_Roles();
        roleInfo.Name = TextBox1.Text;
        roleInfo.Description = TextBox2.Text;
        // Both size boxes must hold whole numbers; text such as "" or "1.5" makes Convert.ToInt32
        // throw FormatException.
        roleInfo.RoleMaxPostAttachmentsSize = Convert.ToInt32(TextBox3.Text);
        roleInfo.RoleMaxFileSize = Convert.ToInt32(TextBox4.Text);
        roleInfo.RoleID = roleID;
        // A true result from GetUpdate selects the success alert; both outcomes return to
        // AllRoles.aspx.
        bool updated = roles.GetUpdate(roleInfo);
        if (updated) {
            this.Page.RegisterStartupScript("aa", "<script>alert('修改成功！');location.href='AllRoles.aspx';</script>");
            return;
        }
        this.Page.RegisterStartupScript("aa", "<script>alert('修改失败！');location.href='AllRoles.aspx';</script>");
    }
    
    protected void Button3_Click(object sender, EventArgs e) {
        int roleID = EvreTix.Common.DataConverter.CLng(Request.QueryString["RoleID"].ToString());
        // The role ID is passed to DeleteByGroupID and no result is checked, so the success alert
        // is written in every case.
        roles.DeleteByGroupID(roleID);
        Response.Write("<script>alert('删除成功');location.href='AllRoles.aspx';</script>");
    }
    
    protected void Button1_Click(object sender, EventArgs e) {
        // Leaves without saving.
        Response.Redirect("AllRoles.aspx");
    }
}
