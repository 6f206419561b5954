<%@ Page Language="C#" CodeFile="payment_install7.aspx.cs" Inherits="priretra_pay_payment_install7" %>
<html>
<head><meta charset="utf-8" /><title>支付方式设置</title></head>
<body>
<form id="form1" runat="server">
<p>名称：<input id="payname" type="text" runat="server" /></p>
<p>描述：<asp:TextBox ID="paycontent" runat="server" TextMode="MultiLine" /></p>
<p>手续费：<input id="pay" type="text" runat="server" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="提交" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
