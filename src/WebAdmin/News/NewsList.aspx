<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.News.NewsList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= CatName %></title><script type="text/javascript" src="/stubs/Calendar/Calendar.js"></script></head>
<body>
    <form id="form1" runat="server">
        <h3><%= CatName %></h3>
        <p><a href="NewsAdd.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>">添加新闻</a></p>
        <p>标题：<asp:TextBox ID="txtTitle" runat="server" /> 日期：<asp:TextBox ID="txtDate" runat="server" Columns="10" /> <asp:DropDownList ID="ddlCommend" runat="server"><asp:ListItem Value="0">全部</asp:ListItem><asp:ListItem Value="1">首页推荐</asp:ListItem><asp:ListItem Value="2">列表推荐</asp:ListItem><asp:ListItem Value="3">详细推荐</asp:ListItem></asp:DropDownList>
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <script type="text/javascript">
            function toggle(a, id, type) {
                var x = new XMLHttpRequest();
                x.open("GET", "AjaxStatus.ashx?id=" + id + "&type=" + type + "&r=" + Math.random());
                x.onload = function () { if (x.responseText == "1") a.innerHTML = a.innerHTML == "是" ? "否" : "是"; };
                x.send();
            }
        </script>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="Title" HeaderText="标题" />
                <asp:BoundField DataField="MidifyTime" HeaderText="修改时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
                <asp:TemplateField HeaderText="首页推荐"><ItemTemplate><a href="javascript:void(0)" onclick="toggle(this, <%# Eval("Id") %>, 1)"><%# (int)Eval("IndexCommend") == 1 ? "是" : "否" %></a></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="列表推荐"><ItemTemplate><a href="javascript:void(0)" onclick="toggle(this, <%# Eval("Id") %>, 2)"><%# (int)Eval("ListCommend") == 1 ? "是" : "否" %></a></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="详细推荐"><ItemTemplate><a href="javascript:void(0)" onclick="toggle(this, <%# Eval("Id") %>, 3)"><%# (int)Eval("DetailsCommend") == 1 ? "是" : "否" %></a></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="顺序"><ItemTemplate><asp:TextBox ID="txtOrder" runat="server" Columns="4" Text='<%# Eval("ShowOrder") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <a href='NewsUpdate.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>&newsid=<%# Eval("Id") %>'>修改</a>
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnOrder" runat="server" Text="保存顺序" OnClick="btnOrder_Click" /></p>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
