<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CaseShowList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.CaseShow.CaseShowList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= CatName %></title></head>
<body>
    <form id="form1" runat="server">
        <h3><%= CatName %></h3>
        <p><a href="CaseShowAdd.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>">添加案例</a></p>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="Name" HeaderText="名称" />
                <asp:TemplateField HeaderText="图片"><ItemTemplate><img src='<%# Eval("Src") %>' alt="" height="40" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="顺序"><ItemTemplate><asp:TextBox ID="txtOrder" runat="server" Columns="4" Text='<%# Eval("ShowOrder") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <a href='CaseShowUpdate.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>&caseid=<%# Eval("Id") %>'>修改</a>
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnOrder" runat="server" Text="保存顺序" OnClick="btnOrder_Click" /></p>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
