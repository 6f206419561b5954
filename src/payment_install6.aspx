<%@ Page Language="C#" CodeFile="payment_install6.aspx.cs" Inherits="priretra_pay_payment_install6" %>
