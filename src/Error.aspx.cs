using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Caltavan.SGCPD.BL;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;

public partial class PageError : System.Web.UI.Page
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    /// <summary>
    /// Any request carrying res ends the session by clearing the user and sends the browser back to
    /// sign in.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.Page.Request.QueryString["res"] != null)
        {
            Session["User"] = null;
            Response.Redirect("login.aspx");
        }
    }

    /// <summary>
    /// Ends the session by clearing the user, as the res branch does, and sends the browser back to
    /// sign in.
    /// </summary>
    protected void lbtn_CerrarSesion_Click(object sender, EventArgs e)
    {
        Session["User"] = null;
        Response.Redirect("login.aspx");
    }
}
