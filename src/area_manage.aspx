<%@ Page Language="C#" CodeFile="area_manage.aspx.cs" Inherits="priretra_area_manage" %>
<html>
<head><meta charset="utf-8" /><title>地区管理</title></head>
<body>
<form id="form1" runat="server">
<p>第<asp:Label ID="Label1" runat="server" />级地区 <a href="area_manage.aspx">返回顶级</a></p>
<asp:DataList ID="DataList1" runat="server" OnItemDataBound="DataList_ItemDataBound">
<ItemTemplate>
<asp:HyperLink ID="HyperLink1" runat="server" Text='<%# Eval("area") %>' />
<asp:Label ID="Labelid" runat="server" Visible="false" Text='<%# Eval("areaid") %>' />
<asp:Label ID="Labeltypeid" runat="server" Visible="false" Text='<%# Eval("typeid") %>' />
<a href='area_manage.aspx?action=del&areaid=<%# Eval("areaid") %>'>删除</a>
</ItemTemplate>
</asp:DataList>
<p>添加第<asp:Label ID="Label2" runat="server" />级地区：<input id="area" type="text" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="提交" OnClick="ImageButton1_Click" /></p>
</form>
</body>
</html>
