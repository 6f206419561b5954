<%@ Page Language="C#" CodeFile="payment_install17.aspx.cs" Inherits="priretra_pay_payment_install17" %>
