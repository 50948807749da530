<%@ Page Language="C#" Inherits="manage_BBS_AdvancedSettings" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>注册用户协议</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>注册用户协议</h3>
    <table>
        <tr><td>注册用户协议：</td><td><asp:TextBox ID="TxtUserAgreement" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
    </table>
    <asp:Button ID="SaveSet" runat="server" Text="保存设置" OnClick="SaveSet_Click" />
    </form>
</body>
</html>
