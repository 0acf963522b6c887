<%@ Page Language="C#" CodeBehind="login.aspx.cs" Inherits="login" %>
<html>
<head><title>Ingreso</title></head>
<body>
<form runat="server">
Usuario: <asp:TextBox ID="TxtUsuario" runat="server"/><br/>
Password: <asp:TextBox ID="TxtPassword" runat="server" TextMode="Password"/><br/>
<asp:Button ID="Button1" runat="server" Text="Ingresar" OnClick="Button1_Click"/>
</form>
</body>
</html>
