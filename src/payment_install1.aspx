<%@ Page Language="C#" CodeFile="payment_install1.aspx.cs" Inherits="priretra_pay_payment_install1" %>
