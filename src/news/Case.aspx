<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Case.aspx.cs" Inherits="PrileTra.Web.News.Case" %>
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
    <div class="main">
        <p class="crumbs"><a href="/">首页</a> &gt; <asp:HyperLink ID="hlParent" runat="server" /> &gt; <asp:HyperLink ID="hlCat" runat="server" /></p>
        <h1><asp:Literal ID="litTitle" runat="server" /></h1>
        <p class="description"><asp:Literal ID="litDescription" runat="server" /></p>
        <div class="content"><asp:Literal ID="litContent" runat="server" /></div>
        <p><asp:HyperLink ID="hlPrevNews" runat="server" /></p>
        <p><asp:HyperLink ID="hlNextNews" runat="server" /></p>
        <p class="crumbs"><a href="/">首页</a> &gt; <asp:HyperLink ID="hlParent2" runat="server" /> &gt; <asp:HyperLink ID="hlCat2" runat="server" /></p>
        <div class="block"><h3>推荐文章</h3>
            <ul><asp:Repeater ID="rptRelation" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
    </div>
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
