<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CategoryList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Category.CategoryList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>类别管理</title></head>
<body>
    <form id="form1" runat="server">
        <h3>类别管理</h3>
        <p><a href="CategoryAdd.aspx">添加类别</a></p>
        <p>页面类型：<asp:DropDownList ID="ddlPageType" runat="server"><asp:ListItem Value="-1">全部</asp:ListItem><asp:ListItem Value="0">单独页面</asp:ListItem><asp:ListItem Value="1">一级分类</asp:ListItem><asp:ListItem Value="2">二级分类</asp:ListItem><asp:ListItem Value="3">案例列表页</asp:ListItem><asp:ListItem Value="4">案列单独页</asp:ListItem></asp:DropDownList>
            一级类别：<asp:DropDownList ID="ddlOneLevel" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="CatName" HeaderText="名称" />
                <asp:TemplateField HeaderText="父类"><ItemTemplate><%# GetParentPageName(Eval("ParentId").ToString()) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="页面类型"><ItemTemplate><%# GetPageTypeName((int)Eval("PageType")) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="顺序"><ItemTemplate><asp:TextBox ID="txtOrder" runat="server" Columns="4" Text='<%# Eval("ShowOrder") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <a href='CategoryUpdate.aspx?id=<%# Eval("Id") %>'>修改</a>
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnOrder" runat="server" Text="保存顺序" OnClick="btnOrder_Click" /></p>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
