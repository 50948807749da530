public partial class manage_BBS_ApplyManage
{
    protected global::System.Web.UI.WebControls.GridView Egv;
}
