<%@ Page Language="C#" CodeBehind="Bienvenida.aspx.cs" Inherits="Bienvenida" %>
<html>
<head>
<title>Bienvenida</title>
<script type="text/javascript">
function confirmDelete(id) {
    if (!confirm('Eliminar la solicitud ' + id + '?')) return;
    var x = new XMLHttpRequest();
    x.open('GET', 'EliminarSolicitud.ashx?IdSolicitud=' + id, false);
    x.send();
    document.getElementById('Button2').click();
}
</script>
</head>
<body>
<form runat="server">
<asp:GridView ID="gvw_Datos" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="5"
    OnPageIndexChanging="gvw_Datos_PageIndexChanging" OnRowCancelingEdit="gvw_Datos_RowCancelingEdit"
    OnRowCommand="gvw_Datos_RowCommand" OnRowCreated="gvw_Datos_RowCreated" OnRowDataBound="gvw_Datos_RowDataBound"
    OnRowDeleting="gvw_Datos_RowDeleting" OnRowEditing="gvw_Datos_RowEditing" OnRowUpdating="gvw_Datos_RowUpdating">
    <Columns>
        <asp:BoundField DataField="IdSolicitud" HeaderText="Solicitud"/>
        <asp:BoundField DataField="Asunto" HeaderText="Asunto"/>
        <asp:BoundField DataField="Fecha" HeaderText="Fecha"/>
        <asp:CommandField ShowEditButton="true" ShowDeleteButton="true"/>
    </Columns>
</asp:GridView>
<asp:Button ID="Button2" runat="server" OnClick="Button2_Click" style="display:none"/>
</form>
</body>
</html>
