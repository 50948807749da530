public partial class manage_BBS_ForumManage
{
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.GridView Egv;
}
