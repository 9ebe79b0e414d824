<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="top.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Top" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台管理</title></head>
<body>
    <form id="Form1" runat="server" target="_top">
        <b>后台管理</b> 当前用户：<%= adminuser %>
        <asp:ImageButton ID="btnQuit" runat="server" ImageUrl="~/images/quit.png" AlternateText="退出" OnClick="btnQuit_Click" />
    </form>
</body>
</html>
