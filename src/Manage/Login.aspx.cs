/*
 * Admin login page: the button handler passes the trimmed name and the raw password to
 * B_Admin.Login and redirects when it succeeds.
 */
using System;
using System.Web.Security;
using System.Web.UI.WebControls;

public class manage_Login : System.Web.UI.Page
{
    protected TextBox TxtAdminName;
    protected TextBox TxtPassword;
    protected Label LblMessage;

    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
    }

    protected void BtnLogin_Click(object sender, EventArgs e)
    {
        EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
        if (badmin.Login(TxtAdminName.Text.Trim(), TxtPassword.Text))
        {
            // With no ReturnUrl it goes to the group manager; Redirect ends the response, so the
            // message below shows only after a failed login.
            Response.Redirect(Request.QueryString["ReturnUrl"] == null ? "BBS/ManageGroups.aspx" : FormsAuthentication.GetRedirectUrl(TxtAdminName.Text.Trim(), false));
        }
        LblMessage.Text = "用户名或密码错误！";
    }
}
