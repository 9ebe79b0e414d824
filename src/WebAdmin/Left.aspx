<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Left.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Left" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>菜单</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="rptNews" runat="server" OnItemDataBound="rptNews_ItemDataBound">
            <ItemTemplate>
                <h4><%# Eval("Text") %><asp:Literal ID="litId" runat="server" Text='<%# Eval("Value") %>' Visible="false" /></h4>
                <ul><asp:Repeater ID="rptChild" runat="server"><ItemTemplate>
                    <li><a href='<%# GetNewsLink((int)Eval("PageType")) %>?id=<%# Eval("Id") %>&name=<%# HttpUtility.UrlEncode((string)Eval("CatName")) %>' target="main"><%# Eval("CatName") %></a></li>
                </ItemTemplate></asp:Repeater></ul>
            </ItemTemplate>
        </asp:Repeater>
        <h4>焦点图片</h4>
        <ul><asp:Repeater ID="rptFocus" runat="server"><ItemTemplate>
            <li><a href='ScrollFocusPicture/ScrollFocusPictureList.aspx?id=<%# Eval("Id") %>&name=<%# HttpUtility.UrlEncode((string)Eval("CatName")) %>' target="main"><%# Eval("CatName") %></a></li>
        </ItemTemplate></asp:Repeater></ul>
        <h4>系统</h4>
        <ul>
            <% if (IsAdmin) { %>
            <li><a href="Category/CategoryList.aspx" target="main">类别管理</a></li>
            <li><a href="CategoryPage/CategoryPageList.aspx" target="main">类别页面</a></li>
            <li><a href="FriendLink/FriendLinkList.aspx" target="main">友情链接</a></li>
            <li><a href="AdPosition/AdPositionList.aspx" target="main">广告位</a></li>
            <li><a href="AdBar/AdBarList.aspx" target="main">广告条</a></li>
            <li><a href="Manager/ManagerList.aspx" target="main">管理员</a></li>
            <li><a href="PowerGroup/PowerGroupList.aspx" target="main">权限组</a></li>
            <% } %>
            <li><a href="Admin/AdminPass.aspx" target="main">修改密码</a></li>
        </ul>
    </form>
</body>
</html>
