<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ContactUs.aspx.cs" Inherits="PrileTra.Web.ContactUs" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title><%= title %></title>
    <meta name="keywords" content="<%= keyWords %>" />
    <meta name="description" content="<%= description %>" />
    <link rel="stylesheet" href="/css/style.css" />
</head>
<body>
    <uc:Top ID="Top1" runat="server" />
    <div class="focus"><%= adScroll %></div>
    <div class="main">
        <h2>联系我们</h2>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
