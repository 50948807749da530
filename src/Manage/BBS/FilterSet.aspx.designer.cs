public partial class manage_BBS_FilterSet
{
    protected global::System.Web.UI.WebControls.TextBox TxtProhibitCharacters;
    protected global::System.Web.UI.WebControls.TextBox TxtProhibitIPAddress;
    protected global::System.Web.UI.WebControls.TextBox TxtSensitiveWord;
}
