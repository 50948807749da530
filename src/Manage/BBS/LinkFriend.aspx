<%@ Page Language="C#" Inherits="manage_BBS_LinkFriend" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>友情链接</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>友情链接</h3>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="GridView1_RowDataBound" EmptyDataText="没有友情链接">
        <PagerSettings Visible="false" />
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" Visible='<%# GetIsUse(Eval("LinkID").ToString()) %>' /><asp:HiddenField ID="hidField" runat="server" Value='<%# Eval("LinkID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="排序"><ItemTemplate><asp:TextBox ID="TextBox5" runat="server" Columns="3" Text='<%# Eval("SortOrder") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="名称"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="地址"><ItemTemplate><asp:TextBox ID="TextBox2" runat="server" Text='<%# Eval("URL") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="简介"><ItemTemplate><asp:TextBox ID="TextBox3" runat="server" Text='<%# Eval("Intro") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Logo"><ItemTemplate><asp:TextBox ID="TextBox4" runat="server" Text='<%# Eval("Logo") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="BtnAdd" runat="server" Text="添加一行" OnClick="BtnAdd_Click" />
    <asp:Button ID="commit" runat="server" Text="全部保存" OnClick="commit_Click" />
    <asp:Button ID="btnDeleteAll" runat="server" Text="删除选中的链接" OnClick="btnDeleteAll_Click" OnClientClick="return confirm('确定删除选中的链接吗？');" />
    <div>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
        第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页
        每页 <asp:TextBox ID="txtPage" runat="server" Columns="3" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" /> 条
        转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</div>
    </form>
</body>
</html>
