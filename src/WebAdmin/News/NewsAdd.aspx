<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsAdd.aspx.cs" Inherits="PrileTra.Web.WebAdmin.News.NewsAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加新闻：<%= CatName %></title></head>
<body>
    <form id="form1" runat="server">
        <h3>添加新闻：<%= CatName %></h3>
        <p>标题：<asp:TextBox ID="txtTitle" runat="server" Columns="60" /></p>
        <p>关键字：<asp:TextBox ID="txtKeyWords" runat="server" Columns="60" /></p>
        <p>描述：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></p>
        <p>内容：</p>
        <FCKeditorV2:FCKeditor ID="FCKContent" runat="server" />
        <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" Text="0" /></p>
        <p><asp:CheckBox ID="chkIndex" runat="server" Text="首页推荐" /> <asp:CheckBox ID="chkList" runat="server" Text="列表推荐" /> <asp:CheckBox ID="chkDetails" runat="server" Text="详细推荐" /></p>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <asp:TextBox ID="txtCatId" runat="server" Visible="false" />
        <asp:TextBox ID="txtCreateTime" runat="server" Visible="false" />
        <asp:TextBox ID="txtMidifyTime" runat="server" Visible="false" />
        <asp:TextBox ID="txtAddUser" runat="server" Visible="false" />
        <p>相关文章：<asp:LinkButton ID="lbLoad" runat="server" Text="刷新" OnClick="lbLoad_Click" /></p>
        <asp:DataList ID="dlNews" runat="server"><ItemTemplate><%# Eval("Title") %></ItemTemplate></asp:DataList>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
            <a href="NewsList.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>">返回</a></p>
    </form>
</body>
</html>
