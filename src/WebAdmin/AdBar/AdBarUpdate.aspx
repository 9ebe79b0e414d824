<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdBarUpdate.aspx.cs" Inherits="PrileTra.Web.WebAdmin.AdBar.AdBarUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改广告条</title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>修改广告条</h3>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <p>广告位：<asp:DropDownList ID="ddlAdPosId" runat="server" /></p>
        <p>类别：<asp:DropDownList ID="ddlCatId" runat="server" /></p>
        <p>名称：<asp:TextBox ID="txtAdBarName" runat="server" /></p>
        <p>链接：<asp:TextBox ID="txtAdBarLink" runat="server" Columns="50" /></p>
        <p>图片：<asp:TextBox ID="txtAdBarSrc" runat="server" /> <input type="file" id="File_Upload" runat="server" /> <asp:Button ID="btnUp" runat="server" Text="上传" OnClick="btnUp_Click" /></p>
        <p>添加人：<asp:TextBox ID="txtAddUser" runat="server" ReadOnly="true" /> 修改时间：<asp:TextBox ID="txtModifyTime" runat="server" ReadOnly="true" /></p>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /> <a href="AdBarList.aspx">返回</a></p>
    </form>
</body>
</html>
