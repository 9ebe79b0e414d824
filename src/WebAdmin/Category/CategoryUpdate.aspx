<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CategoryUpdate.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Category.CategoryUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改类别</title></head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <h3>修改类别</h3>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <p>创建时间：<asp:TextBox ID="txtCreateTime" runat="server" ReadOnly="true" /></p>
        <p>名称：<asp:TextBox ID="txtCatName" runat="server" /></p>
        <p>父类：<asp:DropDownList ID="ddlParentId" runat="server" /></p>
        <p>页面类型：<asp:DropDownList ID="ddlPageType" runat="server"><asp:ListItem Value="0">单独页面</asp:ListItem><asp:ListItem Value="1">一级分类</asp:ListItem><asp:ListItem Value="2">二级分类</asp:ListItem><asp:ListItem Value="3">案例列表页</asp:ListItem><asp:ListItem Value="4">案列单独页</asp:ListItem></asp:DropDownList></p>
        <p>链接：<asp:TextBox ID="txtLinks" runat="server" /></p>
        <p>背景图片：<asp:TextBox ID="txtBgImage" runat="server" /> <input type="file" id="File_Upload" runat="server" />
            <asp:Button ID="btnUp" runat="server" Text="上传" OnClick="btnUp_Click" /></p>
        <p>SEO 标题：<asp:TextBox ID="txtTitle" runat="server" Columns="50" /></p>
        <p>SEO 关键字：<asp:TextBox ID="txtKeyWords" runat="server" Columns="50" /></p>
        <p>SEO 描述：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></p>
        <p>显示顺序：<asp:TextBox ID="txtShowOrder" runat="server" Columns="4" /></p>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /> <a href="CategoryList.aspx">返回</a></p>
    </form>
</body>
</html>
