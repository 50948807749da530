/*
 * Lists forum groups ten per page in a repeater with hand-built first, previous, next and last
 * links, and handles per-row edit, manage and delete commands. dataBind fetches every group and
 * passes the table to the DataBind overload, which picks the page, binds it and sets the
 * navigation controls. Edit and manage redirect with the group ID. Delete runs here and answers
 * with an alert that reloads this page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_BBS_ManageGroups : System.Web.UI.Page
{
 EvreTix.BLL.B_BBS_Groups bbsg = new EvreTix.BLL.B_BBS_Groups();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            dataBind();
        }
    }
    private void dataBind()
    {
        DataTable dt = bbsg.Select_All();
        DataBind(dt);

        if (dt != null)
        {
            dt.Dispose();
        }
    }
    private void DataBind(DataTable dt)
    {
        // A posted page dropdown value takes priority over the CurrentPage query value. A missing
        // value converts to 0 and, like any value below 1, is raised to 1.
        int CurrentPage;
        if(Request.Form["DropDownList1"]!=null)
        {
        CurrentPage=  Convert.ToInt32(Request.Form["DropDownList1"]);
        }else{
        CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        PagedDataSource objPage = new PagedDataSource();
        objPage.DataSource = dt.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize = 10;
        objPage.CurrentPageIndex = CurrentPage - 1;
        Repeater1.DataSource = objPage;
        Repeater1.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        // Example: 23 groups give 3 pages. On page 3 the next link points to 3 and is disabled,
        // and the previous link points to 2.
        int intPageIndex = objPage.PageCount;
        int intPrevious = CurrentPage - 1;
        int intNext = CurrentPage + 1;
        int intEnd = intPageIndex;
        if (intPageIndex <= CurrentPage)
        {
            intNext = intPageIndex;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // On page 1 the previous link points to 0, which the clamp above turns back into page 1.
        if (intPrevious <= 0)
        {
            intPrevious = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The first-page link relies on the same clamp for 0. The differently cased query key
        // still matches because query lookups ignore case.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + intPrevious + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + intNext + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + intEnd + ">尾页</a>";
        Nowpage.Text = CurrentPage.ToString();
        PageSize.Text = intPageIndex.ToString();
        pagess.Text = objPage.PageSize.ToString();
        // Page numbers are added to the dropdown only on the first request, so postbacks do not
        // append a second set.
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= intPageIndex; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // Every row command carries the group ID as its argument, and it is parsed before the
        // command name is checked.
        Int32 GroupID = Convert.ToInt32(e.CommandArgument.ToString());
        if (e.CommandName == "edit")
        {
      
            Response.Redirect("AddGroup.aspx?menu=edit&GroupID="+GroupID);
        }else if (e.CommandName == "manage")
        {
            Response.Redirect("ApplyManage.aspx?GroupID=" + GroupID);
        }
        else if (e.CommandName == "del")
         {
             bool ss = bbsg.DeleteByGroupID(GroupID);
            if (ss)
            {
                Response.Write("<script language=javascript>alert('删除成功!');location.href='ManageGroups.aspx';</script>");
               
            }
            else
            {
                Response.Write("<script language=javascript>alert('删除失败!');location.href='ManageGroups.aspx';</script>");
              
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("AddGroup.aspx?menu=add");
    }
}
