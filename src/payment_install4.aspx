<%@ Page Language="C#" CodeFile="payment_install4.aspx.cs" Inherits="priretra_pay_payment_install4" %>
