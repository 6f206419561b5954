<%@ Page Language="C#" CodeFile="payment_install9.aspx.cs" Inherits="priretra_pay_payment_install9" %>
