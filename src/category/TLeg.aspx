<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TLeg.aspx.cs" Inherits="PrileTra.Web.category.TLeg" %>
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
        <div class="block"><h3><a href="<%= WebLinks.GetListLinks(43) %>">腿部综合塑形介绍</a></h3>
            <p><%= desc %> <a href="<%= href %>">[详细]</a></p>
            <ul><asp:Repeater ID="rpt43" runat="server"><ItemTemplate>
                <li><a href="<%# WebLinks.GetNewsLinks(Eval("Id")) %>"><%# Eval("Title") %></a></li>
            </ItemTemplate></asp:Repeater></ul></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCasePictrue(44) %>">腿部综合塑形案例</a></h3>
            <asp:Repeater ID="rptCase44" runat="server"><ItemTemplate>
                <a href="<%# WebLinks.GetCasePictrue(Eval("CatId")) %>"><img src="<%# Eval("Src") %>" alt="" width="150" /> <%# Eval("Tilte") %></a>
            </ItemTemplate></asp:Repeater></div>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
