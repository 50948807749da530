/*
 * Adds or edits a forum advertisement. On first load it fills the type, style and range lists, and
 * when AdsID is in the query string it loads that ad from B_BBS_CustomAds into the form.
 * Submitting copies the form back into the shared mbc model and saves it through bbc. Empty start
 * and end times are written as DateTime.MinValue and DateTime.MaxValue, and Page_Load turns those
 * values back into empty boxes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_BBS_AdvContent : System.Web.UI.Page
{
    EvreTix.Model.M_BBS_AdvType mbat = new M_BBS_AdvType();
    EvreTix.BLL.B_BBS_AdvType bat = new B_BBS_AdvType();
    EvreTix.BLL.B_BBS_AdvRange bar = new B_BBS_AdvRange();
    EvreTix.Model.M_BBS_AdvRange mar = new M_BBS_AdvRange();
    EvreTix.Model.M_BBS_AdvStyle mbas = new M_BBS_AdvStyle();
    EvreTix.BLL.B_BBS_AdvStyle bbas = new B_BBS_AdvStyle();
    EvreTix.Model.M_BBS_CustomAds mbc = new M_BBS_CustomAds();
    EvreTix.BLL.B_BBS_CustomAds bbc = new B_BBS_CustomAds();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // The lists are bound before the ad is loaded because setting SelectedValue needs the
            // matching items to exist already.
            DataTable dt = bat.Select_All();          
            TypeBind(dt);
            DataTable dt1 = bar.Select_All();
            AdvRangeBind(dt1);
            DataTable dt2 = bbas.Select_All();
            StyleBind(dt2);
            if (Request.QueryString["AdsID"] != null)
            {
                mbc = bbc.GetByID(EvreTix.Common.DataConverter.CLng(Request.QueryString["AdsID"]));
                TextBox1.Text = mbc.Title;
                DDListType.SelectedValue = mbc.TypeID.ToString();
                DDListStyle.SelectedValue = mbc.StyleID.ToString();
                foreach (ListItem li in LBxRange.Items)
                {
                    // RunningRangeIDs is a comma-separated ID list; for "2,5", only the range
                    // items with values 2 and 5 end up selected.
                    li.Selected = Array.IndexOf(mbc.RunningRangeIDs.Split(','), li.Value) >= 0;
                }
                // A stored DateTime.MinValue is shown as an empty box, and BtnCommit_Click writes
                // MinValue back when that box is left empty.
                TextBox5.Text = mbc.BeginTime == DateTime.MinValue ? "" : mbc.BeginTime.ToString("yyyy-MM-dd HH:mm:ss");
                // Only the year is compared, so any end time in the final year of
                // DateTime.MaxValue shows as empty, matching the MaxValue that BtnCommit_Click
                // stores for an empty box.
                TextBox6.Text = mbc.EndTime.Year == DateTime.MaxValue.Year ? "" : mbc.EndTime.ToString("yyyy-MM-dd HH:mm:ss");
                TextBox2.Text = mbc.HtmlString;
                RadioButtonList1.SelectedValue = mbc.Location.ToString();
            }
        }
    }
    /// <summary>
    /// 广告类别绑定
    /// </summary>
    /// <param name="dt"></param>
    private void TypeBind(DataTable dt)
    {
        this.DDListType.DataSource = dt;

        this.DDListType.DataTextField = "AdvTypeName";
        this.DDListType.DataValueField = "AdvTypeID";
        this.DDListType.DataBind();
    }

    /// <summary>
    /// 广告风格绑定
    /// </summary>
    /// <param name="t"></param>
    private void StyleBind(DataTable t)
    {
        this.DDListStyle.DataSource = t;
        this.DDListStyle.DataTextField = "AdvStyleName";
        this.DDListStyle.DataValueField = "AdvStyleID";
        this.DDListStyle.DataBind();
    }

    /// <summary>
    /// 广告运行范围绑定
    /// </summary>
    /// <param name="tt"></param>
    private void AdvRangeBind(DataTable tt)
    {
        this.LBxRange.DataSource = tt;
        this.LBxRange.DataTextField = "AdvRangeName";
        this.LBxRange.DataValueField = "AdvRangeID";
        this.LBxRange.DataBind();
    }

    /// <summary>
    /// 广告类别描述选择时文本改的变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DDListType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected type ID is read from the posted form value and looked up so that its
        // introduction text appears in LblIntro.
        int i = Convert.ToInt32(Request.Form["DDListType"]);
        mbat = bat.GetByID(i);
        LblIntro.Text = mbat.AdvTypeIntro;
    }
    /// <summary>
    /// 添加提交按扭
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void BtnCommit_Click(object sender, EventArgs e)
    {
        string range="";
        // Builds the same comma-separated form that Page_Load splits; selecting the items with
        // values 1 and 3 gives "1,3", and selecting none gives an empty string.
        foreach (ListItem li in LBxRange.Items)
        {
            if (li.Selected)
            {
                if(range!=""){
                    range+=",";
                }
                range += li.Value;
            }
        }
        // New and edited ads are both saved with display order 1 and marked as in use.
        mbc.DisplayOrder = 1;
        mbc.IsUse = 1;
        mbc.TypeID = EvreTix.Common.DataConverter.CLng(DDListType.SelectedValue);
        mbc.Title = TextBox1.Text.Trim();
        mbc.StyleID = EvreTix.Common.DataConverter.CLng(DDListStyle.SelectedValue);
        if (!string.IsNullOrEmpty(TextBox5.Text))
        {
            mbc.BeginTime = EvreTix.Common.DataConverter.CDate(TextBox5.Text);
        }
        else
        {
            mbc.BeginTime = DateTime.MinValue;
        }
        if (!string.IsNullOrEmpty(TextBox6.Text))
        {
            mbc.EndTime = EvreTix.Common.DataConverter.CDate(TextBox6.Text);
        }
        else
        {
            mbc.EndTime = DateTime.MaxValue;
        }
        mbc.RunningRangeIDs = range;
        mbc.HtmlString = TextBox2.Text.Trim();
        mbc.Location = EvreTix.Common.DataConverter.CLng(RadioButtonList1.SelectedValue);
        // An AdsID in the query string means an existing ad is being edited, so its ID is set on
        // the model before the update call.
        if (Request.QueryString["AdsID"] != null)
        {
            mbc.AdsID = EvreTix.Common.DataConverter.CLng(Request.QueryString["AdsID"]);
            bbc.GetUpdate(mbc);
            EvreTix.Common.function.JsAlert("修改成功！", "Advmanage.aspx");
        }
        bbc.GetInsert(mbc);
        EvreTix.Common.function.JsAlert("添加成功！", "Advmanage.aspx");
    }
}
