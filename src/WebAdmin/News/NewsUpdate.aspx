<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsUpdate.aspx.cs" Inherits="PrileTra.Web.WebAdmin.News.NewsUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改新闻：<%= CatName %></title></head>
<body>
    <form id="form1" runat="server">
        <h3>修改新闻：<%= CatName %></h3>
        <p>标题：<asp:TextBox ID="txtTitle" runat="server" Columns="60" /></p>
        <p>关键字：<asp:TextBox ID="txtKeyWords" runat="server" Columns="60" /></p>
        <p>描述：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></p>
        <p>内容：</p>
        <FCKeditorV2:FCKeditor ID="FCKContent" runat="server" />
        <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" Text="0" /></p>
        <p><asp:CheckBox ID="chkIndex" runat="server" Text="首页推荐" /> <asp:CheckBox ID="chkList" runat="server" Text="列表推荐" /> <asp:CheckBox ID="chkDetails" runat="server" Text="详细推荐" /></p>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <p>类别编号：<asp:TextBox ID="txtCatId" runat="server" Columns="6" />
            添加时间：<asp:TextBox ID="txtCreateTime" runat="server" />
            修改时间：<asp:TextBox ID="txtMidifyTime" runat="server" ReadOnly="true" />
            添加人：<asp:TextBox ID="txtAddUser" runat="server" ReadOnly="true" /></p>
        <p>相关文章：<a href="NewsChoose.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>&newsid=<%= NewsId %>" target="_blank">选择</a>
            <asp:Button ID="btnLoadNews" runat="server" Text="刷新" OnClick="btnLoadNews_Click" /></p>
        <asp:DataList ID="dlNews" runat="server"><ItemTemplate><%# Eval("Title") %></ItemTemplate></asp:DataList>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
            <a href="NewsList.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>">返回</a></p>
    </form>
</body>
</html>
