public partial class manage_BBS_AdvContent
{
    protected global::System.Web.UI.WebControls.DropDownList DDListType;
    protected global::System.Web.UI.WebControls.Label LblIntro;
    protected global::System.Web.UI.WebControls.DropDownList DDListStyle;
    protected global::System.Web.UI.WebControls.ListBox LBxRange;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.TextBox TextBox5;
    protected global::System.Web.UI.WebControls.TextBox TextBox6;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
}
