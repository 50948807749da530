/*
 * Runs the admin form for adding, editing or viewing one forum group. Page_Load checks login and
 * the AddGroup permission, keeps the menu, GroupID and type query values in view state, and on the
 * first request sets the heading and, for edit or sel, fills the form through EditBind.
 * EBtnSubmit_Click reads the same view-state values back and then inserts a group, hands off to
 * EditEndBind for an update, or redirects to ManageGroups.aspx. The group's CSS text is kept
 * inside a small GuildXML document in Remarks, which the save paths write and EditBind reads back.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;


/// <summary>
///AddGroup 的类
///</summary>
public class manage_BBS_AddGroup : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    #region 控件
    
    /// <summary>
    ///LNav 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Literal LNav;
    
    /// <summary>
    ///lblText 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblText;
    
    /// <summary>
    ///TxtGroupName 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TxtGroupName;
    
    /// <summary>
    ///TxtSortOrder 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TxtSortOrder;
    
    /// <summary>
    ///TxtForumColumns 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TxtForumColumns;
    
    /// <summary>
    ///TxtModerated 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TxtModerated;
    
    /// <summary>
    ///txtGuildID 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox txtGuildID;
    
    /// <summary>
    ///TxtDescription 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox TxtDescription;
    
    /// <summary>
    ///txtCss 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox txtCss;
    
    /// <summary>
    ///EBtnSubmit 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button EBtnSubmit;
    
    /// <summary>
    ///HdnGroupID 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.HiddenField HdnGroupID;
    
    /// <summary>
    ///Button1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Button Button1;
    
    /// <summary>
    ///HiddenField1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码文件中部的分部类。
    ///</remarks>
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    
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
    /// Set only on the edit branch of the first load; every later request starts it at 0 again,
    /// because page fields are rebuilt per request.
    /// </summary>
    private int GroupID;
    /// <summary>
    /// Used by EditBind to load a group and by both insert paths of EBtnSubmit_Click; EditEndBind
    /// creates its own instance instead.
    /// </summary>
    private EvreTix.BLL.B_BBS_Groups bbsg = new EvreTix.BLL.B_BBS_Groups();
    private EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
    private EvreTix.BLL.B_Game_Gh bgh = new EvreTix.BLL.B_Game_Gh();
    private EvreTix.Model.M_Game_Gh gh = new EvreTix.Model.M_Game_Gh();
    private EvreTix.BLL.B_User buser = new EvreTix.BLL.B_User();
    private EvreTix.Model.M_UserInfo userinfo = new EvreTix.Model.M_UserInfo();
    /// <summary>
    /// meun and type are refilled from view state in both Page_Load and the submit handler, since
    /// field values do not survive between requests.
    /// </summary>
    private string meun = "";
    private string type = "";
    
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
    
    protected void Page_Load(object sender, EventArgs e) {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin admin = new EvreTix.BLL.B_Admin();
        admin.CheckIsLogin();
        // Copying the query values into view state keeps them available on postbacks, where
        // EBtnSubmit_Click reads them from view state rather than from the query string.
        if (Request.QueryString["menu"] != null) {
            this.ViewState["menu"] = Request.QueryString["menu"];
        }
        if (Request.QueryString["GroupID"] != null) {
            this.ViewState["GroupID"] = Request.QueryString["GroupID"];
        }
        if (Request.QueryString["type"] != null) {
            this.ViewState["type"] = Request.QueryString["type"];
        }
        if (!admin.ChkPermissions("AddGroup")) {
            EvreTix.Common.function.WriteErrMsg("你没有权限进行此项操作");
        }
        if (!this.Page.IsPostBack) {
            // Appending "" turns a missing view-state entry (null) into an empty string, so a
            // request without menu matches none of the branches below and the heading stays
            // unchanged.
            meun = this.ViewState["menu"] + "";
            type = this.ViewState["type"] + "";
            if (meun == "edit") {
                GroupID = EvreTix.Common.DataConverter.CLng(Request.QueryString["GroupID"].ToString());
                lblText.Text = "编辑论坛组";
                // A GroupID that CLng turns into 0 skips loading, which leaves the form empty
                // under the edit heading.
                if (GroupID != 0) {
                    EditBind();
                }
            } else if (meun == "add") {
                lblText.Text = "新建论坛组";
            } else if (meun == "sel") {
                lblText.Text = "查看论坛组信息";
                // Unlike the edit branch, sel loads without checking the ID first, so it relies on
                // a numeric GroupID being present in the query string.
                EditBind();
            }
            // Checked after the menu branches, so type=add overrides any heading set above; for
            // example, menu=edit&type=add fills the form but shows the new-group heading.
            if (type == "add") {
                lblText.Text = "新建论坛组";
            }
        }
    }
    
    private void EditBind() {
        // Reads GroupID straight from the query string with Convert.ToInt32, which throws
        // FormatException for non-numeric text, rather than from the GroupID field.
        int groupID = Convert.ToInt32(Request.QueryString["GroupID"].ToString());
        EvreTix.Model.M_BBS_Groups groupInfo = bbsg.GetSelect(groupID);
        TxtGroupName.Text = groupInfo.GroupName;
        TxtSortOrder.Text = groupInfo.SortOrder.ToString();
        TxtForumColumns.Text = groupInfo.ForumColumns.ToString();
        TxtModerated.Text = groupInfo.Moderated;
        TxtDescription.Text = groupInfo.GroupDescription;
        HdnGroupID.Value = groupInfo.GroupID.ToString();
        HiddenField1.Value = "edit";
        XmlDocument doc = new XmlDocument();
        // With a null resolver, LoadXml does not fetch any external DTD or entity that the stored
        // Remarks text might reference.
        doc.XmlResolver = null;
        doc.LoadXml(groupInfo.Remarks);
        string css = "";
        // css ends up as the inner text of the first child of GuildXML, which is GuildCss in the
        // layout the save paths write; if GuildXML has no children, css stays empty.
        XmlNodeList nodes = doc.SelectSingleNode("GuildXML").ChildNodes;
        for (int i = 0; i < nodes.Count; i++) {
            css = nodes.Item(0).InnerText;
        }
        txtCss.Text = css;
        // The group stores only a guild ID (GID), so the guild record is fetched to show its Gname
        // in the text box.
        gh = bgh.GetGameGhById(groupInfo.GID);
        txtGuildID.Text = gh.Gname;
    }
    
    /// <summary>
    /// Runs after Page_Load on a postback, so the menu and type values it reads are the ones stored
    /// in view state on the first request.
    /// </summary>
    protected void EBtnSubmit_Click(object sender, EventArgs e) {
        meun = this.ViewState["menu"] + "";
        type = this.ViewState["type"] + "";
        if (meun == "add") {
            EvreTix.Model.M_BBS_Groups groupInfo = new EvreTix.Model.M_BBS_Groups();
            // HdnGroupID is filled only by EditBind, so on a plain add this is whatever CLng makes
            // of the empty hidden value.
            groupInfo.GroupID = EvreTix.Common.DataConverter.CLng(HdnGroupID.Value);
            groupInfo.GroupName = TxtGroupName.Text;
            groupInfo.SortOrder = EvreTix.Common.DataConverter.CLng(TxtSortOrder.Text);
            groupInfo.ForumColumns = EvreTix.Common.DataConverter.CLng(TxtForumColumns.Text);
            groupInfo.Moderated = TxtModerated.Text;
            groupInfo.GroupDescription = TxtDescription.Text;
            // The guild is found in two steps: the box text is looked up as a user name, and the
            // guild returned for that user's ID supplies Gid.
            userinfo = buser.GetUserIDByUserName(txtGuildID.Text);
            gh = bgh.GetGameGhByUserId(userinfo.UserID);
            groupInfo.GID = gh.Gid;
            // SecurityElement.Escape replaces <, >, &, quotes and apostrophes with XML entities,
            // so the CSS stays one text node that EditBind can parse back.
            groupInfo.Remarks = "<GuildXML><GuildCss>" + System.Security.SecurityElement.Escape(txtCss.Text) + "</GuildCss><GuildState></GuildState></GuildXML>";
            // A return value of 0 from GetInsert is treated as success and any other value as
            // failure; on failure the alert leaves the user on the form.
            if (bbsg.GetInsert(groupInfo) != 0) {
                Response.Write("<script language=javascript>alert('添加失败!');</script>");
            } else {
                Response.Write("<script language=javascript>alert('添加成功!');location.href='ManageGroups.aspx';</script>");
            }
        } else if (meun == "edit") {
            EditEndBind();
        } else {
            // Response.Redirect ends the response by default, so for any menu value other than add
            // or edit, the type=add block below is not reached.
            Response.Redirect("ManageGroups.aspx");
        }
        // In practice this is reached only when menu is edit, because add is excluded and other
        // values were redirected; with menu=edit&type=add, EditEndBind updates the group first and
        // then the form is inserted as a new group.
        if (type == "add" && meun != "add") {
            EvreTix.Model.M_BBS_Groups newGroup = new EvreTix.Model.M_BBS_Groups();
            newGroup.GroupID = EvreTix.Common.DataConverter.CLng(HdnGroupID.Value);
            newGroup.GroupName = TxtGroupName.Text;
            newGroup.SortOrder = EvreTix.Common.DataConverter.CLng(TxtSortOrder.Text);
            newGroup.ForumColumns = EvreTix.Common.DataConverter.CLng(TxtForumColumns.Text);
            newGroup.Moderated = TxtModerated.Text;
            newGroup.GroupDescription = TxtDescription.Text;
            userinfo = buser.GetUserIDByUserName(txtGuildID.Text);
            gh = bgh.GetGameGhByUserId(userinfo.UserID);
            newGroup.GID = gh.Gid;
            newGroup.Remarks = "<GuildXML><GuildCss>" + System.Security.SecurityElement.Escape(txtCss.Text) + "</GuildCss><GuildState></GuildState></GuildXML>";
            // Uses the same convention as the add branch: a nonzero return means failure, and the
            // early return skips the success script.
            if (bbsg.GetInsert(newGroup) != 0) {
                Response.Write("<script language=javascript>alert('添加失败!');</script>");
                return;
            }
            Response.Write("<script language=javascript>alert('添加成功!');location.href='ManageGroups.aspx';</script>");
        }
    }
    
    private void EditEndBind() {
        EvreTix.BLL.B_BBS_Groups groupBll = new EvreTix.BLL.B_BBS_Groups();
        EvreTix.Model.M_BBS_Groups groupInfo = new EvreTix.Model.M_BBS_Groups();
        // The ID comes from the query string, not from HdnGroupID, so the page must still carry
        // GroupID for the update to reach the right group.
        int groupID = Convert.ToInt32(Request.QueryString["GroupID"].ToString());
        groupInfo.GroupName = TxtGroupName.Text;
        groupInfo.SortOrder = EvreTix.Common.DataConverter.CLng(TxtSortOrder.Text);
        groupInfo.ForumColumns = EvreTix.Common.DataConverter.CLng(TxtForumColumns.Text);
        groupInfo.Moderated = TxtModerated.Text;
        groupInfo.GroupDescription = TxtDescription.Text;
        // No guild lookup happens on update, so GID keeps the value a new M_BBS_Groups starts
        // with.
        groupInfo.Remarks = "<GuildXML><GuildCss>" + System.Security.SecurityElement.Escape(txtCss.Text) + "</GuildCss><GuildState></GuildState></GuildXML>";
        groupInfo.GroupID = groupID;
        // On success, the written script returns to ManageGroups.aspx; on failure, only an alert
        // is shown and the entered values stay on the page.
        bool updated = groupBll.GetUpdate(groupInfo);
        if (updated) {
            Response.Write("<script language=javascript>alert('更新成功!');location.href='ManageGroups.aspx';</script>");
            return;
        }
        Response.Write("<script language=javascript>alert('更新失败!');</script>");
    }
    
    /// <summary>
    /// Goes back to the group list without saving anything.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e) {
        Response.Redirect("ManageGroups.aspx?");
    }
}
