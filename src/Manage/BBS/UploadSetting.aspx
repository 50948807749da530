<%@ Page Language="C#" Inherits="manage_BBS_UploadSetting" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>上传设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <h3>上传设置</h3>
    <table>
        <tr><td>上传功能：</td><td><asp:RadioButtonList ID="ChooseUpload" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">开启</asp:ListItem><asp:ListItem Value="0">关闭</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>附件保存方式：</td><td><asp:RadioButtonList ID="AnnexSaveMode" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">按年月目录</asp:ListItem><asp:ListItem Value="1">按日期目录</asp:ListItem><asp:ListItem Value="2">按版块目录</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>头像文件大小（KB）：</td><td><asp:TextBox ID="TxtHeadFileSize" runat="server" /></td></tr>
        <tr><td>单个附件大小（KB）：</td><td><asp:TextBox ID="TetSizeSingle" runat="server" /></td></tr>
        <tr><td>每帖最多附件数：</td><td><asp:TextBox ID="TetSetMaxUpload" runat="server" /></td></tr>
        <tr><td>允许的附件类型：</td><td><asp:TextBox ID="TetUploadiAttachmentTypes" runat="server" /></td></tr>
        <tr><td>水印组件：</td><td><asp:RadioButtonList ID="WatermarkImageComponents" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">关闭</asp:ListItem><asp:ListItem Value="1">AspJpeg</asp:ListItem><asp:ListItem Value="2">GDI+</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>水印效果：</td><td><asp:RadioButtonList ID="WatermarkEffect" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">文字水印</asp:ListItem><asp:ListItem Value="1">图片水印</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>水平位置：</td><td><asp:RadioButtonList ID="WatermarkLevelPosition" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">左</asp:ListItem><asp:ListItem Value="1">中</asp:ListItem><asp:ListItem Value="2">右</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>垂直位置：</td><td><asp:RadioButtonList ID="WatermarkVerticalPosition" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0">上</asp:ListItem><asp:ListItem Value="1">中</asp:ListItem><asp:ListItem Value="2">下</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>水印文字：</td><td><asp:TextBox ID="TxtWatermarkText" runat="server" /></td></tr>
        <tr><td>文字大小：</td><td><asp:TextBox ID="TetWatermarkTextSize" runat="server" /></td></tr>
        <tr><td>文字颜色：</td><td><asp:TextBox ID="Titlecolor" runat="server" /></td></tr>
        <tr><td>文字加粗：</td><td><asp:RadioButtonList ID="WatermarkTextBold" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem></asp:RadioButtonList></td></tr>
        <tr><td>水印图片路径：</td><td><asp:TextBox ID="TxtWatermarkImagePath" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button2" runat="server" Text="保存设置" OnClick="Button2_Click" />
    </form>
</body>
</html>
