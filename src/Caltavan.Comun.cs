/*
 * Holds a user record and the data access that fills it. Conexion.Ejecutar opens a new SQLite
 * connection from the SGCPD connection string on every call, binds its arguments as name/value
 * parameter pairs and returns the filled DataSet. UsuariosBL runs its two lookups through it and
 * maps the first matching row to a Usuarios, or returns null when no row matches.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;
using Caltavan.Comun.BE;

namespace Caltavan.Comun.BE
{
    public class Usuarios
    {
        public int IdUsuario { get; set; }
        public string Rol { get; set; }
        public int IdArchivo { get; set; }
    }
}

namespace Caltavan.Comun.BL
{
    public static class Conexion
    {
        /// <summary>
        /// Runs the SQL on the database of the SGCPD connection string; parametros go in pairs of
        /// name and value.
        /// </summary>
        public static DataSet Ejecutar(string sql, params object[] parametros)
        {
            using (SqliteConnection cn = new SqliteConnection(ConfigurationManager.ConnectionStrings["SGCPD"].ConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, cn))
            {
                // Steps by two, so parametros[i] is a name and parametros[i + 1] is its value; an
                // odd count throws IndexOutOfRangeException.
                for (int i = 0; i < parametros.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)parametros[i], parametros[i + 1]);
                DataSet ds = new DataSet();
                new SqliteDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }
    }

    public class UsuariosBL
    {
        public Usuarios TraerUsuario(string login)
        {
            return Traer("SELECT * FROM Usuarios WHERE Login = @Login", "@Login", login);
        }

        public Usuarios ValidarUsuario(string login, string password)
        {
            return Traer("SELECT * FROM Usuarios WHERE Login = @Login AND Password = @Password",
                "@Login", login, "@Password", password);
        }

        private Usuarios Traer(string sql, params object[] parametros)
        {
            DataTable dt = Conexion.Ejecutar(sql, parametros).Tables[0];
            // Only row 0 is read below, and any further matching rows are ignored.
            if (dt.Rows.Count == 0) return null;
            Usuarios usuario = new Usuarios();
            usuario.IdUsuario = Convert.ToInt32(dt.Rows[0]["IdUsuario"]);
            usuario.Rol = dt.Rows[0]["Rol"].ToString();
            usuario.IdArchivo = Convert.ToInt32(dt.Rows[0]["IdArchivo"]);
            return usuario;
        }
    }
}
