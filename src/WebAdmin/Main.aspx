<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main.aspx.cs" Inherits="PrileTra.Web.WebAdmin.Main" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台管理</title></head>
<frameset rows="60,*">
    <frame src="top.aspx" name="top" />
    <frameset cols="220,*">
        <frame src="Left.aspx" name="left" />
        <frame src="Right.aspx" name="main" />
    </frameset>
</frameset>
</html>
