<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Ask.aspx.cs" Inherits="PrileTra.Web.Ask" %>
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
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(51) %>">O型腿问答</a></h3>
            <ul><asp:Repeater ID="rpt51" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(52) %>">X型腿问答</a></h3>
            <ul><asp:Repeater ID="rpt52" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(53) %>">不对称型腿问答</a></h3>
            <ul><asp:Repeater ID="rpt53" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(54) %>">增高问答</a></h3>
            <ul><asp:Repeater ID="rpt54" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(55) %>">瘦小腿问答</a></h3>
            <ul><asp:Repeater ID="rpt55" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(56) %>">大腿塑形问答</a></h3>
            <ul><asp:Repeater ID="rpt56" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(57) %>">腿部综合塑形问答</a></h3>
            <ul><asp:Repeater ID="rpt57" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(58) %>">腿部修复问答</a></h3>
            <ul><asp:Repeater ID="rpt58" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
