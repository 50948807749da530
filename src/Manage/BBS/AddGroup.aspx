<%@ Page Language="C#" Inherits="manage_BBS_AddGroup" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论坛组</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Literal ID="LNav" runat="server" Text="论坛组管理 &gt;&gt; " /><asp:Label ID="lblText" runat="server" />
    <table>
        <tr><td>论坛组名称：</td><td><asp:TextBox ID="TxtGroupName" runat="server" /></td></tr>
        <tr><td>排序：</td><td><asp:TextBox ID="TxtSortOrder" runat="server" /></td></tr>
        <tr><td>版块列数：</td><td><asp:TextBox ID="TxtForumColumns" runat="server" /></td></tr>
        <tr><td>版主：</td><td><asp:TextBox ID="TxtModerated" runat="server" /></td></tr>
        <tr><td>公会（会长用户名）：</td><td><asp:TextBox ID="txtGuildID" runat="server" /></td></tr>
        <tr><td>描述：</td><td><asp:TextBox ID="TxtDescription" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>CSS样式：</td><td><asp:TextBox ID="txtCss" runat="server" /></td></tr>
    </table>
    <asp:HiddenField ID="HdnGroupID" runat="server" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" />
    <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
    </form>
</body>
</html>
