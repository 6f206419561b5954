<%@ Page Language="C#" CodeFile="payment_install12.aspx.cs" Inherits="priretra_pay_payment_install12" %>
