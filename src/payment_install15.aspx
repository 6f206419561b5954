<%@ Page Language="C#" CodeFile="payment_install15.aspx.cs" Inherits="priretra_pay_payment_install15" %>
