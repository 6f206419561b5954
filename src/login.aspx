<%@ Page Language="C#" CodeFile="login.aspx.cs" Inherits="login" %>
<html>
<head><meta charset="utf-8" /><title>后台登录</title></head>
<body>
<form id="form1" runat="server">
<p>用户名：<input id="adminname" type="text" runat="server" /></p>
<p>密码：<input id="adminpwd" type="password" runat="server" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="登录" OnClick="ImageButton1_Click" /></p>
<p><asp:Label ID="msg" runat="server" /></p>
</form>
</body>
</html>
