<%@ Page Language="C#" Inherits="manage_BBS_ManageGroups" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论坛组管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>论坛组管理</h3>
    <table>
        <tr><th>ID</th><th>论坛组名称</th><th>排序</th><th>版主</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
            <ItemTemplate>
        <tr><td><%# Eval("GroupID") %></td><td><%# Eval("GroupName") %></td><td><%# Eval("SortOrder") %></td><td><%# Eval("Moderated") %></td>
            <td><asp:Button ID="BtnEdit" runat="server" Text="编辑" CommandName="edit" CommandArgument='<%# Eval("GroupID") %>' />
                <asp:Button ID="BtnManage" runat="server" Text="管理" CommandName="manage" CommandArgument='<%# Eval("GroupID") %>' />
                <asp:Button ID="BtnDel" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("GroupID") %>' OnClientClick="return confirm('确定删除此论坛组吗？');" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <div>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
        第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 每页 <asp:Label ID="pagess" runat="server" /> 条
        <asp:DropDownList ID="DropDownList1" runat="server" onchange="location.href='?CurrentPage='+this.value;" /></div>
    <asp:Button ID="Button1" runat="server" Text="添加论坛组" OnClick="Button1_Click" />
    </form>
</body>
</html>
