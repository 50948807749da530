public partial class manage_BBS_Bbshtml
{
    protected global::System.Web.UI.WebControls.TextBox TxtPageTopBody;
    protected global::System.Web.UI.WebControls.TextBox TxtTopRightBanner;
    protected global::System.Web.UI.WebControls.TextBox TxtBottomPage;
}
