/*
 * Lists forum users in a grid for a logged-in administrator and picks which listing to show from
 * the query string. type=seach runs a filtered search, and types=post, activity, register or state
 * bind a pre-sorted table from B_BBS_Users. Any other request shows all users, three per page,
 * through Page_list. The query values are copied into ViewState on every request but read only on
 * first load, so postbacks keep the grid from view state. Grid row commands either redirect to
 * UserEdit.aspx or delete the user and reload the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Model;
using EvreTix.BLL;


public partial class manage_BBS_AdminUser : System.Web.UI.Page
{
    EvreTix.Model.M_BBS_Users user = new EvreTix.Model.M_BBS_Users();
    EvreTix.BLL.B_BBS_Users buser = new EvreTix.BLL.B_BBS_Users();
    /// <summary>
    /// Filled from ViewState only on first load; on a postback both fields stay empty strings.
    /// </summary>
    private string type = "";
    private string types = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // Copied to ViewState so the value survives postbacks that carry no query string.
        if (Request.QueryString["type"] != null)
        {
            ViewState["type"] = Request.QueryString["type"];
        }
        if (Request.QueryString["types"] != null)
        {
            ViewState["types"] = Request.QueryString["types"];
        }

        if (!IsPostBack)
        {
            // Appending "" turns a missing ViewState entry into an empty string instead of null,
            // so the comparisons below need no null check.
            type = ViewState["type"] + "";
            types = ViewState["types"] + "";
            // The search branch is tested first, so type=seach wins over any types value; each
            // branch returns, so only one binding runs per load.
            if (type == "seach")
            {
                KeyBind();
                return;
            }
            if (types == "post")
            {
                PostBind();
                return;
            }
            if (types == "activity")
            {
                activityBind();
                return;
            }
            if (types == "register")
            {
                registerBind();
                return;
            }
            if (types == "state")
            {
                stateBind();
                return;
            }
            dataBind();
        }
    }
    /// <summary>
    /// 数据绑定
    /// </summary>
    private void dataBind()
    {
        DataTable dt = buser.Select_All();
        dt.DefaultView.Sort = "UserID desc";
        this.Page_list(dt);
    }

    /// <summary>
    /// 数据绑定
    /// </summary>
    private void KeyBind()
    {
        //获得用户等级
        int rank = Convert.ToInt32(Request.Form["droprank"]);
        string username = Request.Form["TxtSearch"].ToString();
        // Convert.ToInt32 returns 0 for a missing form field, so an absent drop-down value reaches
        // the search as 0 rather than raising an error.
        int typeid = Convert.ToInt32(Request.Form["dropstate"]);
        int drbt = Convert.ToInt32(Request.Form["dropbegintime"]);
        DateTime txtBtime = Convert.ToDateTime(Request.Form["TextBox1"]);
        int drlt = Convert.ToInt32(Request.Form["droplasttime"]);
        DateTime txtLtime = Convert.ToDateTime(Request.Form["TextBox2"]);
        int drname = Convert.ToInt32(Request.Form["dropName"]);
        int drtime = Convert.ToInt32(Request.Form["dropsort"]);
        int drusername = Convert.ToInt32(Request.Form["dropusername"]);
        if (username != "")
        {
            if (username.IndexOf("'") > -1)
            {
                username = username.Replace("'", "'");
            }
        }

        // All filter and sort choices go to the business layer in one call, and the result is
        // bound without paging, unlike dataBind.
        DataTable dt = buser.GetUserByKey(username, rank, typeid, drbt, txtBtime, drlt, txtLtime, drname, drtime, drusername);

        this.Egv.DataSource = dt;
        this.Egv.DataBind();

    }
    protected void Egv_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The argument is parsed before the command name is checked, so every command raised by
        // Egv must carry a numeric user ID.
        int userID = Convert.ToInt32(e.CommandArgument.ToString());
        if (e.CommandName == "ModifyAdmin")
        {
            Response.Redirect("UserEdit.aspx?type=edit&UserID=" + userID);
        }
        else if (e.CommandName == "DeleteAdmin")
        {
            bool s = buser.DeleteByGroupID(userID);
            if (s)
            {
                // The script shows the result and then reloads AdminUser.aspx without a query
                // string, which rebinds the default full list.
                Page.RegisterStartupScript("a", "<script>alert('删除成功！');location.href='AdminUser.aspx';</script>");
            }
            else
            {
                Page.RegisterStartupScript("a", "<script>alert('删除失败！');location.href='AdminUser.aspx';</script>");
            }
        }
        else if (e.CommandName == "SelAdmin")
        {
            Response.Redirect("UserEdit.aspx?type=sel&UserID=" + userID);
        }
    }
    /// <summary>
    /// 帖子数排序数据绑定
    /// </summary>
    private void PostBind()
    {
        DataTable dt = buser.GetUserByPosts();
        Egv.DataSource = dt;
        Egv.DataBind();
    }
    /// <summary>
    /// 活跃时间分数据绑定
    /// </summary>
    private void activityBind()
    {
        DataTable dt = buser.GetUserByUserActivityTime();
        Egv.DataSource = dt;
        Egv.DataBind();
    }
    /// <summary>
    /// 注册时间排序数据绑定
    /// </summary>
    private void registerBind()
    {
        DataTable dt = buser.GetUserByUserRegisterTime();
        Egv.DataSource = dt;
        Egv.DataBind();
    }
    /// <summary>
    /// 帐户状态排序数据绑定
    /// </summary>
    private void stateBind()
    {
        DataTable dt = buser.GetUserByUserAccountStatus();
        Egv.DataSource = dt;
        Egv.DataBind();
    }
    #region GridView控件分页
    /// <summary>
    /// GridView控件分页
    /// </summary>
    /// <param name="dt">查询数据表</param>
    public void Page_list(DataTable dt)
    {
        int CurrentPageInt;
        int lasttxt;
        int NextPage;
        int PreviousPage;
        int lastpage;
        // A page chosen in DropDownList1 on a form post takes precedence over the CurrentPage
        // query value; query keys are read case-insensitively, so the Currentpage links built
        // below also match.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPageInt = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPageInt = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        lasttxt = CurrentPageInt;
        // Page numbers here are 1-based; 0, a missing value or a negative number becomes page 1,
        // which is how the first-page link with Currentpage=0 lands on page 1.
        if (lasttxt <= 0)
        {
            lasttxt = 1;
        }

        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;
        pds.AllowPaging = true;    //是否分页
        // With three rows per page, 7 users give PageCount 3, and requesting page 2 shows rows 4
        // to 6.
        pds.PageSize = 3;
        pds.CurrentPageIndex = lasttxt - 1; //当前页
        Egv.DataSource = pds;      //设置gridview数据源
        Egv.DataBind();           //绑定gridview
        Allnum.Text = dt.DefaultView.Count.ToString();

        int alls = pds.PageCount;
        PreviousPage = lasttxt - 1;
        NextPage = lasttxt + 1;
        lastpage = alls;
        // On or past the last page, the next link points back at the last page and is disabled;
        // for example, page 3 of 3 gives NextPage 3.
        if (alls <= lasttxt)
        {
            NextPage = alls;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage holds the previous-page link; on page 1 PreviousPage is 0 and the link is
        // disabled.
        if (PreviousPage <= 0)
        {
            PreviousPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        Toppage.Text = "<a href=?Currentpage=" + "0" + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + PreviousPage + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + NextPage + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + lastpage + ">尾页</a>";
        Nowpage.Text = lasttxt.ToString();
        PageSize.Text = alls.ToString();
        pagess.Text = pds.PageSize.ToString();

        // Page numbers are added only on first load because view state keeps the items across
        // postbacks, and adding them again would duplicate them.
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= alls; i++)
            {
                this.DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    #endregion
}
