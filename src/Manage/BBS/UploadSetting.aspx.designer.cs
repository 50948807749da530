public partial class manage_BBS_UploadSetting
{
    protected global::System.Web.UI.WebControls.RadioButtonList ChooseUpload;
    protected global::System.Web.UI.WebControls.RadioButtonList AnnexSaveMode;
    protected global::System.Web.UI.WebControls.TextBox TxtHeadFileSize;
    protected global::System.Web.UI.WebControls.TextBox TetSizeSingle;
    protected global::System.Web.UI.WebControls.TextBox TetSetMaxUpload;
    protected global::System.Web.UI.WebControls.TextBox TetUploadiAttachmentTypes;
    protected global::System.Web.UI.WebControls.RadioButtonList WatermarkImageComponents;
    protected global::System.Web.UI.WebControls.RadioButtonList WatermarkEffect;
    protected global::System.Web.UI.WebControls.RadioButtonList WatermarkLevelPosition;
    protected global::System.Web.UI.WebControls.RadioButtonList WatermarkVerticalPosition;
    protected global::System.Web.UI.WebControls.TextBox TxtWatermarkText;
    protected global::System.Web.UI.WebControls.TextBox TetWatermarkTextSize;
    protected global::System.Web.UI.WebControls.TextBox Titlecolor;
    protected global::System.Web.UI.WebControls.RadioButtonList WatermarkTextBold;
    protected global::System.Web.UI.WebControls.TextBox TxtWatermarkImagePath;
}
