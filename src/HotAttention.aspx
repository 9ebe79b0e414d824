<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="HotAttention.aspx.cs" Inherits="PrileTra.Web.HotAttention" %>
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
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(15) %>">行业资讯</a></h3>
            <p><%= desc15 %> <a href="<%= href15 %>">[详细]</a></p>
            <ul><asp:Repeater ID="rpt15" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(16) %>">媒体报道</a></h3>
            <p><%= desc16 %> <a href="<%= href16 %>">[详细]</a></p>
            <ul><asp:Repeater ID="rpt16" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(17) %>">最新动态</a></h3>
            <p><%= desc17 %> <a href="<%= href17 %>">[详细]</a></p>
            <ul><asp:Repeater ID="rpt17" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
