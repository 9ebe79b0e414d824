<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Top.ascx.cs" Inherits="PrileTra.Web.UserControls.Top" %>
<div class="top">
    <ul class="nav">
        <li<%= CatId == 1 ? " class=\"current\"" : "" %>><a href="/">首页</a></li>
        <% foreach (PrileTra.Model.Category item in PrileTra.Cache.Category.Instance.GetNotParentCatList()) { if (item.PageType == 1) { %>
        <li<%= CatId == item.Id ? " class=\"current\"" : "" %>><a href="<%= WebLinks.GetCatLinks(item.Id) %>"><%= item.CatName %></a></li>
        <% } } %>
        <li<%= CatId == 14 ? " class=\"current\"" : "" %>><a href="/ContactUs.aspx">联系我们</a></li>
    </ul>
    <form action="/search.html" method="get">
        <input type="text" name="s" /> <input type="submit" value="搜索" />
    </form>
    <img class="banner" src="<%= BgImage %>" alt="" width="980" height="120" />
</div>
