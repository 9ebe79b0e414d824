<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Right.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Right" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>欢迎</title></head>
<body>
    <form id="form1" runat="server">
        <h2>欢迎使用后台管理</h2>
        <p>请从左侧菜单选择要管理的内容。</p>
    </form>
</body>
</html>
