/*
 * Lists all DB_Pay rows in a grid and toggles a row's flag between 1 (installed) and 0 through GET
 * links. Page_Load requires the Adminlogin session value, and Bind fills the grid and applies any
 * pid/action request. RowDataBound turns the last cell of installed rows into uninstall and edit
 * links.
 */
using System;
using System.Data;

public partial class priretra_payment : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["Adminlogin"] == null)
        {
            // window.top replaces the whole frameset, and Response.End stops the page here.
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void Bind()
    {
        string sql = "select * from DB_Pay";
        GridView1.DataSource = access.GreatDs(sql);
        GridView1.DataBind();
        // Any action other than install or uninstall changes nothing but still redirects.
        if (Request.QueryString["pid"] != null && Request.QueryString["action"] != null)
        {
            if (Request.QueryString["action"].ToString() == "install")
            {
                String updateSql = "update DB_Pay set flag=1 where payid=" + num(Request.QueryString["pid"].ToString()) + "";
                access.DoSql(updateSql);
            }
            if (Request.QueryString["action"].ToString() == "uninstall")
            {
                String updateSql = "update DB_Pay set flag=0 where payid=" + num(Request.QueryString["pid"].ToString()) + "";
                access.DoSql(updateSql);
            }
            // Reloading without the query string shows the new flag and keeps a refresh from
            // repeating the action.
            Response.Write("<script language='javascript'>window.location.href='payment.aspx';</script>");
            Response.End();
        }
    }
    protected void GridView1_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType != System.Web.UI.WebControls.DataControlRowType.DataRow && e.Row.RowType != System.Web.UI.WebControls.DataControlRowType.Header) return;
        e.Row.Cells[1].Width = 300;
        if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=\"" + e.Row.Style["BACKGROUND-COLOR"] + "\"");
            e.Row.Attributes.Add("onmouseover", "this.style.backgroundColor=\"#efefef\""); //当鼠标停留时更改背景色   

            // Cell 5 holds the flag, cell 6 the row id and cell 4 the edit page URL; all three are
            // hidden below once read.
            if (e.Row.Cells[5].Text == "1")
            {
                e.Row.Cells[7].Text = "<a href='payment.aspx?action=uninstall&amp;pid=" + e.Row.Cells[6].Text.ToString() + "'>卸载</a> <a href='" + e.Row.Cells[4].Text.ToString() + "?pid=" + e.Row.Cells[6].Text.ToString() + "'>编辑</a>";

            }
        }
        e.Row.Cells[4].Visible = false;
        e.Row.Cells[5].Visible = false;
        e.Row.Cells[6].Visible = false;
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
