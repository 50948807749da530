<%@ Page Language="C#" Inherits="manage_BBS_serRank" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户等级管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>用户等级管理</h3>
    <table>
        <asp:Repeater ID="RoleList" runat="server" OnItemDataBound="RoleList_ItemDataBound" OnItemCommand="RoleList_ItemCommand">
            <ItemTemplate>
        <tr><th colspan="3"><%# Eval("Name") %></th></tr>
                <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="RoleList_ItemCommand">
                    <ItemTemplate>
        <tr><td><%# Eval("RankName") %></td><td>最少发帖 <%# Eval("PostingCountMin") %></td>
            <td><asp:Button ID="BtnEdit" runat="server" Text="编辑" CommandName="edit" CommandArgument='<%# Eval("RankID") %>' />
                <asp:Button ID="BtnDel" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("RankID") %>' OnClientClick="return confirm('确定删除此等级吗？');" /></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <asp:Button ID="Button1" runat="server" Text="添加用户等级" PostBackUrl="UserRankAdd.aspx?type=add" />
    <asp:Button ID="Button2" runat="server" Text="返回角色管理" PostBackUrl="AllRoles.aspx" />
    </form>
</body>
</html>
