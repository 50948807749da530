<%@ Page Language="C#" Inherits="manage_BBS_AdvContent" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加广告</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>添加广告</h3>
    <table>
        <tr><td>广告标题：</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
        <tr><td>广告类别：</td><td><asp:DropDownList ID="DDListType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DDListType_SelectedIndexChanged" /> <asp:Label ID="LblIntro" runat="server" /></td></tr>
        <tr><td>广告风格：</td><td><asp:DropDownList ID="DDListStyle" runat="server" /></td></tr>
        <tr><td>投放范围：</td><td><asp:ListBox ID="LBxRange" runat="server" SelectionMode="Multiple" /></td></tr>
        <tr><td>开始时间：</td><td><asp:TextBox ID="TextBox5" runat="server" /> 不填为不限</td></tr>
        <tr><td>结束时间：</td><td><asp:TextBox ID="TextBox6" runat="server" /> 不填为不限</td></tr>
        <tr><td>广告代码：</td><td><asp:TextBox ID="TextBox2" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
        <tr><td>显示位置：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">页面顶部</asp:ListItem><asp:ListItem Value="1">页面中部</asp:ListItem><asp:ListItem Value="2">页面底部</asp:ListItem></asp:RadioButtonList></td></tr>
    </table>
    <asp:Button ID="BtnCommit" runat="server" Text="添加" OnClick="BtnCommit_Click" />
    <a href="Advmanage.aspx">广告管理</a>
    </form>
</body>
</html>
