<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CategoryPageList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.CategoryPage.CategoryPageList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>类别页面</title></head>
<body>
    <form id="form1" runat="server">
        <h3>类别页面</h3>
        <p><asp:LinkButton ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
        <table>
            <tr id="trAddContent" runat="server" visible="false">
                <td>
                    <asp:TextBox ID="txtId" runat="server" Visible="false" />
                    <p>类别编号：<asp:TextBox ID="txtCatId" runat="server" Columns="6" /></p>
                    <p>内容：<asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="8" Columns="80" /></p>
                    <p>修改时间：<asp:TextBox ID="txtModifyTime" runat="server" /> 修改人：<asp:TextBox ID="txtModifyUser" runat="server" /></p>
                    <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /></p>
                </td>
            </tr>
        </table>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="CatId" HeaderText="类别编号" />
                <asp:BoundField DataField="ModifyTime" HeaderText="修改时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
                <asp:BoundField DataField="ModifyUser" HeaderText="修改人" />
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <asp:LinkButton runat="server" CommandName="modify" CommandArgument='<%# Eval("Id") %>' Text="修改" />
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
