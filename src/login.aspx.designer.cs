public partial class login
{
    protected global::System.Web.UI.WebControls.TextBox TxtUsuario;
    protected global::System.Web.UI.WebControls.TextBox TxtPassword;
}
