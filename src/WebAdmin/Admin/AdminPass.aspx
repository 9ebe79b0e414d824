<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminPass.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Admin.AdminPass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改密码</title></head>
<body>
    <form id="form1" runat="server">
        <h3>修改密码</h3>
        <p>原密码：<asp:TextBox ID="txtOldPass" runat="server" TextMode="Password" /></p>
        <p>新密码：<asp:TextBox ID="txtNewPass" runat="server" TextMode="Password" /></p>
        <p>确认新密码：<asp:TextBox ID="txtNewPass1" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnSubmit" runat="server" Text="修改" OnClick="btnSubmit_Click" /></p>
    </form>
</body>
</html>
