<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsChoose.aspx.cs" Inherits="PrileTra.Web.WebAdmin.News.NewsChoose" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>选择相关文章：<%= CatName %></title><script type="text/javascript" src="/stubs/Calendar/Calendar.js"></script></head>
<body>
    <form id="form1" runat="server">
        <h3>选择相关文章：<%= CatName %></h3>
        <p>标题：<asp:TextBox ID="txtTitle" runat="server" /> 日期：<asp:TextBox ID="txtDate" runat="server" Columns="10" /> <asp:DropDownList ID="ddlCommend" runat="server"><asp:ListItem Value="0">全部</asp:ListItem><asp:ListItem Value="1">首页推荐</asp:ListItem><asp:ListItem Value="2">列表推荐</asp:ListItem><asp:ListItem Value="3">详细推荐</asp:ListItem></asp:DropDownList>
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chk" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:TemplateField HeaderText="标题"><ItemTemplate><asp:Literal ID="litTitle" runat="server" Text='<%# Eval("Title") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
        <p><asp:Button ID="btnSelect" runat="server" Text="添加选中" OnClick="btnSelect_Click" /></p>
        <p>已选：</p>
        <asp:ListBox ID="lbList" runat="server" SelectionMode="Multiple" Rows="8" />
        <p><asp:Button ID="btnDelete" runat="server" Text="删除选中" OnClick="btnDelete_Click" /></p>
    </form>
</body>
</html>
