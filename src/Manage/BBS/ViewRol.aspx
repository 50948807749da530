<%@ Page Language="C#" Inherits="manage_BBS_ViewRol" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>编辑角色</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>编辑角色</h3>
    <table>
        <tr><td>角色名称：</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
        <tr><td>描述：</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
        <tr><td>帖子附件总大小（KB）：</td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
        <tr><td>单个文件大小（KB）：</td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button4" runat="server" Text="保存" OnClick="Button4_Click" />
    <asp:Button ID="Button3" runat="server" Text="删除" OnClick="Button3_Click" OnClientClick="return confirm('确定删除此角色吗？');" />
    <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
    </form>
</body>
</html>
