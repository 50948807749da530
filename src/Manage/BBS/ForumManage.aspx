<%@ Page Language="C#" Inherits="manage_BBS_ForumManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论坛管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>论坛管理</h3>
    <asp:DropDownList ID="DropDownList1" runat="server" /> <asp:Button ID="btnSeach" runat="server" Text="搜索" OnClick="btnSeach_Click" />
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
    </form>
</body>
</html>
