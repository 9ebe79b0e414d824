<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="search.aspx.cs" Inherits="PrileTra.Web.search" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>搜索</title>
    <link rel="stylesheet" href="/css/style.css" />
</head>
<body>
    <uc:Top ID="Top1" runat="server" />
    <div class="main">
        <h2>搜索“<%= HttpUtility.HtmlEncode(s) %>”，共 <%= recordCount %> 条</h2>
        <ul><asp:Repeater ID="rptList" runat="server"><ItemTemplate>
            <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
        </ItemTemplate></asp:Repeater></ul>
        <div id="divPager" runat="server" class="pager"></div>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
