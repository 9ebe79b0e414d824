<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Footer.ascx.cs" Inherits="PrileTra.Web.UserControls.Footer" %>
<div class="footer">
    <div id="divFriendLink" runat="server" visible="false">
        友情链接：
        <asp:Repeater ID="rptLinks" runat="server">
            <ItemTemplate><a href="<%# Eval("Url") %>" target="_blank"><%# Eval("SiteName") %></a> </ItemTemplate>
        </asp:Repeater>
    </div>
    <p><a href="/ContactUs.aspx">联系我们</a></p>
</div>
