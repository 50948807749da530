/*
 * Manages the board's friend links in an editable, paged GridView1. Bind is the one place that
 * binds the grid and rebuilds the pager. It takes the page number from the posted DropDownList1 or
 * the CurrentPage query value, and the page size from txtPage. Handlers that change data reload
 * the table with Select_All and call Bind again. Each row carries its LinkID in hidField, which
 * commit_Click uses to choose between update and insert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.BLL;

public partial class manage_BBS_LinkFriend : System.Web.UI.Page
{
    /// <summary>
    /// One model instance is reused for every row in commit_Click; each row sets Name, URL, Logo,
    /// Intro and SortOrder on it before the call.
    /// </summary>
    EvreTix.Model.M_BBS_Links mblk = new EvreTix.Model.M_BBS_Links();
    EvreTix.BLL.B_BBS_Links bblk = new EvreTix.BLL.B_BBS_Links();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
        badmin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            DataTable dt = bblk.Select_All();
            Bind(dt);
            if (dt != null)
            {
                dt.Dispose();
            }
        }
    }
    protected void Bind(DataTable dt)
    {
        int currentpage, currentpageIndex;
        // A posted page-number drop-down wins over the query string. Query keys are
        // case-insensitive, so the pager links' Currentpage is read here as CurrentPage.
        if (Request.Form["DropDownList1"] != null)
        {
            currentpageIndex = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currentpageIndex = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        currentpage = currentpageIndex;
        // A page number of zero, a negative one or a missing one falls back to page 1, which is
        // why the first-page link can send Currentpage=0.
        if (currentpage <= 0)
        {
            currentpage = 1;
        }
        GridView1.DataSource = dt;
        // btnDeleteAll_Click reads the data keys set here to find each checked row's LinkID.
        GridView1.DataKeyNames = new string[] { "LinkID" };
        GridView1.DataBind();
        GridView1.DataSource = dt;
        if (EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
        {
            GridView1.PageSize = EvreTix.Common.DataConverter.CLng(Request.QueryString["txtPage"]);

        }
        // The posted page size is checked after the query one, so it overrides it. A value that is
        // not above zero leaves the grid's current PageSize in place.
        if (EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]) > 0)
        {
            GridView1.PageSize = EvreTix.Common.DataConverter.CLng(Request.Form["txtPage"]);

        }
        // PageIndex is zero-based while currentpage is one-based. The value is read back after
        // binding so the links below use the index the grid holds.
        GridView1.PageIndex = currentpage - 1;
        GridView1.DataBind();
        currentpage = GridView1.PageIndex + 1;
        Allnum.Text = dt.Rows.Count.ToString();
        int TotalPageCount; // Number of pages
        int PreviousPage; // The last page viewed
        int NextPage; // The next page to be viewed
        int EndPage; // The last page (number of pages)
        int i;
        TotalPageCount = GridView1.PageCount;
        PreviousPage = currentpage - 1;
        NextPage = currentpage + 1;
        EndPage = TotalPageCount;
        // Example: 25 rows at page size 10 give 3 pages. On page 3, NextPage stays 3 and Downpage
        // is disabled. PreviousPage is 2, so Nextpage, which holds the previous-page link, stays
        // enabled.
        if (TotalPageCount <= currentpage)
        {
            NextPage = TotalPageCount;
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
        Toppage.Text = "<a href=?txtPage=" + txtPage.Text + "&Currentpage=0>首页</a>";
        if (Nextpage.Enabled == true)
        {
            Nextpage.Text = "<a href=?txtPage=" + txtPage.Text + "&Currentpage=" + PreviousPage + ">上一页</a>";
        }
        else
        {
            Nextpage.Text = "上一页";
        }
        if (Downpage.Enabled == true && TotalPageCount > 1)
        {
            Downpage.Text = "<a href=?txtPage=" + txtPage.Text + "&Currentpage=" + NextPage + ">下一页</a>";

        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href=?txtPage=" + txtPage.Text + "&Currentpage=" + EndPage + ">尾页</a>";
        Nowpage.Text = GridView1.PageIndex.ToString();
        // Nowpage ends with the one-based page number, which is the text of that page's item in
        // the drop-down filled below.
        Nowpage.Text = (currentpage <= 0 ? (currentpage + 1).ToString() : currentpage.ToString());
        PageSize.Text = TotalPageCount.ToString();
        txtPage.Text = GridView1.PageSize.ToString();

        // The items are rebuilt on each bind, from "1" to the page count, so the list follows
        // changes in page size or row count.
        DropDownList1.Items.Clear();

        for (i = 1; i <= TotalPageCount; i++)
        {
            DropDownList1.Items.Add(i.ToString());
        }
        DropDownList1.SelectedValue = Nowpage.Text;
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        for (int i = -1; i < GridView1.Rows.Count; i++)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", "c=this.className=\'tdbgmouseover\'");
                e.Row.Attributes.Add("onmouseout", "this.className='tdbg'");
            }
        }
        // Only data rows get the mouse-over and mouse-out class swap; header and footer rows are
        // left alone.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "this.className='tdbgmouseover'");
            e.Row.Attributes.Add("onmouseout", "this.className='tdbg'");
        }
    }
    protected void btnDeleteAll_Click(object sender, EventArgs e)
    {
        int i;
        CheckBox chkSel;
        int LinkID;
        for (i = 0; i <= GridView1.Rows.Count - 1; i++)
        {
            chkSel = (CheckBox)GridView1.Rows[i].FindControl("chkSel");
            if (chkSel.Checked)
            {
                LinkID = Convert.ToInt32(GridView1.DataKeys[i].Value.ToString());
                //删除方法
                bblk.DeleteByGroupID(LinkID);
            }
        }

        Response.Write("<script>alert('删除完毕！')</script>");
        // The table is reloaded after deleting so the grid and pager show only the remaining
        // links.
        DataTable dt = bblk.Select_All();
        Bind(dt);
        if (dt != null)
        {
            dt.Dispose();
        }
    }
    protected void commit_Click(object sender, EventArgs e)
    {
        //update
        foreach (GridViewRow row in GridView1.Rows)
        {
            mblk.Name = ((TextBox)row.FindControl("TextBox1")).Text.Trim();
            mblk.URL = ((TextBox)row.FindControl("TextBox2")).Text.Trim();
            mblk.Logo = ((TextBox)row.FindControl("TextBox4")).Text.Trim();
            mblk.Intro = ((TextBox)row.FindControl("TextBox3")).Text.Trim();
            // A non-empty hidField marks an existing link, which is updated under that LinkID. A
            // row with no hidField value but with a sort order is inserted as new. A row with
            // neither is skipped.
            if (((HiddenField)row.FindControl("hidField")).Value != null && ((HiddenField)row.FindControl("hidField")).Value != "")
            {
                mblk.SortOrder = EvreTix.Common.DataConverter.CLng(((TextBox)row.FindControl("TextBox5")).Text.Trim());
                mblk.LinkID = Convert.ToInt32(((HiddenField)row.FindControl("hidField")).Value.Trim());
                bblk.GetUpdate(mblk);
            }
            else if (((TextBox)row.FindControl("TextBox5")).Text.Trim() != null && ((TextBox)row.FindControl("TextBox5")).Text.Trim() != "")
            {
                mblk.SortOrder = Convert.ToInt32(((TextBox)row.FindControl("TextBox5")).Text.Trim());
                bblk.GetInsert(mblk);
            }
            else
            {
                continue;
            }
        }
        Response.Write("<script>alert('全部更新成功！')</script>");
        DataTable dt = bblk.Select_All();
        Bind(dt);
        if (dt != null)
        {
            dt.Dispose();
        }
    }
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        DataTable dt = bblk.Select_All();
        Bind(dt);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataTable dt = bblk.Select_All();
        Bind(dt);
        if (dt != null)
        {
            dt.Dispose();
        }
    }
    protected DataTable GetDataFromGrid()
    {
        // The rows below are filled by position, so the column order SortOrder, Name, URL, Intro,
        // Logo, LinkID must stay in step with the indexes.
        DataTable dt = new DataTable("Table1");
        dt.Columns.Add("SortOrder");
        dt.Columns.Add("Name");
        dt.Columns.Add("URL");
        dt.Columns.Add("Intro");
        dt.Columns.Add("Logo");
        dt.Columns.Add("LinkID");
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            GridViewRow gr = GridView1.Rows[i];
            DataRow drow = dt.NewRow();
            drow[0] = ((TextBox)gr.FindControl("TextBox5")).Text;
            drow[1] = ((TextBox)gr.FindControl("TextBox1")).Text;
            drow[2] = ((TextBox)gr.FindControl("TextBox2")).Text;
            drow[3] = ((TextBox)gr.FindControl("TextBox3")).Text;
            drow[4] = ((TextBox)gr.FindControl("TextBox4")).Text;
            drow[5] = ((HiddenField)gr.FindControl("hidField")).Value.Trim();
            dt.Rows.Add(drow);
        }
        // AcceptChanges marks the copied rows unchanged; this table only feeds the grid again.
        dt.AcceptChanges();
        return dt;
    }
    protected void BtnAdd_Click(object sender, EventArgs e)
    {
        // The grid's current text is captured first so that edits not yet committed survive the
        // rebind, and then an empty row with no LinkID value is appended. This bind bypasses Bind,
        // so the pager is not rebuilt.
        DataTable dt = GetDataFromGrid();
        DataRow drow = dt.NewRow();
        dt.Rows.Add(drow);
        GridView1.DataSource = dt;
        GridView1.DataBind();
        if (dt != null)
        {
            dt.Dispose();
        }
    }
    public bool GetIsUse(string LinkID)
    {
        // Only an empty string gives false; null and any other text give true.
        if (LinkID == "")
        {
            return false;
        }
        return true;
    }
}
