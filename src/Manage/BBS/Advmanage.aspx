<%@ Page Language="C#" Inherits="manage_BBS_Advmanage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>广告管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>广告管理</h3>
    <div>广告类型：<asp:DropDownList ID="DDLType" runat="server" /> <a href="AdvContent.aspx">添加广告</a></div>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand" EmptyDataText="没有广告">
        <PagerSettings Visible="false" />
        <Columns>
            <asp:TemplateField HeaderText="选择"><ItemTemplate><asp:CheckBox ID="chkSel" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="AdsID" HeaderText="ID" />
            <asp:BoundField DataField="Title" HeaderText="广告标题" />
            <asp:TemplateField HeaderText="广告类别"><ItemTemplate><%# GetAdvType(Eval("TypeID").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="广告风格"><ItemTemplate><%# GetAdvStyle(Eval("StyleID").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="是否使用"><ItemTemplate><%# GetBool(Eval("IsUse").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="操作"><ItemTemplate><asp:Button ID="BtnEdit" runat="server" Text="编辑" CommandName="Edit" CommandArgument='<%# Eval("AdsID") %>' /> <asp:Button ID="BtnDel" runat="server" Text="删除" CommandName="Del" CommandArgument='<%# Eval("AdsID") %>' OnClientClick="return confirm('确定删除此广告吗？');" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:CheckBox ID="CheckSelectAll" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="cbAll_CheckedChanged" />
    <asp:Button ID="BtnPause" runat="server" Text="删除选中的广告" OnClick="BtnPause_Click" OnClientClick="return confirm('确定删除选中的广告吗？');" />
    <div>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
        第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页
        每页 <asp:TextBox ID="txtPage" runat="server" Columns="3" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" /> 条
        转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</div>
    </form>
</body>
</html>
