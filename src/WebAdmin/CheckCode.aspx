<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CheckCode.aspx.cs" Inherits="PrileTra.Web.WebAdmin.CheckCode" %>
