<%@ Page Language="C#" Inherits="manage_BBS_FilterSet" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>过滤设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>过滤设置</h3>
    <table>
        <tr><td>禁止的字符（每行一个）：</td><td><asp:TextBox ID="TxtProhibitCharacters" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
        <tr><td>禁止的IP地址（每行一个）：</td><td><asp:TextBox ID="TxtProhibitIPAddress" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
        <tr><td>敏感词（每行一个）：</td><td><asp:TextBox ID="TxtSensitiveWord" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
    </table>
    <asp:Button ID="Button2" runat="server" Text="保存设置" OnClick="Button2_Click" />
    </form>
</body>
</html>
