<%@ Page Language="C#" Inherits="manage_BBS_SearchUser" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>搜索用户</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>搜索用户</h3>
    <table>
        <tr><td>用户组：</td><td><asp:DropDownList ID="droprank" runat="server" /></td></tr>
        <tr><td>用户名：</td><td><asp:TextBox ID="TxtSearch" runat="server" />
            <asp:DropDownList ID="dropusername" runat="server"><asp:ListItem Value="0">完全匹配</asp:ListItem><asp:ListItem Value="1">部分匹配</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>帐户状态：</td><td><asp:DropDownList ID="dropstate" runat="server"><asp:ListItem Value="-1">--所有状态--</asp:ListItem><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">锁定</asp:ListItem><asp:ListItem Value="2">待审核</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>注册时间：</td><td><asp:DropDownList ID="dropbegintime" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropbegintime_SelectedIndexChanged"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem Value="1">早于</asp:ListItem><asp:ListItem Value="2">等于</asp:ListItem><asp:ListItem Value="3">晚于</asp:ListItem></asp:DropDownList>
            <asp:TextBox ID="TextBox1" runat="server" Visible="false" /></td></tr>
        <tr><td>最后登录时间：</td><td><asp:DropDownList ID="droplasttime" runat="server" AutoPostBack="true" OnSelectedIndexChanged="droplasttime_SelectedIndexChanged"><asp:ListItem Value="0">不限</asp:ListItem><asp:ListItem Value="1">早于</asp:ListItem><asp:ListItem Value="2">等于</asp:ListItem><asp:ListItem Value="3">晚于</asp:ListItem></asp:DropDownList>
            <asp:TextBox ID="TextBox2" runat="server" Visible="false" /></td></tr>
        <tr><td>排序：</td><td><asp:DropDownList ID="dropName" runat="server"><asp:ListItem Value="0">用户ID</asp:ListItem><asp:ListItem Value="1">用户名</asp:ListItem><asp:ListItem Value="2">注册时间</asp:ListItem><asp:ListItem Value="3">最后登录时间</asp:ListItem><asp:ListItem Value="4">发帖数</asp:ListItem></asp:DropDownList>
            <asp:DropDownList ID="dropsort" runat="server"><asp:ListItem Value="0">升序</asp:ListItem><asp:ListItem Value="1">降序</asp:ListItem></asp:DropDownList></td></tr>
    </table>
    <asp:Button ID="BtnSearch" runat="server" Text="搜索" PostBackUrl="AdminUser.aspx?type=seach" />
    </form>
</body>
</html>
