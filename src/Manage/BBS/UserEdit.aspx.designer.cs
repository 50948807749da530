public partial class manage_BBS_UserEdit
{
    protected global::System.Web.UI.WebControls.Label lbltext;
    protected global::System.Web.UI.WebControls.Label lblName;
    protected global::System.Web.UI.WebControls.DropDownList DropUser;
    protected global::System.Web.UI.WebControls.DropDownList DropState;
    protected global::System.Web.UI.WebControls.TextBox UserTitle;
    protected global::System.Web.UI.WebControls.DropDownList DropDengji;
    protected global::System.Web.UI.WebControls.TextBox UserActivityDay;
    protected global::System.Web.UI.WebControls.TextBox UserMoney;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::System.Web.UI.WebControls.TextBox txtjingyan;
    protected global::System.Web.UI.WebControls.TextBox txtimage;
    protected global::System.Web.UI.WebControls.Label lblbeginTime;
    protected global::System.Web.UI.WebControls.Label lblBeginIP;
    protected global::System.Web.UI.WebControls.Label lblhuoTime;
    protected global::System.Web.UI.WebControls.Label lblhuoIP;
    protected global::System.Web.UI.WebControls.TextBox txtdengji;
    protected global::System.Web.UI.WebControls.TextBox txtUserName;
    protected global::System.Web.UI.WebControls.DropDownList DropSex;
    protected global::System.Web.UI.WebControls.TextBox birthday;
    protected global::System.Web.UI.WebControls.TextBox Address;
    protected global::System.Web.UI.WebControls.TextBox Occupation;
    protected global::System.Web.UI.WebControls.TextBox Interests;
    protected global::System.Web.UI.WebControls.TextBox UserEmail;
    protected global::System.Web.UI.WebControls.TextBox txtzhuye;
    protected global::System.Web.UI.WebControls.TextBox txtblog;
    protected global::System.Web.UI.WebControls.TextBox txtxiangce;
    protected global::System.Web.UI.WebControls.TextBox QQ;
    protected global::System.Web.UI.WebControls.TextBox ICQ;
    protected global::System.Web.UI.WebControls.TextBox AIM;
    protected global::System.Web.UI.WebControls.TextBox MSN;
    protected global::System.Web.UI.WebControls.TextBox Yahoo;
    protected global::System.Web.UI.WebControls.TextBox Skype;
    protected global::System.Web.UI.WebControls.TextBox TextBox3;
    protected global::System.Web.UI.WebControls.TextBox TextBox4;
    protected global::System.Web.UI.WebControls.TextBox TextBox5;
}
