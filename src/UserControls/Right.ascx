<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Right.ascx.cs" Inherits="PrileTra.Web.UserControls.Right" %>
<div class="right"<%= Height > 0 ? " style=\"min-height:" + Height + "px\"" : "" %>>
    <div id="divVideoName" runat="server" class="block">
        <h3>视频案例</h3>
        <ul>
            <asp:Repeater ID="rpt" runat="server">
                <ItemTemplate>
                    <li><a href="<%# WebLinks.GetCaseLink(Eval("Id")) %>" target="_blank"><%# Eval("Name") %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
    </div>
    <div id="divShowMessage" runat="server" class="block">
        <h3>在线咨询</h3>
        <p>欢迎来电或来院咨询，<a href="/ContactUs.aspx">联系我们</a>。</p>
    </div>
</div>
