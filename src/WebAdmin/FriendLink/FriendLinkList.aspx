<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="FriendLinkList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.FriendLink.FriendLinkList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>友情链接</title></head>
<body>
    <form id="form1" runat="server">
        <h3>友情链接</h3>
        <p><asp:LinkButton ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
        <table>
            <tr id="trAddContent" runat="server" visible="false">
                <td>
                    <asp:TextBox ID="txtId" runat="server" Visible="false" />
                    网站名称：<asp:TextBox ID="txtSiteName" runat="server" />
                    网址：<asp:TextBox ID="txtUrl" runat="server" Columns="40" />
                    显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" />
                    添加时间：<asp:TextBox ID="txtCreateTime" runat="server" ReadOnly="true" />
                    <asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
                </td>
            </tr>
        </table>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="SiteName" HeaderText="网站名称" />
                <asp:BoundField DataField="Url" HeaderText="网址" />
                <asp:TemplateField HeaderText="顺序"><ItemTemplate><asp:TextBox ID="txtOrder" runat="server" Columns="4" Text='<%# Eval("ShowOrder") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <asp:LinkButton runat="server" CommandName="modify" CommandArgument='<%# Eval("Id") %>' Text="修改" />
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnSave" runat="server" Text="保存顺序" OnClick="btnSave_Click" /></p>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
