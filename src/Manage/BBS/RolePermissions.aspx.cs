/*
 * Shows one role's per-forum permissions in a grid with ten checkboxes per row and saves changes
 * to them. The role comes from the RoleID query value on the first request. The save button walks
 * the grid rows and copies each row's checkbox states into the shared permission model as 1 or 0,
 * keyed by the row's data key, and sends it to the business layer. getbool and getFroum are public
 * helpers: one turns a stored number into a checked state, the other looks up a forum name by ID.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_BBS_RolePermissions : System.Web.UI.Page
{
    /// <summary>
    /// bForum reads the grid data and saves each row. forum is one model reused for every row,
    /// which works because every field it sends is overwritten before each save.
    /// </summary>
    B_BBS_ForumPermissions bForum = new B_BBS_ForumPermissions();
    M_BBS_ForumPermissions forum = new M_BBS_ForumPermissions();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // A missing RoleID query value makes ToString throw, so the page must be opened with
            // it.
            int RoleID = Convert.ToInt32(Request.QueryString["RoleID"].ToString());
            DataTable dt = bForum.GetForumPermissionsByRoleID(RoleID);
            gv.DataSource = dt;
            gv.DataBind();

            if (dt != null)
            {
                dt.Dispose();
            }
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        for (int i = 0; i <= gv.Rows.Count - 1; i++)
        {
            CheckBox liu = (CheckBox)gv.Rows[i].FindControl("chkliu");
            CheckBox du = (CheckBox)gv.Rows[i].FindControl("chkdu");
            CheckBox post = (CheckBox)gv.Rows[i].FindControl("chkpost");
            CheckBox answer = (CheckBox)gv.Rows[i].FindControl("chkanswer");
            CheckBox edit = (CheckBox)gv.Rows[i].FindControl("chkedit");
            CheckBox del = (CheckBox)gv.Rows[i].FindControl("chkdel");
            CheckBox tou = (CheckBox)gv.Rows[i].FindControl("chktou");
            CheckBox fa = (CheckBox)gv.Rows[i].FindControl("chkfa");
            CheckBox fu = (CheckBox)gv.Rows[i].FindControl("chkfu");
            CheckBox mang = (CheckBox)gv.Rows[i].FindControl("chkmang");
            // A row with all boxes cleared is skipped and no update is sent for it, so its stored
            // permissions stay as they were.
            if (liu.Checked || du.Checked || post.Checked || answer.Checked || edit.Checked || del.Checked || tou.Checked || fa.Checked || fu.Checked || mang.Checked)
            {
                // The row's grid data key is used as the permission record ID for this update.
                forum.ForumPermissionsID = Convert.ToInt32(gv.DataKeys[i].Value);
                if (liu.Checked == true)
                {
                    forum.PermissionView = 1;
                }
                else
                {

                    forum.PermissionView = 0;
                }
                if (du.Checked == true)
                {
                    forum.PermissionRead = 1;
                }
                else
                {
                    forum.PermissionRead = 0;
                }
                if (post.Checked == true)
                {
                    forum.PermissionPost = 1;
                }
                else
                {
                    forum.PermissionPost = 0;
                }
                if (answer.Checked == true)
                {
                    forum.PermissionReply = 1;
                }
                else
                {
                    forum.PermissionReply = 0;
                }
                if (edit.Checked == true)
                {
                    forum.PermissionEdit = 1;
                }
                else
                {
                    forum.PermissionEdit = 0;
                }
                if (del.Checked == true)
                {
                    forum.PermissionDelete = 1;
                }
                else
                {
                    forum.PermissionDelete = 0;
                }
                if (tou.Checked == true)
                {
                    forum.PermissionCreatePoll = 1;
                }
                else
                {
                    forum.PermissionCreatePoll = 0;
                }
                if (fa.Checked == true)
                {
                    forum.PermissionVote = 1;
                }
                else
                {
                    forum.PermissionVote = 0;
                }
                if (fu.Checked == true)
                {
                    forum.PermissionAttachment = 1;
                }
                else
                {
                    forum.PermissionAttachment = 0;
                }
                if (mang.Checked == true)
                {
                    forum.PermissionManage = 1;
                }
                else
                {
                    forum.PermissionManage = 0;
                }

            // Each saved row registers an alert script. A key that is already registered is
            // ignored, so at most one success and one failure alert appear however many rows are
            // saved, and both redirect to the role list.
            bool ss = bForum.GetUpdateByID(forum);
            if (ss)
            {
                this.Page.RegisterStartupScript("a", "<script>alert('更新成功！');location.href='AllRoles.aspx';</script>");
            }
            else
            {
                this.Page.RegisterStartupScript("aa", "<script>alert('更新失败！');location.href='AllRoles.aspx';</script>");
            }
            }

        }
    }
    public bool getbool(object ss)
    {
        // Only a converted value of exactly 1 counts as checked, so 0, 2 or any other number gives
        // false.
        if (DataConverter.CLng(ss) == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public string getFroum(object i)
    {
        // A new business object is created on every call, so each call performs its own forum
        // lookup.
        B_BBS_Forums bForums = new B_BBS_Forums();
        M_BBS_Forums mForums = new M_BBS_Forums();
         mForums = bForums.GetSelect(DataConverter.CLng(i));
        return mForums.ForumName;
    }
}
