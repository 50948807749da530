public partial class manage_BBS_SearchUser
{
    protected global::System.Web.UI.WebControls.DropDownList droprank;
    protected global::System.Web.UI.WebControls.DropDownList dropbegintime;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.DropDownList droplasttime;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
}
