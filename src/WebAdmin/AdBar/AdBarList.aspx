<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdBarList.aspx.cs" Inherits="PrileTra.Web.WebAdmin.AdBar.AdBarList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>广告条</title></head>
<body>
    <form id="form1" runat="server">
        <h3>广告条</h3>
        <p><a href="AdBarAdd.aspx">添加广告条</a></p>
        <asp:GridView ID="gvData" runat="server" AutoGenerateColumns="false" OnRowCommand="gvData_RowCommand">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="编号" />
                <asp:BoundField DataField="AdBarName" HeaderText="名称" />
                <asp:TemplateField HeaderText="类别"><ItemTemplate><%# GetCateName((int)Eval("CatId")) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="广告位"><ItemTemplate><%# GetAdPosiName((int)Eval("AdPosId")) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="图片"><ItemTemplate><a href='<%# Eval("AdBarLink") %>' target="_blank"><img src='<%# Eval("AdBarSrc") %>' alt="" height="40" /></a></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="AddUser" HeaderText="添加人" />
                <asp:BoundField DataField="ModifyTime" HeaderText="修改时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
                <asp:TemplateField HeaderText="操作"><ItemTemplate>
                    <a href='AdBarUpdate.aspx?id=<%# Eval("Id") %>'>修改</a>
                    <asp:LinkButton runat="server" CommandName="del" CommandArgument='<%# Eval("Id") %>' Text="删除" OnClientClick="return confirm('确定删除吗？');" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <webdiyer:AspNetPager ID="aspNetPager" runat="server" OnPageChanged="aspNetPager_PageChanged" />
    </form>
</body>
</html>
