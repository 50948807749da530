public partial class manage_BBS_UserRankAdd
{
    protected global::System.Web.UI.WebControls.Label lblText;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox PostingCountMin;
    protected global::System.Web.UI.WebControls.TextBox RankName;
}
