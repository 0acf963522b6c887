<%@ WebHandler Class="EliminarSolicitud" %>
