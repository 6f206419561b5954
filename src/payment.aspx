<%@ Page Language="C#" CodeFile="payment.aspx.cs" Inherits="priretra_payment" %>
<html>
<head><meta charset="utf-8" /><title>支付方式</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
<Columns>
<asp:BoundField DataField="payname" HeaderText="名称" />
<asp:BoundField DataField="paycontent" HeaderText="描述" HtmlEncode="false" />
<asp:BoundField DataField="payban" HeaderText="版本" />
<asp:BoundField DataField="payauthor" HeaderText="作者" />
<asp:BoundField DataField="payurl" />
<asp:BoundField DataField="flag" />
<asp:BoundField DataField="payid" />
<asp:HyperLinkField HeaderText="操作" Text="安装" DataNavigateUrlFields="payid" DataNavigateUrlFormatString="payment.aspx?action=install&pid={0}" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
