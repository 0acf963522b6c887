CREATE TABLE Usuarios (
    IdUsuario INTEGER PRIMARY KEY,
    Login TEXT NOT NULL UNIQUE,
    Password TEXT NOT NULL,
    Rol TEXT NOT NULL,
    IdArchivo INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE Solicitud (
    IdSolicitud INTEGER PRIMARY KEY,
    Asunto TEXT NOT NULL,
    Fecha TEXT NOT NULL,
    IdUsuario INTEGER NOT NULL REFERENCES Usuarios (IdUsuario),
    IdArchivo INTEGER NOT NULL
);
INSERT INTO Usuarios VALUES
    (1, 'admin', 'admin123', 'Administrador', 0),
    (2, 'archivo', 'archivo123', 'Archivo', 1),
    (3, 'jperez', 'jperez123', 'Solicitante', 0);
INSERT INTO Solicitud VALUES
    (1, 'Copia de escritura', '2026-11-02', 3, 1),
    (2, 'Consulta de expediente', '2026-11-05', 3, 1),
    (3, 'Prestamo de planos', '2026-11-09', 1, 1),
    (4, 'Copia de contrato', '2026-11-16', 1, 1),
    (5, 'Consulta de acta', '2026-11-20', 3, 2),
    (6, 'Prestamo de libro de actas', '2026-11-24', 1, 2),
    (7, 'Copia de resolucion', '2026-12-01', 1, 2);
