<%@ Page Language="C#" Inherits="manage_BBS_AdminUser" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>用户管理</h3>
    <div>排序：<a href="AdminUser.aspx">默认</a> | <a href="AdminUser.aspx?types=post">按发帖数</a> | <a href="AdminUser.aspx?types=activity">按活跃时间</a> |
        <a href="AdminUser.aspx?types=register">按注册时间</a> | <a href="AdminUser.aspx?types=state">按帐户状态</a> | <a href="SearchUser.aspx">搜索用户</a></div>
    <asp:GridView ID="Egv" runat="server" AutoGenerateColumns="false" OnRowCommand="Egv_RowCommand" EmptyDataText="没有找到用户">
        <Columns>
            <asp:BoundField DataField="UserID" HeaderText="ID" />
            <asp:BoundField DataField="UserName" HeaderText="用户名" />
            <asp:BoundField DataField="UserPosts" HeaderText="发帖数" />
            <asp:BoundField DataField="UserRegisterTime" HeaderText="注册时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
            <asp:BoundField DataField="UserActivityTime" HeaderText="最后活动时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
            <asp:BoundField DataField="UserAccountStatus" HeaderText="帐户状态" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:Button ID="BtnSel" runat="server" Text="查看" CommandName="SelAdmin" CommandArgument='<%# Eval("UserID") %>' />
                    <asp:Button ID="BtnModify" runat="server" Text="修改" CommandName="ModifyAdmin" CommandArgument='<%# Eval("UserID") %>' />
                    <asp:Button ID="BtnDelete" runat="server" Text="删除" CommandName="DeleteAdmin" CommandArgument='<%# Eval("UserID") %>' OnClientClick="return confirm('确定删除此用户吗？');" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <div>共 <asp:Label ID="Allnum" runat="server" /> 个用户 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
        第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 每页 <asp:Label ID="pagess" runat="server" /> 个
        <asp:DropDownList ID="DropDownList1" runat="server" onchange="location.href='?CurrentPage='+this.value;" /></div>
    </form>
</body>
</html>
