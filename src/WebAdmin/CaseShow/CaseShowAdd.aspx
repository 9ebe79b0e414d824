<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CaseShowAdd.aspx.cs" Inherits="PrileTra.Web.WebAdmin.CaseShow.CaseShowAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加案例：<%= CatName %></title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>添加案例：<%= CatName %></h3>
        <p>名称：<asp:TextBox ID="txtName" runat="server" Columns="60" /></p>
        <p>关键字：<asp:TextBox ID="txtKeyWords" runat="server" Columns="60" /></p>
        <p>描述：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></p>
        <p>图片：<asp:TextBox ID="txtSrc" runat="server" /> <input type="file" id="File_Upload" runat="server" /> <asp:Button ID="btnUp" runat="server" Text="上传" OnClick="btnUp_Click" /></p>
        <p>内容：</p>
        <FCKeditorV2:FCKeditor ID="FCKContent" runat="server" />
        <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" Text="0" /></p>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <asp:TextBox ID="txtCatId" runat="server" Visible="false" />
        <asp:TextBox ID="txtModifyTime" runat="server" Visible="false" />
        <asp:TextBox ID="txtModifyUser" runat="server" Visible="false" />
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
            <a href="CaseShowList.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>">返回</a></p>
    </form>
</body>
</html>
