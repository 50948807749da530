<%@ Page Language="C#" Inherits="manage_BBS_Bbshtml" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>HTML代码设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>HTML代码设置</h3>
    <table>
        <tr><td>页面顶部代码：</td><td><asp:TextBox ID="TxtPageTopBody" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
        <tr><td>顶部右侧广告：</td><td><asp:TextBox ID="TxtTopRightBanner" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
        <tr><td>页面底部代码：</td><td><asp:TextBox ID="TxtBottomPage" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
    </table>
    <asp:Button ID="SaveSet" runat="server" Text="保存设置" OnClick="SaveSet_Click" />
    </form>
</body>
</html>
