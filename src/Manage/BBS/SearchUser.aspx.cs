/*
 * Sets up the controls of a user search form. The role drop-down is filled once, on the first
 * request. Two time drop-downs show or hide their date text boxes as their selection changes. The
 * handlers in this class run no search themselves.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
public partial class manage_BBS_SearchUser : System.Web.UI.Page
{
    EvreTix.Model.M_BBS_Users muser = new EvreTix.Model.M_BBS_Users();
    EvreTix.BLL.B_BBS_Roles role = new EvreTix.BLL.B_BBS_Roles();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            DropRank();
        }
    }
    private void DropRank()
    {
        droprank.DataSource = role.Select_All();
        droprank.DataTextField = "Name";
        droprank.DataValueField = "RoleID";
        droprank.DataBind();
        ListItem li = new ListItem();
        li.Text = "--所有用户--";
        li.Value = "-1";
        // Item 0, with value -1, stands for all users and sits ahead of the role list.
        droprank.Items.Insert(0, li);

    }
    //方法----Start
    //注册开始时间
    protected void dropbegintime_SelectedIndexChanged(object sender, EventArgs e)
    {
        // 0 hides the date box and 1, 2 or 3 show it; any other value leaves its visibility as it
        // was. droplasttime and TextBox2 below follow the same rule.
        if (dropbegintime.SelectedValue == "0")
        {
            TextBox1.Visible = false;
        }
        else if (dropbegintime.SelectedValue == "1" || dropbegintime.SelectedValue == "2" || dropbegintime.SelectedValue == "3")
        {
            TextBox1.Visible = true;
        }
    }
    //上次登录时间
    protected void droplasttime_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (droplasttime.SelectedValue == "0")
        {
            TextBox2.Visible = false;
        }
        else if (droplasttime.SelectedValue == "1" || droplasttime.SelectedValue == "2" || droplasttime.SelectedValue == "3")
        {
            TextBox2.Visible = true;
        }
    }
    //方法----End
}
