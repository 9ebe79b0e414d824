<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebTest.aspx.cs" Inherits="PrileTra.Web.WebTest" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WebTest</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
