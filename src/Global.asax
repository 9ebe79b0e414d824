<%@ Application Codebehind="Global.asax.cs" Inherits="PrileTra.Web.Global" Language="C#" %>
