/*
 * Lists the requests the signed-in user has to attend to, in a paged grid. Page_Load creates the
 * request business object on every request and binds the grid only on first load; paging and
 * Button2_Click rebind it through CargarData. CargarData picks its query from the user's role.
 * Editing a row redirects to the request form with the row's first-cell id, and deleting a row
 * only registers a client-side confirmDelete call with that id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using Anthem;

using Caltavan.SGCPD.BL;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;

public partial class Bienvenida : System.Web.UI.Page
{
    private Caltavan.SGCPD.BL.SolicitudBL objSolicitudBL;

    #region [ Variables globales ] 
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)Context.ApplicationInstance; }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // Created on every request, postbacks included, because the paging and button handlers
        // call CargarData, which needs this object.
        objSolicitudBL = new Caltavan.SGCPD.BL.SolicitudBL();

        // The grid binds only on first load; on postbacks the handlers below rebind it when they
        // need fresh data.
        if (!Page.IsPostBack)
        {
            CargarData();
        }
    }

    #region [Eventos GridView]
    protected void gvw_Datos_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
    {        
    }

    public void gvw_Datos_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {        
    }

    protected void gvw_Datos_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
    {
        // PageIndex must be set before CargarData rebinds, so that the bind shows the requested
        // page.
        this.gvw_Datos.PageIndex = e.NewPageIndex;
        this.CargarData();
    }

    public void gvw_Datos_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow) return; 
    }

    protected void gvw_Datos_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Reads the request id from the first cell, so the grid's first column must hold it.
        string IdSolicitud = gvw_Datos.Rows[e.RowIndex].Cells[0].Text;
        // Nothing is deleted here: the registered script calls the client-side confirmDelete with
        // the id.
        Anthem.Manager.RegisterClientScriptBlock(GetType(), "_confirm_", "javascript:confirmDelete('" + IdSolicitud + "');", false);
    }
    protected void gvw_Datos_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
    }
    protected void gvw_Datos_RowEditing(object sender, GridViewEditEventArgs e)
    {
        // The row being edited is found by NewEditIndex, and its first-cell id is passed to the
        // form in the query string.
        string idSolicitud = gvw_Datos.Rows[e.NewEditIndex].Cells[0].Text;
        Response.Redirect("Juntas/NuevaSolicitud.aspx?IdSolicitud=" + idSolicitud);
    }
    #endregion

    #region [Eventos GridView externos a la grilla]

    public void gvw_Datos_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
    {
    }

    #endregion
    private void CargarData()
    {
        Usuarios usuario = Util.TraerUsuario();

        DataSet ds;
        int idArchivo = 0;

        // Roles are compared lower-cased. "Archivo" calls (1, 0, IdArchivo), "Administrador" calls
        // (1, 0, 0), and any other role calls (0, IdUsuario, 0).
        if (usuario.Rol.ToLower().Equals("archivo") || usuario.Rol.ToLower().Equals("administrador"))
        {
            idArchivo = usuario.Rol.ToLower().Equals("archivo") ? usuario.IdArchivo :0;
            ds = objSolicitudBL.ListarSolicitudParaAtender(1,0, idArchivo);
        }
        else
        {           
            ds = objSolicitudBL.ListarSolicitudParaAtender(0, usuario.IdUsuario,0);
        }

        this.gvw_Datos.DataSource = ds;
        this.gvw_Datos.DataBind();
    }
    #region [Botones]
    protected void Button2_Click(object sender, EventArgs e)
    {
        try
        {
            CargarData();
            // After reloading the grid it shows the deletion message. The catch shows the same
            // message, so the user sees it even when the reload throws.
            Mensaje.MessageBox(Constantes.TraerMensajeEliminacion(), this);
        }
        catch (Exception)
        {
            Mensaje.MessageBox(Constantes.TraerMensajeEliminacion(), this);
        }        
    }
    #endregion
}
