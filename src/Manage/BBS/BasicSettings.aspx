<%@ Page Language="C#" Inherits="manage_BBS_AdminSetup" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论坛基本设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>论坛基本设置</h3>
    <table>
        <tr><td>论坛名称：</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
        <tr><td>论坛地址：</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
        <tr><td>管理员邮箱：</td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
        <tr><td>公司名称：</td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
        <tr><td>公司网址：</td><td><asp:TextBox ID="TextBox5" runat="server" /></td></tr>
        <tr><td>META描述：</td><td><asp:TextBox ID="TextBox6" runat="server" /></td></tr>
        <tr><td>META关键字：</td><td><asp:TextBox ID="TextBox7" runat="server" /></td></tr>
        <tr><td>用户在线时间（分钟）：</td><td><asp:TextBox ID="UserOnlineTime" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="UserOnlineTime" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>脚本超时时间（秒）：</td><td><asp:TextBox ID="ScriptOverTime" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="ScriptOverTime" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>默认风格：</td><td><asp:DropDownList ID="ThemeSet" runat="server"><asp:ListItem Value="Default">默认风格</asp:ListItem><asp:ListItem Value="Blue">蓝色风格</asp:ListItem><asp:ListItem Value="Green">绿色风格</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>站点缓存：</td><td><asp:TextBox ID="SiteCache" runat="server" /></td></tr>
        <tr><td>缓存更新时间（分钟）：</td><td><asp:TextBox ID="CacheUpdate" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="CacheUpdate" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>Cookies路径：</td><td><asp:DropDownList ID="CookiesPath" runat="server"><asp:ListItem Value="/">/</asp:ListItem><asp:ListItem Value="/BBS/">/BBS/</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>Cookies域名：</td><td><asp:TextBox ID="CookiesDomain" runat="server" /></td></tr>
        <tr><td>论坛状态：</td><td><asp:RadioButtonList ID="ForumState" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">开放</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>关闭说明：</td><td><asp:TextBox ID="BBSClosed" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>链接自动添加http://：</td><td><asp:RadioButtonList ID="AddHttp" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
    </table>
    <asp:Button ID="Button2" runat="server" Text="保存设置" OnClick="Button2_Click" />
    </form>
</body>
</html>
