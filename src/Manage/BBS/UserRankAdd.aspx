<%@ Page Language="C#" Inherits="manage_BBS_UserRankAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户等级</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3><asp:Label ID="lblText" runat="server" /></h3>
    <table>
        <tr><td>所属角色：</td><td><asp:DropDownList ID="DropDownList1" runat="server" /></td></tr>
        <tr><td>最少发帖数：</td><td><asp:TextBox ID="PostingCountMin" runat="server" /></td></tr>
        <tr><td>等级名称：</td><td><asp:TextBox ID="RankName" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
    <asp:Button ID="Button4" runat="server" Text="返回" OnClick="Button4_Click" />
    </form>
</body>
</html>
