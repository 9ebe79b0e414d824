<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ScrollFocusPictureList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.ScrollFocusPicture.ScrollFocusPictureList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>焦点图片：<%= CatName %></title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>焦点图片：<%= CatName %></h3>
        <p><asp:Repeater ID="rptPic" runat="server"><ItemTemplate><a href='<%# Eval("SFLink") %>' target="_blank"><img src='<%# Eval("SFSrc") %>' alt='<%# Eval("SFName") %>' height="80" /></a> </ItemTemplate></asp:Repeater></p>
        <p><asp:LinkButton ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
        <table>
            <tr id="trAddContent" runat="server" visible="false">
                <td>
                    <asp:TextBox ID="txtId" runat="server" Visible="false" />
                    <p>名称：<asp:TextBox ID="txtSFName" runat="server" /></p>
                    <p>链接：<asp:TextBox ID="txtSFLink" runat="server" Columns="50" /></p>
                    <p>图片：<asp:TextBox ID="txtSFSrc" runat="server" /> <input type="file" id="File_Upload" runat="server" /> <asp:Button ID="btnUp" runat="server" Text="上传" OnClick="btnUp_Click" /></p>
                    <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" /></p>
                    <p>类别编号：<asp:TextBox ID="txtCatId" runat="server" ReadOnly="true" Columns="6" />
                        修改时间：<asp:TextBox ID="txtModifyTime" runat="server" ReadOnly="true" />
                        添加人：<asp:TextBox ID="txtAddUser" runat="server" ReadOnly="true" /></p>
                    <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /></p>
                </td>
            </tr>
        </table>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="SFName" HeaderText="名称" />
                <asp:BoundField DataField="SFLink" HeaderText="链接" />
                <asp:TemplateField HeaderText="顺序"><ItemTemplate><asp:TextBox ID="txtOrder" runat="server" Columns="4" Text='<%# Eval("ShowOrder") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <asp:LinkButton runat="server" CommandName="modify" CommandArgument='<%# Eval("Id") %>' Text="修改" />
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnOrder" runat="server" Text="保存顺序" OnClick="btnOrder_Click" /></p>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
