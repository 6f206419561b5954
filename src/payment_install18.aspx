<%@ Page Language="C#" CodeFile="payment_install18.aspx.cs" Inherits="priretra_pay_payment_install18" %>
<html>
<head><meta charset="utf-8" /><title>支付方式设置</title></head>
<body>
<form id="form1" runat="server">
<p>名称：<input id="payname" type="text" runat="server" /></p>
<p>描述：<asp:TextBox ID="paycontent" runat="server" TextMode="MultiLine" /></p>
<p>商户号：<input id="paycode" type="text" runat="server" /></p>
<p>密钥：<input id="paymd" type="text" runat="server" /></p>
<p>手续费：<input id="pay" type="text" runat="server" /></p>
<p>卡号：<input id="paycard" type="text" runat="server" /></p>
<p>参数一：<input id="payin1" type="text" runat="server" /></p>
<p>参数二：<input id="payin2" type="text" runat="server" /></p>
<p>参数三：<input id="payisk" type="text" runat="server" /></p>
<p><asp:ImageButton ID="ImageButton1" runat="server" AlternateText="提交" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
