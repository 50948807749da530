/*
 * Shows and saves the forum upload and watermark settings. On first load each control is filled
 * from SiteConfig.BbsUploadSetting. The save button copies every control back into the object
 * returned by SiteConfig.ConfigInfo() and writes it with SiteConfig.Update. Success, a missing
 * file or a permission error is then reported through function.WriteErrMsg with a return page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.Common;
using System.IO;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Components;
using System.Data.SqlClient;

public partial class manage_BBS_UploadSetting : System.Web.UI.Page
{
    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // The multi-login check runs only on first load, while the login check above runs on
            // every request, postbacks included.
            badmin.CheckMulitLogin();
            this.ChooseUpload.SelectedValue = SiteConfig.BbsUploadSetting.ChooseUpload;
            this.AnnexSaveMode.SelectedValue = SiteConfig.BbsUploadSetting.AnnexSaveMode;
            this.TxtHeadFileSize.Text =SiteConfig.BbsUploadSetting.HeadFileSize.ToString();
            this.TetSizeSingle.Text =SiteConfig.BbsUploadSetting.SizeSingle.ToString();
            this.TetSetMaxUpload.Text = SiteConfig.BbsUploadSetting.SetMaxUpload.ToString();
            this.TetUploadiAttachmentTypes.Text = SiteConfig.BbsUploadSetting.UploadiAttachmentTypes;
            this.WatermarkImageComponents.SelectedValue =SiteConfig.BbsUploadSetting.WatermarkImageComponents;
            this.WatermarkEffect.SelectedValue =SiteConfig.BbsUploadSetting.WatermarkEffect;
            this.WatermarkLevelPosition.SelectedValue =SiteConfig.BbsUploadSetting.WatermarkLevelPosition;
            this.WatermarkVerticalPosition.SelectedValue =SiteConfig.BbsUploadSetting.WatermarkVerticalPosition;
            this.TxtWatermarkText.Text =SiteConfig.BbsUploadSetting.WatermarkText;
            this.TetWatermarkTextSize.Text =SiteConfig.BbsUploadSetting.WatermarkTextSize.ToString();
            this.Titlecolor.Text =SiteConfig.BbsUploadSetting.Titlecolor;
            this.WatermarkTextBold.SelectedValue =SiteConfig.BbsUploadSetting.WatermarkTextBold;
            this.TxtWatermarkImagePath.Text = SiteConfig.BbsUploadSetting.WatermarkImagePath;
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        SiteConfigInfo conf = SiteConfig.ConfigInfo();
        conf.BbsUploadSetting.ChooseUpload = this.ChooseUpload.SelectedValue;
        conf.BbsUploadSetting.AnnexSaveMode = this.AnnexSaveMode.SelectedValue;
        // These four size and count fields must hold integers; int.Parse throws FormatException
        // for empty or non-numeric text, and only the Update call below is inside the try.
        conf.BbsUploadSetting.HeadFileSize = int.Parse(this.TxtHeadFileSize.Text);
        conf.BbsUploadSetting.SizeSingle = int.Parse(this.TetSizeSingle.Text);
        conf.BbsUploadSetting.SetMaxUpload = int.Parse(this.TetSetMaxUpload.Text);
        conf.BbsUploadSetting.UploadiAttachmentTypes = this.TetUploadiAttachmentTypes.Text;
        conf.BbsUploadSetting.WatermarkImageComponents = this.WatermarkImageComponents.SelectedValue;
        conf.BbsUploadSetting.WatermarkEffect = this.WatermarkEffect.SelectedValue;
        conf.BbsUploadSetting.WatermarkLevelPosition = this.WatermarkLevelPosition.SelectedValue;
        conf.BbsUploadSetting.WatermarkVerticalPosition = this.WatermarkVerticalPosition.SelectedValue;
        conf.BbsUploadSetting.WatermarkText = this.TxtWatermarkText.Text;
        conf.BbsUploadSetting.WatermarkTextSize = int.Parse(this.TetWatermarkTextSize.Text);
        conf.BbsUploadSetting.Titlecolor = this.Titlecolor.Text;
        conf.BbsUploadSetting.WatermarkTextBold = this.WatermarkTextBold.SelectedValue;
        conf.BbsUploadSetting.WatermarkImagePath = this.TxtWatermarkImagePath.Text;

        SiteConfig site = new SiteConfig();
        try
        {
            // The success message is written only after Update returns, so a failed save reaches
            // one of the catch blocks instead.
            site.Update(conf);
            function.WriteErrMsg("<li>上传设置保存成功！</li>", "../BBS/UploadSetting.aspx");
        }
        catch (FileNotFoundException)
        {
            // A missing configuration file sends the user to SiteInfo.aspx rather than back to
            // this page.
            function.WriteErrMsg("<li>文件未找到！</li>", "SiteInfo.aspx");
        }
        catch (UnauthorizedAccessException)
        {
            // Raised when the server process cannot write the configuration file or its folder,
            // which is what this message asks the user to check.
            function.WriteErrMsg("<li>检查您的服务器是否给配置文件或文件夹配置了写入权限。</li>", "../BBS/UploadSetting.aspx");
        }
    }
}
