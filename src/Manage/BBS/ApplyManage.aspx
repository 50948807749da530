<%@ Page Language="C#" Inherits="manage_BBS_ApplyManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论坛组的论坛</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>论坛组的论坛</h3>
    <asp:GridView ID="Egv" runat="server" AutoGenerateColumns="false" OnRowCommand="Egv_RowCommand" EmptyDataText="没有论坛">
        <Columns>
            <asp:BoundField DataField="ForumID" HeaderText="ID" />
            <asp:BoundField DataField="ForumName" HeaderText="论坛名称" />
            <asp:BoundField DataField="GroupName" HeaderText="所属论坛组" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate><asp:Button ID="BtnDel" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("ForumID") %>' OnClientClick="return confirm('确定删除此论坛吗？');" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <a href="ManageGroups.aspx">返回论坛组管理</a>
    </form>
</body>
</html>
