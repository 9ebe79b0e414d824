<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Case.aspx.cs" Inherits="PrileTra.Web.Case" %>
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
        <div class="block"><h3><a href="<%= WebLinks.GetCaseCatLinks(59) %>">典型案例</a></h3>
            <asp:Repeater ID="rptCase" runat="server"><ItemTemplate>
                <p><a href="<%# WebLinks.GetCaseLink(Eval("Id")) %>"><img src="<%# Eval("Src") %>" alt="" width="150" /> <%# Eval("Name") %></a>
                <%# GetSubString(Eval("Description"), 100) %></p>
            </ItemTemplate></asp:Repeater></div>
        <div class="block"><h3><a href="<%= WebLinks.GetCaseCatLinks(48) %>">案例故事</a></h3>
            <asp:Repeater ID="rptStory" runat="server"><ItemTemplate>
                <p><a href="<%# WebLinks.GetCaseLink(Eval("Id")) %>"><img src="<%# Eval("Src") %>" alt="" width="150" /> <%# Eval("Name") %></a>
                <%# GetSubString(Eval("Description"), 100) %></p>
            </ItemTemplate></asp:Repeater></div>
    </div>
    <uc:Right ID="Right1" runat="server" />
    <uc:Footer ID="Footer1" runat="server" />
</body>
</html>
