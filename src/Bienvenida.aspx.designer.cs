public partial class Bienvenida
{
    protected global::System.Web.UI.WebControls.GridView gvw_Datos;
}
