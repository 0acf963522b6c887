/*
 * Signs users in, either automatically from the Windows identity or through the name and password
 * form, and stores the user in Session["User"] before redirecting to Bienvenida.aspx. The
 * automatic path runs only on the first GET, and only when the session has no user yet.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Security.Principal;
using Caltavan.SGCPD.BL;
using Caltavan.Comun.BL;

public partial class login : System.Web.UI.Page
{
    private Caltavan.Comun.BL.UsuariosBL objUsuarioBL;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(IsPostBack))
        {
            // With FromMP present, the status flag and the automatic sign-in are both skipped,
            // leaving only the form.
            if (this.Page.Request.QueryString["FromMP"] != null)
                return;

            if (this.Page.Request.QueryString["status"] != null && this.Page.Request.QueryString["status"].Equals("0") )
            {
                this.Session["IsActive"] = "0";
            }
            if ( Session["User"] == null)
            {
                // GetCurrent returns the identity the request thread runs as, and its name has the
                // form domain\login.
                WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                string login = identity.Name; // domain\login
                Session["User"] = Util.UsuarioInterno(login);
                // A null result means no internal user matched, so the page stays on the form.
                if (Session["User"] != null)
                {
                    Response.Redirect("Bienvenida.aspx");
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        objUsuarioBL = new Caltavan.Comun.BL.UsuariosBL();
        // A null result means the credentials failed. In that case the session is left unchanged
        // and a message is shown.
        var usuario = Util.ValidarUsuario(TxtUsuario.Text, TxtPassword.Text);
        if (usuario !=null)
        {
            Session["User"] = usuario;
            Response.Redirect("Bienvenida.aspx");
        }
        else
        {
            Mensaje.MessageBoxNoAnthem("Usuario y/o password incorrectos", this);
        }
    }
}
