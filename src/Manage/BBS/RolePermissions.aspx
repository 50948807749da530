<%@ Page Language="C#" Inherits="manage_BBS_RolePermissions" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>角色论坛权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>角色论坛权限</h3>
    <asp:GridView ID="gv" runat="server" AutoGenerateColumns="false" DataKeyNames="ForumPermissionsID">
        <Columns>
            <asp:TemplateField HeaderText="论坛"><ItemTemplate><%# getFroum(Eval("ForumID")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="浏览"><ItemTemplate><asp:CheckBox ID="chkliu" runat="server" Checked='<%# getbool(Eval("PermissionView")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="阅读"><ItemTemplate><asp:CheckBox ID="chkdu" runat="server" Checked='<%# getbool(Eval("PermissionRead")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="发帖"><ItemTemplate><asp:CheckBox ID="chkpost" runat="server" Checked='<%# getbool(Eval("PermissionPost")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="回复"><ItemTemplate><asp:CheckBox ID="chkanswer" runat="server" Checked='<%# getbool(Eval("PermissionReply")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="编辑"><ItemTemplate><asp:CheckBox ID="chkedit" runat="server" Checked='<%# getbool(Eval("PermissionEdit")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="删除"><ItemTemplate><asp:CheckBox ID="chkdel" runat="server" Checked='<%# getbool(Eval("PermissionDelete")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="发起投票"><ItemTemplate><asp:CheckBox ID="chktou" runat="server" Checked='<%# getbool(Eval("PermissionCreatePoll")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="参与投票"><ItemTemplate><asp:CheckBox ID="chkfa" runat="server" Checked='<%# getbool(Eval("PermissionVote")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="附件"><ItemTemplate><asp:CheckBox ID="chkfu" runat="server" Checked='<%# getbool(Eval("PermissionAttachment")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="管理"><ItemTemplate><asp:CheckBox ID="chkmang" runat="server" Checked='<%# getbool(Eval("PermissionManage")) %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="Button3" runat="server" Text="保存" OnClick="Button3_Click" />
    <a href="AllRoles.aspx">返回角色管理</a>
    </form>
</body>
</html>
