<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="List.aspx.cs" Inherits="PrileTra.Web.list.List" %>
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
        <p class="crumbs"><a href="/">首页</a> &gt; <asp:HyperLink ID="hlCatParent" runat="server" /> &gt; <asp:HyperLink ID="hlCat" runat="server" /></p>
        <ul><asp:Repeater ID="rptList" runat="server"><ItemTemplate>
            <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a> <%# Eval("MidifyTime", "{0:yyyy-MM-dd}") %></li>
        </ItemTemplate></asp:Repeater></ul>
        <div id="divPager" runat="server" class="pager"></div>
        <p class="crumbs"><a href="/">首页</a> &gt; <asp:HyperLink ID="hlCatParent1" runat="server" /> &gt; <asp:HyperLink ID="hlCat1" runat="server" /></p>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
