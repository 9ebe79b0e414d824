<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CasePictrueList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.CasePictrue.CasePictrueList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= CatName %></title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3><%= CatName %></h3>
        <p><asp:LinkButton ID="btnAdd" runat="server" Text="添加图片" OnClick="btnAdd_Click" /></p>
        <table>
            <tr id="trAddContent" runat="server" visible="false">
                <td>
                    <asp:TextBox ID="txtId" runat="server" Visible="false" />
                    <p>标题：<asp:TextBox ID="txtTilte" runat="server" /></p>
                    <p>图片：<asp:TextBox ID="txtSrc" runat="server" /> <input type="file" id="File_Upload" runat="server" /> <asp:Button ID="btnUp" runat="server" Text="上传" OnClick="btnUp_Click" /></p>
                    <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" /></p>
                    <p>类别编号：<asp:TextBox ID="txtCatId" runat="server" ReadOnly="true" Columns="6" />
                        添加时间：<asp:TextBox ID="txtCreateTime" runat="server" ReadOnly="true" />
                        添加人：<asp:TextBox ID="txtAddUser" runat="server" ReadOnly="true" /></p>
                    <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /></p>
                </td>
            </tr>
        </table>
        <asp:DataList ID="dlList" runat="server" RepeatColumns="5" OnItemCommand="dlList_ItemCommand">
            <ItemTemplate>
                <img src='<%# Eval("Src") %>' alt="" width="120" /><br /><%# Eval("Tilte") %><br />
                <asp:LinkButton runat="server" CommandName="modify" CommandArgument='<%# Eval("Id") %>' Text="修改" />
                <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
            </ItemTemplate>
        </asp:DataList>
        <h3>页面内容</h3>
        <p><asp:Button ID="btnSave2" runat="server" Text="保存页面内容" OnClick="btnSave_Click" /></p>
        <FCKeditorV2:FCKeditor ID="FCKContent" runat="server" />
        <p><asp:Button ID="btnSave" runat="server" Text="保存页面内容" OnClick="btnSave_Click" /></p>
    </form>
</body>
</html>
