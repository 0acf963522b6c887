/*
 * Page helpers: Util reads the session Usuarios stored under "User" and wraps the UsuariosBL
 * lookups, Mensaje shows a JavaScript alert, and Constantes holds the deletion message.
 */
using System.Web;
using System.Web.UI;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;

public static class Util
{
    public static Usuarios TraerUsuario()
    {
        return (Usuarios)HttpContext.Current.Session["User"];
    }

    /// <summary>
    /// The internal user whose login is the part of domain\login after the last backslash, or null.
    /// </summary>
    public static Usuarios UsuarioInterno(string login)
    {
        // For "DOM\x" the lookup uses "x"; without a backslash LastIndexOf is -1, so the whole
        // login is used.
        return new UsuariosBL().TraerUsuario(login.Substring(login.LastIndexOf('\\') + 1));
    }

    public static Usuarios ValidarUsuario(string usuario, string password)
    {
        return new UsuariosBL().ValidarUsuario(usuario, password);
    }
}

public static class Mensaje
{
    public static void MessageBox(string mensaje, Page page)
    {
        // Both methods use the key "_mensaje_", so a later alert for the same page type in one
        // request is dropped.
        Anthem.Manager.RegisterClientScriptBlock(page.GetType(), "_mensaje_", "alert('" + mensaje + "');", true);
    }

    public static void MessageBoxNoAnthem(string mensaje, Page page)
    {
        page.ClientScript.RegisterStartupScript(page.GetType(), "_mensaje_", "alert('" + mensaje + "');", true);
    }
}

public static class Constantes
{
    public static string TraerMensajeEliminacion()
    {
        return "La solicitud fue eliminada.";
    }
}
