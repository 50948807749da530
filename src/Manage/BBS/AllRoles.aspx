<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        EvreTix.Common.function.AccessRulo();
        new EvreTix.BLL.B_Admin().CheckIsLogin();
        RoleList.DataSource = new EvreTix.BLL.B_BBS_Roles().Select_All();
        RoleList.DataBind();
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>角色管理</title>
</head>
<body>
    <h3>角色管理</h3>
    <table>
        <tr><th>ID</th><th>角色名称</th><th>描述</th><th>操作</th></tr>
        <asp:Repeater ID="RoleList" runat="server">
            <ItemTemplate>
        <tr><td><%# Eval("RoleID") %></td><td><%# Eval("Name") %></td><td><%# Eval("Description") %></td>
            <td><a href="ViewRol.aspx?RoleID=<%# Eval("RoleID") %>">编辑</a> <a href="RolePermissions.aspx?RoleID=<%# Eval("RoleID") %>">论坛权限</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <a href="serRank.aspx">用户等级管理</a>
</body>
</html>
