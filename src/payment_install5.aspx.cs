/*
 * Admin form for one DB_Pay payment record. A pid in the query string selects an existing record,
 * which is loaded on first view and updated on submit; without pid, submit inserts a new record.
 * Both branches send the browser to payment.aspx afterwards.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class priretra_pay_payment_install5 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (IsPostBack == false)
        {
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
        }
    }
    /// <summary>
    /// Parses with the invariant culture, which accepts a dot decimal and comma group separators,
    /// then reformats without grouping, so "1,234.50" becomes "1234.50". Non-numeric input throws
    /// FormatException.
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
    private void upbind()
    {
        string str = "select top 1 * from DB_Pay where payid=" + Convert.ToInt64(Request.QueryString["pid"]);
        DataTable dt = access.GreatDs(str).Tables[0];
        // Reads Rows[0] directly, so a payid with no matching row throws here.
        payname.Value = dt.Rows[0]["payname"].ToString();
        // Stored content holds <br/> line breaks; these are turned back into newlines for the text
        // box.
        paycontent.Text = dt.Rows[0]["paycontent"].ToString().Replace("<br/>", "\n");
        paycode.Value = dt.Rows[0]["paycode"].ToString();
        pay.Value = dt.Rows[0]["pay"].ToString();
        paymd.Value = dt.Rows[0]["paymd"].ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string str;
        if (Request.QueryString["pid"] != null)
        {
            // Besides the edited fields, the update also sets flag to 1.
            str = "update DB_Pay set payname='" + re.replace(payname.Value) + "',paycontent='" + re.replace(paycontent.Text) + "',paycode='" + re.replace(paycode.Value) + "',pay=" + ToSqlNumber(pay.Value) + ",paymd='" + re.replace(paymd.Value) + "',flag=1 where payid=" + Convert.ToInt64(Request.QueryString["pid"]) + "";
            access.DoSql(str);
            Response.Write("<script language='javascript'>window.location.href='payment.aspx';</script>");
            Response.End();
        }
        else
        {
            // A new record gets fixed values for payban, payauthor, payurl, pay1 and pay2, and its
            // payurl points back to this page with pid=2.
            str = "insert into DB_Pay (payname,paycontent,payban,payauthor,pay,payurl,paycode,paymd,pay1,pay2) values ('" + re.replace(payname.Value) + "','" + re.replace(paycontent.Text) + "','1.0.0','sampleauthor'," + ToSqlNumber(pay.Value) + ",'payment_install5.aspx?pid=2','" + re.replace(paycode.Value) + "','" + re.replace(paymd.Value) + "',0,1)";
            access.DoSql(str);
            Response.Write("<script language='javascript'>window.location.href='payment.aspx';</script>");
            Response.End();
        }
    }
}
