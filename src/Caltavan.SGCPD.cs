using System.Data;
using Caltavan.Comun.BL;

namespace Caltavan.SGCPD.BL
{
    public class SolicitudBL
    {
        /// <summary>
        /// porArchivo 1 lists the requests of archive idArchivo (0 for every archive); 0 lists those
        /// of user idUsuario.
        /// </summary>
        public DataSet ListarSolicitudParaAtender(int porArchivo, int idUsuario, int idArchivo)
        {
            return Conexion.Ejecutar("SELECT IdSolicitud, Asunto, Fecha FROM Solicitud " +
                "WHERE (@PorArchivo = 1 AND @IdArchivo IN (0, IdArchivo)) OR (@PorArchivo = 0 AND IdUsuario = @IdUsuario) " +
                "ORDER BY IdSolicitud", "@PorArchivo", porArchivo, "@IdUsuario", idUsuario, "@IdArchivo", idArchivo);
        }

        public void EliminarSolicitud(int idSolicitud)
        {
            Conexion.Ejecutar("DELETE FROM Solicitud WHERE IdSolicitud = @IdSolicitud", "@IdSolicitud", idSolicitud);
        }
    }
}
