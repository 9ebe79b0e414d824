<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdPositionList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.AdPosition.AdPositionList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>广告位</title></head>
<body>
    <form id="form1" runat="server">
        <h3>广告位</h3>
        <p><asp:LinkButton ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
        <table>
            <tr id="trAddContent" runat="server" visible="false">
                <td>
                    <asp:TextBox ID="txtId" runat="server" Visible="false" />
                    名称：<asp:TextBox ID="txtAdPostionName" runat="server" />
                    备注：<asp:TextBox ID="txtRemark" runat="server" />
                    <asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
                </td>
            </tr>
        </table>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="AdPostionName" HeaderText="名称" />
                <asp:BoundField DataField="Remark" HeaderText="备注" />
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
