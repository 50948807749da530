<%@ Page Language="C#" Inherits="manage_BBS_Code" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>验证码设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>验证码设置</h3>
    <table>
        <tr><td>注册时启用验证码：</td><td><asp:RadioButtonList ID="EnableRegistration" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>登录时启用验证码：</td><td><asp:RadioButtonList ID="LogonAuthentications" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>发帖时启用验证码：</td><td><asp:RadioButtonList ID="PostOpening" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
    </table>
    <asp:Button ID="Button2" runat="server" Text="保存设置" OnClick="Button2_Click" />
    </form>
</body>
</html>
