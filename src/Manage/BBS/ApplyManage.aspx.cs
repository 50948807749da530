/*
 * Lists the forums of one group, chosen by the GroupID query value, in the Egv grid and turns its
 * row commands into redirects or deletes. Page_Load runs the access and login checks on every
 * request but binds only on the first one, so postbacks rely on the grid's view state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_BBS_ApplyManage : System.Web.UI.Page
{
    EvreTix.BLL.B_BBS_Forums forums = new EvreTix.BLL.B_BBS_Forums();
    EvreTix.Model.M_BBS_Forums mformus = new EvreTix.Model.M_BBS_Forums();
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
        badmin.CheckIsLogin();

        if (!this.Page.IsPostBack)
        {
            dataBind();
        }
    }
    private void dataBind()
    {
        // GroupID must be in the query string; without it the ToString call throws before any
        // conversion.
        int gid = Convert.ToInt32(Request.QueryString["GroupID"].ToString());
        DataTable dt = forums.GetSelectByGroupID(gid);
        Egv.DataSource = dt;
        Egv.DataBind();
    }
    protected void Egv_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int num = Convert.ToInt32(e.CommandArgument.ToString());
        if (e.CommandName == "edit")
        {
            Response.Redirect("ForumAdd.aspx?meun=edit&ForumsID=" + num);
        }
        else if (e.CommandName == "sel")
        {
            Response.Redirect("ForumAdd.aspx?meun=sel&ForumsID=" + num);
        }
        else if (e.CommandName == "del")
        {
            // A delete sends the browser to ForumManage.aspx whatever the outcome, not back to
            // this group's list.
            bool result = forums.DeleteByGroupID(num);
            if (result)
            {
                this.Page.RegisterStartupScript("a", "<script>alert('删除成功！');location.href='ForumManage.aspx';</script>");
            }
            else
            {
                this.Page.RegisterStartupScript("aa", "<script>alert('删除失败！');location.href='ForumManage.aspx';</script>");
            }
        }
    }
}
