<%@ Page Language="C#" Inherits="manage_BBS_ForumSettings" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论坛设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>论坛设置</h3>
    <table>
        <tr><td>启用RSS：</td><td><asp:RadioButtonList ID="EnableRSS" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>开启主题：</td><td><asp:RadioButtonList ID="OpeningTheme" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>允许标签：</td><td><asp:RadioButtonList ID="AllowTags" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>鼠标悬停显示内容：</td><td><asp:RadioButtonList ID="MouseContent" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>默认浏览方式：</td><td><asp:DropDownList ID="DefaultMode" runat="server"><asp:ListItem Value="Tree">树形</asp:ListItem><asp:ListItem Value="Flat">平板</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>RSS默认主题数：</td><td><asp:TextBox ID="TxtDefaultThemeRSS" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="TxtDefaultThemeRSS" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>每页主题数：</td><td><asp:TextBox ID="TxtThemePage" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TxtThemePage" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>每页帖子数：</td><td><asp:TextBox ID="TxtPostPage" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="TxtPostPage" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>投票最少选项：</td><td><asp:TextBox ID="TxtMinOption" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="TxtMinOption" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>投票最多选项：</td><td><asp:TextBox ID="TxtMaxOption" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="TxtMaxOption" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>显示浏览用户：</td><td><asp:RadioButtonList ID="DisplayBrowsingUsers" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>显示置顶浏览：</td><td><asp:RadioButtonList ID="DisplayBrowsingTop" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>显示修改记录：</td><td><asp:RadioButtonList ID="DisplayModification" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>编辑需填写理由：</td><td><asp:RadioButtonList ID="ForReasons" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>编辑时限（分钟）：</td><td><asp:TextBox ID="TxtTimeEdit" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="TxtTimeEdit" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>允许重复发帖：</td><td><asp:RadioButtonList ID="AllowRepeatPost" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>发帖间隔（秒）：</td><td><asp:TextBox ID="TxtIntervalTime" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ControlToValidate="TxtIntervalTime" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>注册后发帖时限（分钟）：</td><td><asp:TextBox ID="TxtTimeRegister" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="TxtTimeRegister" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>热帖回复数：</td><td><asp:TextBox ID="TxtReplyHot" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator9" runat="server" ControlToValidate="TxtReplyHot" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>热帖浏览数：</td><td><asp:TextBox ID="TxtNumberHot" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator10" runat="server" ControlToValidate="TxtNumberHot" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
        <tr><td>回帖上限：</td><td><asp:TextBox ID="TxtReTieLimit" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator11" runat="server" ControlToValidate="TxtReTieLimit" ValidationExpression="\d+" ErrorMessage="请输入数字" /></td></tr>
    </table>
    <asp:Button ID="Button2" runat="server" Text="保存设置" OnClick="Button2_Click" />
    </form>
</body>
</html>
