<%@ Page Language="C#" Inherits="manage_BBS_UpdatePWd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>修改用户密码</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>修改用户密码</h3>
    <table>
        <tr><td>新密码：</td><td><asp:TextBox ID="NewPassword1" runat="server" TextMode="Password" /></td></tr>
        <tr><td>确认新密码：</td><td><asp:TextBox ID="NewPassword2" runat="server" TextMode="Password" /></td></tr>
    </table>
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="修改密码" OnClick="Button1_Click" />
    </form>
</body>
</html>
