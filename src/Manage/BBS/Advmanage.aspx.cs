/*
 * Lists custom forum ads in a paged GridView, with a type filter list, and lets the administrator
 * edit an ad, delete one ad or delete the checked rows. Bind is the single paging routine: each
 * path that changes data, page or page size calls it with a fresh B_BBS_CustomAds.Select_All
 * table. The page index comes from a posted DropDownList1 or the CurrentPage query value. The page
 * size comes from txtPage, which the first, previous, next and last links carry in their query
 * strings so it persists between requests.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_BBS_Advmanage : System.Web.UI.Page
{
    M_BBS_CustomAds mbcads = new M_BBS_CustomAds();
    B_BBS_CustomAds bbcads = new B_BBS_CustomAds();
    M_BBS_AdvType mba = new M_BBS_AdvType();
    B_BBS_AdvType bba = new B_BBS_AdvType();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            DataTable dt = bbcads.Select_All();
            Bind(dt);
            DataTable dt1 = bba.Select_All();
            this.DDLType.DataSource = dt1;
            DDLType.DataTextField = "AdvTypeName";
            DDLType.DataValueField = "AdvTypeID";
            DDLType.DataBind();
            // A -1 entry is inserted first as the prompt item, above the real type IDs.
            ListItem li = new ListItem();
            li.Text = "--请选择广告类型--";
            li.Value = "-1";
            DDLType.Items.Insert(0, li);
        }
    }
    /// <summary>
    /// Binds dt once, applies page size and index, binds again, then fills the navigation labels,
    /// links and page list from the grid's resulting PageCount and PageIndex.
    /// </summary>
    protected void Bind(DataTable dt)
    {
        int CurrentPageInt;
        int lasttxt;
        int NextPage;
        int PreviousPage;
        int lastpage;
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPageInt = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPageInt = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        lasttxt = CurrentPageInt;
        if (lasttxt <= 0)
        {
            lasttxt = 1;
        }
        GridView1.DataSource = dt;
        // DataKeyNames exposes each row's AdsID through GridView1.DataKeys, which BtnPause_Click
        // uses to find the ads to delete.
        GridView1.DataKeyNames = new string[] { "AdsID" };
        GridView1.DataBind();
        // The page size from the query string is applied first, then a posted txtPage value
        // overrides it; values of 0 or less leave the grid's current size.
        if (EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
        {
            GridView1.PageSize = EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]);
        }
        if (EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]) > 0)
        {//post提交取出从text中取出
            GridView1.PageSize = EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]);
        }

        // Page size and index are set after the first bind, so the second bind is the one that
        // displays the requested page.
        GridView1.PageIndex = lasttxt - 1;
        GridView1.DataBind();      //然后重新绑定数据
        // lasttxt is re-read from the grid so the labels and links use the index the grid holds
        // after binding.
        lasttxt = GridView1.PageIndex + 1;
        Allnum.Text = dt.Rows.Count.ToString();

        int alls = GridView1.PageCount;         //总的页数为gridview分出的总页数
        PreviousPage = lasttxt - 1;
        NextPage = lasttxt + 1;
        lastpage = alls;
        // With 25 rows and a page size of 10 there are 3 pages; on page 3, NextPage stays 3 and
        // the next link is rendered as plain text.
        if (alls <= lasttxt)
        {
            NextPage = alls;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (PreviousPage <= 0)
        {
            PreviousPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        txtPage.Text = GridView1.PageSize.ToString();


        Toppage.Text = "<a href=?txtPage=" + txtPage.Text + "&Currentpage=" + "0" + ">首页</a>";
        // Nextpage carries the previous-page link and is rendered as plain text on page 1.
        if (Nextpage.Enabled)
        {
            Nextpage.Text = "<a href=?txtPage=" + this.txtPage.Text + "&Currentpage=" + PreviousPage + ">上一页</a>";
        }
        else
        {
            Nextpage.Text = "上一页";
        }
        if (Downpage.Enabled == true && alls > 1)
        {
            Downpage.Text = "<a href=?txtPage=" + this.txtPage.Text + "&Currentpage=" + NextPage + ">下一页</a>";
        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href=?txtPage=" + this.txtPage.Text + "&Currentpage=" + lastpage + ">尾页</a>";
        Nowpage.Text = GridView1.PageIndex.ToString();
        if (lasttxt <= 0)
        {
            Nowpage.Text = (lasttxt + 1).ToString();
        }
        else
        {
            Nowpage.Text = lasttxt.ToString();
        }
        PageSize.Text = alls.ToString();
        this.txtPage.Text = GridView1.PageSize.ToString();
        // The page list is rebuilt on every bind so it matches the current page count, and then
        // the current page is selected in it.
        this.DropDownList1.Items.Clear();
        for (int i = 1; i <= alls; i++)
        {
            this.DropDownList1.Items.Add(i.ToString());
        }
        this.DropDownList1.SelectedValue = this.Nowpage.Text;
    }
    /// <summary>
    /// 获得广告所在类别
    /// </summary>
    /// <param name="typeid"></param>
    /// <returns></returns>
    protected string GetAdvType(string typeid)
    {
        M_BBS_AdvType mbat = new M_BBS_AdvType();
        B_BBS_AdvType bbt = new B_BBS_AdvType();
        // Turns the bound type ID into its name with one business-layer lookup per call;
        // Convert.ToInt32 throws if typeid is not numeric.
        mbat = bbt.GetByID(Convert.ToInt32(typeid));
        return mbat.AdvTypeName;
    }
    /// <summary>
    /// 获得广告风格
    /// </summary>
    /// <param name="styleid"></param>
    /// <returns></returns>
    protected string GetAdvStyle(string styleid)
    {
        M_BBS_AdvStyle mbas = new M_BBS_AdvStyle();
        B_BBS_AdvStyle bas = new B_BBS_AdvStyle();
        // Same pattern as GetAdvType, resolving a style ID to its style name through
        // B_BBS_AdvStyle.
        mbas = bas.GetSelect(Convert.ToInt32(styleid));
        return mbas.AdvStyleName;
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = -1; i < GridView1.Rows.Count; i++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.className='tdbgmouseover'");
                e.Row.Attributes.Add("onmouseout", "this.className='tdbg'");
            }
        }
        // Data rows swap CSS classes on mouse hover, while header and footer rows are left
        // unchanged.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {//把鼠标滑到GRIDVIEW数据行上时，整行数据改变颜色      
            e.Row.Attributes.Add("onmouseover", "this.className='tdbgmouseover'");  //当鼠标放上去的时候颜色       
            e.Row.Attributes.Add("onmouseout", "this.className='tdbg'");//当鼠标离开的时候颜色 
        }

    }
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        DataTable dt = bbcads.Select_All();
        Bind(dt);
    }
    protected void BtnPause_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb;
            // Each row must contain a chkSel checkbox; the row index i also indexes
            // GridView1.DataKeys to get that row's AdsID.
            cb = (CheckBox)(GridView1.Rows[i].FindControl("chkSel"));
            if (cb.Checked == true)
            {
                int adsID = Convert.ToInt32(GridView1.DataKeys[i].Value.ToString());
                bbcads.DeleteByGroupID(adsID);
            }
        }
        // The grid is rebound from a fresh Select_All after the deletions, so deleted ads drop out
        // of the list.
        Response.Write("<script>alert('删除完毕！')</script>");
        DataTable dt = bbcads.Select_All();
        Bind(dt);
    }
    /// <summary>
    /// 判断是否使用
    /// </summary>
    /// <param name="IsUse"></param>
    /// <returns></returns>
    protected string GetBool(string IsUse)
    {
        // Only the string "1" counts as in use; any other value shows 否.
        if (IsUse == "1")
        {
            return "是";
        }
        return "否";
    }
    protected void cbAll_CheckedChanged(object sender, EventArgs e)
    {
        // Copies the CheckSelectAll state to every row checkbox, covering only the rows on the
        // current page.
        for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            CheckBox cb;
            cb = (CheckBox)(GridView1.Rows[i].FindControl("chkSel"));
            if (CheckSelectAll.Checked == true)
            {
                cb.Checked = true;
            }
            else
            {
                cb.Checked = false;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataTable dt = bbcads.Select_All();
        Bind(dt);
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        // Add, Edit and View all open AdvContent.aspx with the row's AdsID, which puts that page
        // into edit mode.
        if (e.CommandName == "Add")
        {
            Response.Redirect("AdvContent.aspx?AdsID=" + e.CommandArgument);
        }
        if (e.CommandName == "Edit")
        {
            Response.Redirect("AdvContent.aspx?AdsID=" + e.CommandArgument);
        }
        // Del removes the ad and rebinds at once so the grid reflects the deletion.
        if (e.CommandName == "Del")
        {
            bbcads.DeleteByGroupID(Convert.ToInt32(e.CommandArgument));
            DataTable dt = bbcads.Select_All();
            Bind(dt);

        }
        if (e.CommandName == "View")
        {
            Response.Redirect("AdvContent.aspx?AdsID=" + e.CommandArgument);
        }
    }
}
