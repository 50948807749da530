/*
 * Lists BBS roles in the RoleList repeater, each with a nested Repeater1 that shows the ranks
 * belonging to that role. RoleList_ItemDataBound fills the inner repeater for each role row.
 * RoleList_ItemCommand handles the edit and del buttons by rank ID, either redirecting to
 * UserRankAdd.aspx or deleting the rank and reloading this page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


/// <summary>
///serRank 的类
///</summary>
public class manage_BBS_serRank : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    #region 控件
    
    /// <summary>
    ///RoleList 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Repeater RoleList;
    
    /// <summary>
    ///Button1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button1;
    
    /// <summary>
    ///Button2 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button2;
    
    /// <summary>
    ///form1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion 控件
    
    /// <summary>
    /// rll supplies the role rows for the outer list; rank supplies the rank rows for the inner
    /// lists and the flat table in dataBind.
    /// </summary>
    private EvreTix.BLL.B_BBS_Roles rll = new EvreTix.BLL.B_BBS_Roles();
    private EvreTix.BLL.B_BBS_Ranks rank = new EvreTix.BLL.B_BBS_Ranks();
    
    protected void Page_Load(object sender, EventArgs e) {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin admin = new EvreTix.BLL.B_Admin();
        admin.CheckIsLogin();
        if (!IsPostBack) {
            RoleList.DataSource = rll.Select_All();
            RoleList.DataBind();
            RoleList.ItemDataBound += new RepeaterItemEventHandler(RoleList_ItemDataBound);
        }
    }
    
    private void dataBind() {
        DataTable rankTable = rank.Select_All();
        RoleList.DataSource = rankTable;
        RoleList.DataBind();
        if (rankTable != null) {
            // Disposing the table after DataBind works because the repeater has already built its
            // items from it.
            rankTable.Dispose();
        }
    }
    
    protected void RoleList_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        Repeater rankRepeater = (Repeater)e.Item.FindControl("Repeater1");
        // The cast needs each DataItem to be a DataRowView with a RoleID column, which a DataTable
        // or DataView source provides.
        DataRowView row = (DataRowView)e.Item.DataItem;
        int roleID = EvreTix.Common.DataConverter.CLng(row["RoleID"]);
        // Each role row triggers its own Select_RoleID call, so a list of n roles makes n rank
        // queries.
        rankRepeater.DataSource = rank.Select_RoleID(roleID);
        rankRepeater.DataBind();
    }
    
    protected void RoleList_ItemCommand(object source, RepeaterCommandEventArgs e) {
        // CommandArgument must be the numeric rank ID; otherwise Convert.ToInt32 throws
        // FormatException.
        int id = Convert.ToInt32(e.CommandArgument.ToString());
        EvreTix.BLL.B_BBS_Ranks ranks = new EvreTix.BLL.B_BBS_Ranks();
        if (e.CommandName == "edit") {
            // type=edit and RankID tell the edit page which rank to load.
            Response.Redirect("UserRankAdd.aspx?type=edit&RankID=" + id);
            return;
        }
        if (e.CommandName == "del") {
            // DeleteByGroupID receives the rank ID here, and its bool result picks which alert to
            // show; both alerts reload serRank.aspx. Command names other than edit and del do
            // nothing.
            bool deleted = ranks.DeleteByGroupID(id);
            if (deleted) {
                this.Page.RegisterStartupScript("a", "<script>alert('删除成功！');location.href='serRank.aspx';</script>");
                return;
            }
            this.Page.RegisterStartupScript("aa", "<script>alert('删除失败！');location.href='serRank.aspx';</script>");
        }
    }
    
    /// <summary>
    ///Profile 属性。
    ///</summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    ///ApplicationInstance 属性。
    ///</summary>
    protected new ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
