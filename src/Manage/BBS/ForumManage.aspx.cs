/*
 * Lists forums in the Egv grid, with a drop-down that filters by group. On the first request a
 * menu=delete query first deletes the group given by id, and only then are the grid and drop-down
 * bound, so the list does not show a group that was just removed. Row commands open ForumAdd.aspx
 * to edit or view a forum, or delete it. The search button rebinds the grid to one group or to
 * all.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
public partial class manage_BBS_ForumManage : System.Web.UI.Page
{
    EvreTix.BLL.B_BBS_Groups gll = new EvreTix.BLL.B_BBS_Groups();
    EvreTix.Model.M_BBS_Forums forums = new EvreTix.Model.M_BBS_Forums();
    EvreTix.BLL.B_BBS_Forums bforums = new EvreTix.BLL.B_BBS_Forums();

    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                string menu = Request.QueryString["menu"];
                if (menu == "delete")
                {
                    int gid = EvreTix.Common.DataConverter.CLng(Request.QueryString["id"]);
                    gll.DeleteByGroupID(gid);
                }

            }
            dataBind();
            DropBind();
        }
    }
    private void dataBind()
    {
        DataTable dt = bforums.Select_All();
        Egv.DataSource = dt;
        Egv.DataBind();
        if (dt != null)
        {
            // Binding is finished, so the page does not use this table again.
            dt.Dispose();
        }
    }
    protected void Egv_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int fid = Convert.ToInt32(e.CommandArgument.ToString());
        if (e.CommandName == "edit")
        {
            Response.Redirect("ForumAdd.aspx?menu=edit&ForumID=" + fid);
        }
        else if (e.CommandName == "sel")
        {
            Response.Redirect("ForumAdd.aspx?menu=sel&ForumID=" + fid);
        }
        else if (e.CommandName == "del")
        {
            // The id passed is the forum id from the row. Both outcomes reload ForumManage.aspx,
            // and only one branch runs, so they can share the key "script".
            bool result = bforums.DeleteByGroupID(fid);
            if (result)
            {
                this.Page.RegisterStartupScript("script", "<script>alert('删除成功！');location.href='ForumManage.aspx';</script>");
            }
            else
            {
                this.Page.RegisterStartupScript("script", "<script>alert('删除失败！');location.href='ForumManage.aspx';</script>");
            }
        }
    }
    //绑定方法
    private void DropBind()
    {
        EvreTix.BLL.B_BBS_Groups bgroup = new EvreTix.BLL.B_BBS_Groups();
        DropDownList1.DataSource = bgroup.Select_All();
        DropDownList1.DataTextField = "GroupName";
        DropDownList1.DataValueField = "GroupID";
        DropDownList1.DataBind();
        ListItem li = new ListItem();
        li.Text = "所有论坛组";
        li.Value = "-1";
        // Item 0, with value -1, stands for all groups; btnSeach_Click relies on that value to
        // call Select_All instead of filtering.
        DropDownList1.Items.Insert(0, li);

    }
    //搜索
    protected void btnSeach_Click(object sender, EventArgs e)
    {
        int gid = EvreTix.Common.DataConverter.CLng(DropDownList1.SelectedValue);
        // For example, the first item gives -1 and lists every forum, while a group whose GroupID
        // is 3 lists only the rows from GetSelectByGroupID(3).
        Egv.DataSource = gid == -1 ? bforums.Select_All() : bforums.GetSelectByGroupID(gid);
        Egv.DataBind();
    }
}
