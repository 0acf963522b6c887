/*
 * Deletes the request named by the IdSolicitud query value and writes no response.
 */
using System;
using System.Web;
using Caltavan.SGCPD.BL;

public class EliminarSolicitud : IHttpHandler
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        // A missing value converts to 0.
        new SolicitudBL().EliminarSolicitud(Convert.ToInt32(context.Request.QueryString["IdSolicitud"]));
    }
}
