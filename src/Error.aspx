<%@ Page Language="C#" CodeBehind="Error.aspx.cs" Inherits="PageError" %>
<html>
<head><title>Error</title></head>
<body>
<form runat="server">
<p>Ha ocurrido un error.</p>
<asp:LinkButton ID="lbtn_CerrarSesion" runat="server" Text="Cerrar sesi&oacute;n" OnClick="lbtn_CerrarSesion_Click"/>
</form>
</body>
</html>
