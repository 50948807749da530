/*
 * Adds or edits a user rank, which holds a role, a minimum posting count and a name. The type and
 * RankID query values are copied into ViewState on every load. The first request sets the heading,
 * fills the form from the stored rank when editing and binds the role list. Button1_Click then
 * inserts or updates according to type, and a script sends the browser to serRank.aspx. IsNumber
 * checks a string against a numeric shape with regular expressions.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using EvreTix.BLL;

public partial class manage_BBS_UserRankAdd : System.Web.UI.Page
{
    EvreTix.BLL.B_Admin admin = new EvreTix.BLL.B_Admin();
    private string type = "";
    EvreTix.BLL.B_BBS_Ranks rank;
    /// <summary>
    /// Set only when editing on the first request; Bind and EditRankBind read RankID again from the
    /// query string.
    /// </summary>
    private int RankID;

    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
        badmin.CheckIsLogin();


        if (Request.QueryString["type"] != null)
        {
            // Kept in ViewState so that Button1_Click still knows the mode after a postback.
            ViewState["type"] = Request.QueryString["type"];
        }
        if (Request.QueryString["RankID"] != null)
        {
            ViewState["RankID"] = Request.QueryString["RankID"];
        }
        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            // The first request needs a type query value; without one, ViewState holds nothing and
            // ToString throws.
            type = ViewState["type"].ToString();
            if (type == "add")
            {
                lblText.Text = "添加用户等级";
            }
            else if (type == "edit")//当为修改时
            {
                lblText.Text = "修改用户等级";
                RankID = Convert.ToInt32(ViewState["RankID"].ToString());
                // A RankID of 0 skips loading, which leaves the form empty under the edit heading.
                if (RankID != 0)
                {
                    Bind();
                }
            }
            // Bind runs before this. A list control keeps a SelectedValue set while it has no
            // items and applies it when DataBind fills them, so the stored role ends up selected.
            // Inserting the prompt item afterwards keeps that selection.
            DropBind();
        }

    }

    #region 方法
    //绑定方法 
    private void Bind()
    {
        EvreTix.Model.M_BBS_Ranks mmrank;
        EvreTix.BLL.B_BBS_Ranks brank = new EvreTix.BLL.B_BBS_Ranks();
        int RankID = Convert.ToInt32(Request.QueryString["RankID"].ToString());
        mmrank = brank.GetSelect(RankID);
        DropDownList1.SelectedValue = mmrank.RoleID.ToString();
        PostingCountMin.Text = mmrank.PostingCountMin.ToString();
        RankName.Text = mmrank.RankName.ToString();


    }

    private void DropBind()
    {
        EvreTix.BLL.B_BBS_Roles brole = new EvreTix.BLL.B_BBS_Roles();
        DropDownList1.DataSource = brole.Select_All();
        DropDownList1.DataTextField = "Name";
        DropDownList1.DataValueField = "RoleID";
        DropDownList1.DataBind();
        ListItem li = new ListItem();
        li.Text = "--请选择--";
        li.Value = "-1";
        DropDownList1.Items.Insert(0, li);

    }
    #endregion

    protected void Button1_Click(object sender, EventArgs e)
    {
        //判断是添加 还是修改 再进行页面跳转
        type = ViewState["type"].ToString();
        if (type == "add")//当传来的值是为添加时
        {
            EvreTix.Model.M_BBS_Ranks modelRank = new EvreTix.Model.M_BBS_Ranks();
            EvreTix.BLL.B_BBS_Ranks bllRank = new EvreTix.BLL.B_BBS_Ranks();

            // Both numbers go through Convert.ToInt32, so an empty or non-numeric PostingCountMin
            // throws. Leaving the prompt item selected submits RoleID -1.
            modelRank.RoleID = Convert.ToInt32(DropDownList1.SelectedValue);
            modelRank.PostingCountMin = Convert.ToInt32(PostingCountMin.Text);
            modelRank.RankName = RankName.Text;
            int result = bllRank.GetInsert(modelRank);
            // A GetInsert result above zero counts as success; either way the script sends the
            // browser to serRank.aspx.
            if (result > 0)
            {
                Page.RegisterStartupScript("n", "<script>alert('添加成功！');location.href='serRank.aspx';</script>");

            }
            else
            {
                Page.RegisterStartupScript("nc", "<script>alert('添加失败！');location.href='serRank.aspx';</script>");
            }

        }
        else if (type == "edit")//当为修改时
        {
            EditRankBind();
        }
        else
        {
            // Any type other than add or edit just returns to serRank.aspx.
            Response.Redirect("serRank.aspx");
        }
    }
    #region 修改
    private void EditRankBind()
    {

        // The id comes from the query string, which stays on the URL the form posts back to.
        int rankId = Convert.ToInt32(Request.QueryString["RankID"].ToString());
        EvreTix.Model.M_BBS_Ranks modelRank = new EvreTix.Model.M_BBS_Ranks();
        EvreTix.BLL.B_BBS_Ranks bllRank = new EvreTix.BLL.B_BBS_Ranks();

        modelRank.RoleID = Convert.ToInt32(DropDownList1.SelectedValue);
        modelRank.PostingCountMin = Convert.ToInt32(PostingCountMin.Text);
        modelRank.RankName = RankName.Text;
        modelRank.RankID = rankId;
        bool result = bllRank.GetUpdate(modelRank);
        if (result)
        {
            Page.RegisterStartupScript("a", "<script>alert('修改成功!');location.href='serRank.aspx';</script>");
        }
        else
        {
            Page.RegisterStartupScript("a", "<script>alert('修改失败!');location.href='serRank.aspx';</script>");
        }


    }
    #endregion
    protected void Button4_Click(object sender, EventArgs e)
    {
        Response.Redirect("serRank.aspx");
    }






    public bool IsNumber(String strNumber)
    {
        // First rejects any character other than digits, dot and minus. It then rejects text with
        // two dots or two minus signs, and finally requires the whole string to match an anchored
        // real or integer shape. Example: "-1.5" passes, "1.2.3" fails the two-dot test, "1e5"
        // fails the first test, and "12" matches the integer shape.
        Regex objNotNumberPattern = new Regex("[^0-9.-]");
        Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
        Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
        String strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
        String strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
        Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

        return !objNotNumberPattern.IsMatch(strNumber) &&
            !objTwoDotPattern.IsMatch(strNumber) &&
            !objTwoMinusPattern.IsMatch(strNumber) &&
            objNumberPattern.IsMatch(strNumber);
    }
}
