<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>后台登录</title>
</head>
<body>
    <form id="Form1" runat="server">
        <h2>后台登录</h2>
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>密　码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
        <p>验证码：<asp:TextBox ID="txtVcode" runat="server" Columns="6" />
            <asp:Image ID="imgCcode" runat="server" ImageUrl="CheckCode.aspx" AlternateText="验证码" onclick="this.src='CheckCode.aspx?'+Math.random()" /></p>
        <p><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /> <asp:Label ID="lblMsg" runat="server" /></p>
    </form>
</body>
</html>
