/*
 * Page whose load handler is empty, so no server code runs.
 */
using System;

public partial class priretra_pay_payment_install4 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
