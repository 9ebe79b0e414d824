<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_default.aspx.cs" Inherits="PrileTra.Web._default" %>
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
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(17) %>">最新动态</a></h3>
            <ul><asp:Repeater ID="rpt17" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>" target="_blank"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(16) %>">媒体报道</a></h3>
            <ul><asp:Repeater ID="rpt16" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>" target="_blank"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(15) %>">行业资讯</a></h3>
            <ul><asp:Repeater ID="rpt15" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>" target="_blank"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(3) %>">O型腿</a></h3><ul id="oxtLeg1" runat="server"></ul><ul id="oxtLeg2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(4) %>">X型腿</a></h3><ul id="xxt1" runat="server"></ul><ul id="xxt2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(5) %>">不对称型腿</a></h3><ul id="bdcxt1" runat="server"></ul><ul id="bdcxt2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(6) %>">增高</a></h3><ul id="zgt1" runat="server"></ul><ul id="zgt2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(7) %>">瘦小腿</a></h3><ul id="sxt1" runat="server"></ul><ul id="sxt2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(8) %>">大腿塑形</a></h3><ul id="dtsx1" runat="server"></ul><ul id="dtsx2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(9) %>">腿部综合塑形</a></h3><ul id="tbzhsx1" runat="server"></ul><ul id="tbzhsx2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCatLinks(10) %>">腿部修复</a></h3><ul id="tbxf1" runat="server"></ul><ul id="tbxf2" runat="server"></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCaseCatLinks(48) %>">案例故事</a></h3>
            <asp:Repeater ID="rptStory" runat="server"><ItemTemplate>
                <p><a href="<%# WebLinks.GetCaseLink(Eval("Id")) %>" target="_blank"><img src="<%# Eval("Src") %>" alt="" width="100" /> <%# Eval("Name") %></a>
                <%# GetSubString(Eval("Description"), 100) %></p>
            </ItemTemplate></asp:Repeater></div>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
