/*
 * Checks the posted admin name and password against the credentials FormsAuthentication reads from
 * configuration, then shows management links or an error.
 */
using System;
using System.Web.Security;

public partial class login : System.Web.UI.Page
{
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        if (FormsAuthentication.Authenticate(adminname.Value, adminpwd.Value))
        {
            // A failed check leaves this session value unset.
            Session["Adminlogin"] = adminname.Value;
            msg.Text = "<a href='area_manage.aspx'>地区管理</a> <a href='payment.aspx'>支付方式</a>";
        }
        else
        {
            msg.Text = "用户名或密码错误";
        }
    }
}
