<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExpertTeam.aspx.cs" Inherits="PrileTra.Web.ExpertTeam" %>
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
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(50) %>">专家介绍</a></h3>
            <p><%= desc50 %> <a href="<%= href50 %>">[详细]</a></p>
            <ul><asp:Repeater ID="rptList" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3>视频</h3>
            <embed src="<%= vSrc %>" type="application/x-shockwave-flash" width="480" height="360"></embed>
            <p><%= vTitle %></p>
            <ul><asp:Repeater ID="rptVideo" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetCaseLink(Eval("Id")) %>"><%# Eval("Name") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3>推荐文章</h3>
            <ul><asp:Repeater ID="rptCommend" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3>相关文章</h3>
            <ul><asp:Repeater ID="rptRelation" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
    </div>
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
