<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CaseShowUpdate.aspx.cs" Inherits="PrileTra.Web.WebAdmin.CaseShow.CaseShowUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改案例：<%= CatName %></title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>修改案例：<%= CatName %></h3>
        <p>名称：<asp:TextBox ID="txtName" runat="server" Columns="60" /></p>
        <p>关键字：<asp:TextBox ID="txtKeyWords" runat="server" Columns="60" /></p>
        <p>描述：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="60" /></p>
        <p>图片：<asp:TextBox ID="txtSrc" runat="server" /> <input type="file" id="File_Upload" runat="server" /> <asp:Button ID="btnUp" runat="server" Text="上传" OnClick="btnUp_Click" /></p>
        <p>内容：</p>
        <FCKeditorV2:FCKeditor ID="FCKContent" runat="server" />
        <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" Text="0" /></p>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <p>类别编号：<asp:TextBox ID="txtCatId" runat="server" Columns="6" />
            修改时间：<asp:TextBox ID="txtModifyTime" runat="server" ReadOnly="true" />
            修改人：<asp:TextBox ID="txtModifyUser" runat="server" ReadOnly="true" /></p>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" />
            <a href="CaseShowList.aspx?id=<%= CatId %>&name=<%= HttpUtility.UrlEncode(CatName) %>">返回</a></p>
    </form>
</body>
</html>
