/*
 * Admin page that lists DB_Area rows one level at a time and lets the admin add or delete entries.
 * The query string carries areaid (the parent being viewed) and pid (the level number); Page_Load
 * checks the admin session, then Bind loads that parent's children and handles deletion, and the
 * labels show the level as a numeral. Each listed item links to its own children with pid one
 * higher. The add button inserts a child under the current areaid at level pid and reloads the
 * same list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class priretra_area_manage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an Adminlogin session, a script sends the whole top window to the login page,
        // and Response.End stops any further processing.
        if (Session["Adminlogin"] == null)
        {
            Response.Write("<script language=javascript>window.top.location.href='../login.aspx';</script>");
            Response.End();
        }
        if (IsPostBack == false)
        {
            // Bind runs before the labels are set, so a delete action redirects away before any
            // label work happens.
            Bind();
            if (Request.QueryString["areaid"] != null)
            {
                upbind();
            }
            //--------------取一级变量
            if (Request.QueryString["pid"] != null)
            {
                // Only pid values 1 to 5 set the labels; any other value leaves them as they are
                // in the markup.
                if (Request.QueryString["pid"].ToString() == "1")
                {
                    Label1.Text = "一";
                    Label2.Text = "一";
                }
                if (Request.QueryString["pid"].ToString() == "2")
                {
                    Label1.Text = "二";
                    Label2.Text = "二";
                }
                if (Request.QueryString["pid"].ToString() == "3")
                {
                    Label1.Text = "三";
                    Label2.Text = "三";
                }
                if (Request.QueryString["pid"].ToString() == "4")
                {
                    Label1.Text = "四";
                    Label2.Text = "四";
                }
                if (Request.QueryString["pid"].ToString() == "5")
                {
                    Label1.Text = "五";
                    Label2.Text = "五";
                }
            }
            else
            {
                // No pid means the top-level list, labelled the same as pid=1.
                Label1.Text = "一";
                Label2.Text = "一";
            }
        }
    }
    private void upbind()
    {
        // Convert.ToInt64 throws on a non-numeric areaid before any query is built.
        string str = "select top 1 * from DB_Area where areaid=" + Convert.ToInt64(Request.QueryString["areaid"]);
        DataTable dt = access.GreatDs(str).Tables[0];
    }
    private void Bind()
    {
        string str;
        // When pid is present, the list holds the children of areaid (areaid=7&pid=2 lists rows
        // with parentid=7); otherwise it holds the top-level rows with parentid 0.
        if (Request.QueryString["pid"] != null)
        {
            str = "select * from DB_Area where parentid=" + Convert.ToInt64(Request.QueryString["areaid"].ToString()) + "";
        }
        else
        {
            str = "select * from DB_Area where parentid=0";
        }
        DataSet ds = access.GreatDs(str);
        DataList1.DataSource = ds;
        DataList1.DataBind();
        if (Request.QueryString["action"] != null & Request.QueryString["areaid"] != null)
        {
            if (Request.QueryString["action"].ToString() == "del")
            {
                str = "select top 1 * from DB_Area where areaid=" + Convert.ToInt64(Request.QueryString["areaid"]);
                DataTable dt = access.GreatDs(str).Tables[0];
                // An unknown areaid sends the browser back to the top-level list.
                if (dt.Rows.Count == 0)
                {
                    Response.Write("<script language='javascript'>window.location.href='area_manage.aspx';</script>");
                    Response.End();
                }
                // The parentid and typeid are read before the delete so the redirect can return to
                // the list the row was shown in.
                string parentid, typeid;
                parentid = dt.Rows[0]["parentid"].ToString();
                typeid = dt.Rows[0]["typeid"].ToString();
                str = "delete from DB_Area where areaid=" + Convert.ToInt64(Request.QueryString["areaid"].ToString()) + "";
                access.DoSql(str);
                // The recursive query starts from the deleted id and follows parentid links to
                // gather every descendant id, then deletes rows whose parent is in that set. For
                // example, deleting 7 with child 9 and grandchild 12 gives the set {7,9,12}, which
                // removes rows 9 and 12.
                str = "with recursive sub(id) as (select " + Convert.ToInt64(Request.QueryString["areaid"].ToString()) + " union select areaid from DB_Area, sub where parentid=id) delete from DB_Area where parentid in sub";
                access.DoSql(str);
                Response.Write("<script language='javascript'>window.location.href='area_manage.aspx?areaid=" + parentid + "&pid=" + typeid + "';</script>");
                Response.End();
            }
        }
    }
    public void DataList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            HyperLink List1Link = (HyperLink)e.Item.FindControl("HyperLink1");
            Label labelid = (Label)e.Item.FindControl("Labelid");
            Label labeltypeid = (Label)e.Item.FindControl("Labeltypeid");
            // A row with areaid=9 and typeid=2 links to area_manage.aspx?areaid=9&pid=3, which is
            // the list of its children one level down.
            List1Link.NavigateUrl = "area_manage.aspx?areaid=" + labelid.Text + "&pid=" + (Convert.ToInt64(labeltypeid.Text.ToString()) + 1) + "";
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Without query values, areaid falls back to 0 and pid to 1, so the new row goes in at the
        // top level. The row's typeid is set to pid, which matches how items compute their child
        // links.
        string areaid;
        if (Request.QueryString["areaid"] != null)
        {
            areaid = Request.QueryString["areaid"].ToString();
        }
        else
        {
            areaid = "0";
        }
        string pid;
        if (Request.QueryString["pid"] != null)
        {
            pid = Request.QueryString["pid"].ToString();
        }
        else
        {
            pid = "1";
        }
        string str;
        str = "insert into DB_Area (parentid,area,amont,typeid) values (" + Convert.ToInt64(areaid.ToString()) + ",'" + re.replace(area.Value) + "',0," + Convert.ToInt64(pid.ToString()) + ")";
        access.DoSql(str);
        Response.Write("<script language='javascript'>window.location.href='area_manage.aspx?areaid=" + areaid.ToString() + "&pid=" + pid.ToString() + "';</script>");
        Response.End();
    }
}
