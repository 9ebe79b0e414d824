<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ManagerAdd.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Manager.ManagerAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加管理员</title></head>
<body>
    <form id="form1" runat="server">
        <h3>添加管理员</h3>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <asp:TextBox ID="txtCreateDate" runat="server" Visible="false" />
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>密码：<asp:TextBox ID="txtPassWord" runat="server" TextMode="Password" /></p>
        <p>姓名：<asp:TextBox ID="txtRealName" runat="server" /></p>
        <p>邮箱：<asp:TextBox ID="txtEmail" runat="server" /></p>
        <p>权限组：<asp:DropDownList ID="ddlGroup" runat="server" /></p>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /> <a href="ManagerList.aspx">返回</a></p>
    </form>
</body>
</html>
