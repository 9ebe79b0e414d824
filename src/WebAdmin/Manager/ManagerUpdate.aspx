<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ManagerUpdate.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Manager.ManagerUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改管理员</title></head>
<body>
    <form id="form1" runat="server">
        <h3>修改管理员</h3>
        <asp:TextBox ID="txtId" runat="server" Visible="false" />
        <p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
        <p>密码（显示为 MD5，改写即设新密码）：<asp:TextBox ID="txtPassWord" runat="server" Columns="40" /></p>
        <p>姓名：<asp:TextBox ID="txtRealName" runat="server" /></p>
        <p>邮箱：<asp:TextBox ID="txtEmail" runat="server" /></p>
        <p>创建时间：<asp:TextBox ID="txtCreateDate" runat="server" ReadOnly="true" /></p>
        <p>权限组：<asp:DropDownList ID="ddlGroup" runat="server" /></p>
        <p><asp:Button ID="btnOk" runat="server" Text="保存" OnClick="btnOk_Click" /> <a href="ManagerList.aspx">返回</a></p>
    </form>
</body>
</html>
