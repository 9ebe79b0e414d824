<%@ WebHandler Language="C#" CodeBehind="AjaxStatus.ashx.cs" Class="PrileTra.Web.WebAdmin.News.AjaxStatus" %>
