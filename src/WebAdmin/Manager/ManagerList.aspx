<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ManagerList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Manager.ManagerList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理员</title></head>
<body>
    <form id="form1" runat="server">
        <h3>管理员 <a href="ManagerAdd.aspx">添加</a></h3>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="UserName" HeaderText="用户名" />
                <asp:BoundField DataField="RealName" HeaderText="姓名" />
                <asp:TemplateField HeaderText="权限组"><ItemTemplate><%# GetPowerName((int)Eval("GroupId")) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="CreateDate" HeaderText="创建时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <a href='ManagerUpdate.aspx?id=<%# Eval("Id") %>'>修改</a>
                    <asp:LinkButton runat="server" CommandName="resetpwd" CommandArgument='<%# Eval("Id") %>' Text="重置密码" />
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
