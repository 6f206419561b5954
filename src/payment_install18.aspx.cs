/*
 * Edit-or-add form for a DB_Pay row with name, content, code, paymd, pay and paycard plus the
 * numeric payin1, payin2 and payisk. Page_Load checks the session and, with pid on first load,
 * upbind fills the form. The button updates that row, or inserts one when pid is absent, then
 * redirects to payment.aspx.
 */
using System;
using System.Data;

public partial class priretra_pay_payment_install18 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            if (Request.QueryString["pid"] != null)
            {
                upbind();
            }
        }
    }
    private void upbind()
    {
        // num limits pid to a decimal number; a row must exist or Rows[0] throws.
        string sql = "select top 1 * from DB_Pay where payid=" + num(Request.QueryString["pid"]);
        DataTable dt = access.GreatDs(sql).Tables[0];
        payname.Value = dt.Rows[0]["payname"].ToString();
        paycontent.Text = dt.Rows[0]["paycontent"].ToString().Replace("<br/>", "\n");
        paycode.Value = dt.Rows[0]["paycode"].ToString();
        paymd.Value = dt.Rows[0]["paymd"].ToString();
        pay.Value = dt.Rows[0]["pay"].ToString();
        paycard.Value = dt.Rows[0]["paycard"].ToString();
        payin1.Value = dt.Rows[0]["payin1"].ToString();
        payin2.Value = dt.Rows[0]["payin2"].ToString();
        payisk.Value = dt.Rows[0]["payisk"].ToString();
    }
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        string sql;
        if (Request.QueryString["pid"] != null)
        {
            // payin1, payin2 and payisk go through num, so blank or non-numeric entries are stored
            // as 0; flag becomes 1.
            sql = "update DB_Pay set payname='" + re.replace(payname.Value) + "',paycontent='" + re.replace(paycontent.Text) + "',paycode='" + re.replace(paycode.Value) + "',paymd='" + re.replace(paymd.Value) + "',pay=" + num(pay.Value) + ",paycard='" + re.replace(paycard.Value) + "',payin1=" + num(payin1.Value) + ",payin2=" + num(payin2.Value) + ",payisk=" + num(payisk.Value) + ",flag=1 where payid=" + num(Request.QueryString["pid"]) + "";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>window.location.href='payment.aspx';</script>");
            Response.End();
        }
        else
        {
            // The insert adds paycard and the three numeric fields to the fixed version, the fixed
            // author, payurl pid=8, pay1=0 and pay2=1.
            sql = "insert into DB_Pay (payname,paycontent,payban,payauthor,pay,payurl,paycode,paymd,pay1,pay2,paycard,payin1,payin2,payisk) values ('" + re.replace(payname.Value) + "','" + re.replace(paycontent.Text) + "','1.0.0','calsavik'," + num(pay.Value) + ",'payment_install18.aspx?pid=8','" + re.replace(paycode.Value) + "','" + re.replace(paymd.Value) + "',0,1,'" + re.replace(paycard.Value) + "'," + num(payin1.Value) + "," + num(payin2.Value) + "," + num(payisk.Value) + ")";
            access.DoSql(sql);
            Response.Write("<script language='javascript'>window.location.href='payment.aspx';</script>");
            Response.End();
        }
    }
    private static string num(string value)
    {
        decimal d;
        if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d))
        {
            return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        return "0";
    }
}
