public partial class manage_BBS_ForumSettings
{
    protected global::System.Web.UI.WebControls.RadioButtonList EnableRSS;
    protected global::System.Web.UI.WebControls.RadioButtonList OpeningTheme;
    protected global::System.Web.UI.WebControls.RadioButtonList AllowTags;
    protected global::System.Web.UI.WebControls.RadioButtonList MouseContent;
    protected global::System.Web.UI.WebControls.DropDownList DefaultMode;
    protected global::System.Web.UI.WebControls.TextBox TxtDefaultThemeRSS;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
    protected global::System.Web.UI.WebControls.TextBox TxtThemePage;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected global::System.Web.UI.WebControls.TextBox TxtPostPage;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    protected global::System.Web.UI.WebControls.TextBox TxtMinOption;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
    protected global::System.Web.UI.WebControls.TextBox TxtMaxOption;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator5;
    protected global::System.Web.UI.WebControls.RadioButtonList DisplayBrowsingUsers;
    protected global::System.Web.UI.WebControls.RadioButtonList DisplayBrowsingTop;
    protected global::System.Web.UI.WebControls.RadioButtonList DisplayModification;
    protected global::System.Web.UI.WebControls.RadioButtonList ForReasons;
    protected global::System.Web.UI.WebControls.TextBox TxtTimeEdit;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator6;
    protected global::System.Web.UI.WebControls.RadioButtonList AllowRepeatPost;
    protected global::System.Web.UI.WebControls.TextBox TxtIntervalTime;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator7;
    protected global::System.Web.UI.WebControls.TextBox TxtTimeRegister;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator8;
    protected global::System.Web.UI.WebControls.TextBox TxtReplyHot;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator9;
    protected global::System.Web.UI.WebControls.TextBox TxtNumberHot;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator10;
    protected global::System.Web.UI.WebControls.TextBox TxtReTieLimit;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator11;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
