public partial class manage_BBS_RolePermissions
{
    protected global::System.Web.UI.WebControls.GridView gv;
}
