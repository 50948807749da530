public partial class manage_BBS_AdvancedSettings
{
    protected global::System.Web.UI.WebControls.TextBox TxtUserAgreement;
}
