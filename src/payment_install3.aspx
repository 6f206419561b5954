<%@ Page Language="C#" CodeFile="payment_install3.aspx.cs" Inherits="priretra_pay_payment_install3" %>
