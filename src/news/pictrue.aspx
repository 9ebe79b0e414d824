<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="pictrue.aspx.cs" Inherits="PrileTra.Web.news.Pictrue" %>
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
        <div class="content"><asp:Literal ID="litContent" runat="server" /></div>
        <p class="crumbs"><a href="/">首页</a> &gt; <asp:HyperLink ID="hlParent2" runat="server" /> &gt; <asp:HyperLink ID="hlCat2" runat="server" /></p>
        <div class="block"><h3>相关文章</h3>
            <ul><asp:Repeater ID="rptRelation" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3>热门文章</h3>
            <ul><asp:Repeater ID="rptCommend" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
    </div>
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
