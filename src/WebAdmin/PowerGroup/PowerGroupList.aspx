<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PowerGroupList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.PowerGroup.PowerGroupList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>权限组</title></head>
<body>
    <form id="form1" runat="server">
        <h3>权限组</h3>
        <p><asp:LinkButton ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
        <table>
            <tr id="trAddContent" runat="server" visible="false">
                <td>
                    <asp:TextBox ID="txtId" runat="server" Visible="false" />
                    名称：<asp:TextBox ID="txtPowerName" runat="server" />
                    备注：<asp:TextBox ID="txtRemark" runat="server" />
                    创建时间：<asp:TextBox ID="txtCreateDate" runat="server" />
                    <asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
                </td>
            </tr>
        </table>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="PowerName" HeaderText="名称" />
                <asp:BoundField DataField="Remark" HeaderText="备注" />
                <asp:BoundField DataField="CreateDate" HeaderText="创建时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <asp:LinkButton runat="server" CommandName="modify" CommandArgument='<%# Eval("Id") %>' Text="修改" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
