/*
 * Views, edits or deletes one forum user, chosen by the type and UserID query values. Page_Load
 * copies both into ViewState so they survive postbacks. On the first request it shows the user's
 * details for sel or edit, deletes the user for deluser, and fills the role dropdown in every
 * case. On save, edit mode reloads the user, overwrites it with the form values and sends the
 * update, while sel only returns to the user list. Outcomes are reported by alert scripts that
 * redirect to the user list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;




public partial class manage_BBS_UserEdit : System.Web.UI.Page
{
    EvreTix.Model.M_BBS_Users muser = new EvreTix.Model.M_BBS_Users();
    EvreTix.BLL.B_BBS_Users user = new EvreTix.BLL.B_BBS_Users();
    EvreTix.BLL.B_Admin admin = new EvreTix.BLL.B_Admin();
    /// <summary>
    /// type holds the mode read from ViewState. It is set on the first request and again in the
    /// save handler, because page fields do not persist between requests.
    /// </summary>
    private string type = "";
    B_Admin badmin = new B_Admin();
    private int UserID;
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        badmin.CheckIsLogin();
        // Query values overwrite ViewState only when they are present, so a request without them
        // keeps the values stored earlier.
        if (Request.QueryString["type"] != null)
        {
            this.ViewState["type"] = Request.QueryString["type"];
        }
        if (Request.QueryString["UserID"] != null)
        {
            this.ViewState["UserID"] = Request.QueryString["UserID"];
        }

        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            // Appending an empty string turns a missing ViewState entry into an empty string, so
            // no branch matches instead of the code throwing.
            type = this.ViewState["type"]+"";
            if (type == "sel")
            {
                lbltext.Text = "查看用户详细资料";
                dataBind();
            }
            else if (type == "edit")
            {
                lbltext.Text = "编辑用户详细资料";
                UserID = Convert.ToInt32(this.ViewState["UserID"].ToString());
                dataBind();
            }
            else if (type == "deluser")
            {
                DelUser();
            }
            DropUserBind();
        }
    }
    private void dataBind()
    {
        // The user ID is parsed again from the query string, so a missing or non-numeric value
        // throws here.
        Int32 UserID = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        muser = user.GetSelect(UserID);
        lblName.Text = muser.UserName.ToString();
        DropUser.SelectedValue = muser.UserRoleID.ToString();
        DropState.SelectedValue = muser.UserAccountStatus.ToString();
        UserTitle.Text = muser.UserTitle.ToString();
        DropDengji.SelectedValue = muser.Reputation.ToString();
        UserActivityDay.Text = muser.UserActivityDay.ToString();
        UserMoney.Text = muser.UserMoney.ToString();
        TextBox2.Text = muser.UserMate.ToString();
        txtjingyan.Text = muser.Experience.ToString();
        txtimage.Text = muser.UserFaceUrl.ToString();
        lblbeginTime.Text = muser.UserRegisterTime.ToString();
        lblBeginIP.Text = muser.UserRegisterIP.ToString();
        lblhuoTime.Text = muser.UserActivityTime.ToString();
        lblhuoIP.Text = muser.UserActivityIP.ToString();
        txtdengji.Text = muser.UserRank.ToString();
        txtUserName.Text = muser.RealName.ToString();
        DropSex.SelectedValue = muser.UserSex.ToString();
        birthday.Text = muser.Birthday.ToString();
        Address.Text = muser.Address.ToString();
        Occupation.Text = muser.Occupation.ToString();
        Interests.Text = muser.Interests.ToString();
        UserEmail.Text = muser.UserEmail.ToString();
        txtzhuye.Text = muser.WebAddress.ToString();
        txtblog.Text = muser.WebLog.ToString();
        txtxiangce.Text = muser.WebGallery.ToString();
        QQ.Text = muser.QQ.ToString();
        ICQ.Text = muser.ICQ.ToString();
        AIM.Text = muser.AIM.ToString();
        MSN.Text = muser.MSN.ToString();
        Yahoo.Text = muser.Yahoo.ToString();
        Skype.Text = muser.Skype.ToString();
        TextBox3.Text = muser.UserSign.ToString();
        TextBox4.Text = muser.UserBio.ToString();
        TextBox5.Text = muser.UserNote.ToString();
    }
    private void DropUserBind()
    {
        EvreTix.BLL.B_BBS_Roles bRoles = new EvreTix.BLL.B_BBS_Roles();
        DropUser.DataSource = bRoles.Select_All();
        DropUser.DataTextField = "Name";
        DropUser.DataValueField = "RoleID";
        DropUser.DataBind();
        // The placeholder is inserted after DataBind, which replaces the list items, so it stays
        // as the first entry with value -1.
        ListItem item = new ListItem();
        item.Text = "--请选择--";
        item.Value = "-1";
        DropUser.Items.Insert(0, item);
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Without a type in ViewState, ToString throws. Any type other than edit or sel makes this
        // button do nothing.
        type = this.ViewState["type"].ToString();
        if (type == "edit")
        {
            EditBind();
        }
        if (type == "sel")
        {
            Response.Redirect("AdminUser.aspx");
        }
    }
    private void EditBind()
    {
        Int32 UserID = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        // Loading the stored user first keeps any model fields the form does not set at their
        // saved values.
        muser = user.GetSelect(UserID);
        // Numbers and dates are parsed with Convert, so an empty or malformed entry throws a
        // FormatException and no update is sent. The register and activity times and IPs are read
        // back from their labels.
        muser.UserRoleID = Convert.ToInt32(DropUser.SelectedValue);
        muser.UserAccountStatus = Convert.ToInt32(DropState.SelectedValue);
        muser.UserTitle = UserTitle.Text;
        muser.Reputation = Convert.ToInt32(DropDengji.SelectedValue);
        muser.UserActivityDay = Convert.ToInt32(UserActivityDay.Text);
        muser.UserMoney = Convert.ToInt32(UserMoney.Text);
        muser.UserMate = TextBox2.Text;
        muser.Experience = Convert.ToInt32(txtjingyan.Text);
        muser.UserFaceUrl = txtimage.Text;
        muser.UserRegisterTime = Convert.ToDateTime(lblbeginTime.Text);
        muser.UserRegisterIP = lblBeginIP.Text;
        muser.UserActivityTime = Convert.ToDateTime(lblhuoTime.Text);
        muser.UserActivityIP = lblhuoIP.Text;
        muser.UserRank = txtdengji.Text;
        muser.RealName = txtUserName.Text;
        muser.UserSex = Convert.ToInt32(DropSex.SelectedValue);
        muser.Birthday = Convert.ToDateTime(birthday.Text);
        muser.Address = Address.Text;
        muser.Occupation = Occupation.Text;
        muser.Interests = Interests.Text;
        muser.UserEmail = UserEmail.Text;
        muser.WebAddress = txtzhuye.Text;
        muser.WebLog = txtblog.Text;
        muser.WebGallery = txtxiangce.Text;
        muser.QQ = QQ.Text;
        muser.ICQ = ICQ.Text;
        muser.AIM = AIM.Text;
        muser.MSN = MSN.Text;
        muser.Yahoo = Yahoo.Text;
        muser.Skype = Skype.Text;
        muser.UserSign = TextBox3.Text;
        muser.UserBio = TextBox4.Text;
        muser.UserNote = TextBox5.Text;
        // UserID is set from the query value so the update targets the user loaded above.
        muser.UserID = UserID;
        bool ss = user.GetUpdates(muser);
        if (ss)
        {
            this.Page.RegisterStartupScript("aa", "<script>alert('修改成功！');location.href='AdminUser.aspx';</script>");
        }
        else
        {
            this.Page.RegisterStartupScript("aa", "<script>alert('修改失败！');location.href='AdminUser.aspx';</script>");
        }

    }
    private void DelUser()
    {
        Int32 UserID = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        // DeleteByGroupID is given the user ID, and its result only chooses between the success
        // and failure alerts.
        bool ss = user.DeleteByGroupID(UserID);
        if (ss)
        {
            this.Page.RegisterStartupScript("a", "<script>alert('删除成功!');location.href='AdminUser.aspx';</script>");
        }
        else
        {
            this.Page.RegisterStartupScript("a", "<script>alert('删除失败!');location.href='AdminUser.aspx';</script>");
        }
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        Int32 userid = Convert.ToInt32(Request.QueryString["UserID"].ToString());
        // The ID is parsed to an integer before it is appended, so only a numeric value reaches
        // the password page.
        Response.Redirect("UpdatePWd.aspx?UserID=" + userid);
    }
}
