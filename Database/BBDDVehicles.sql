-- Schema of the BBDDVehicles database (SQLite stands in for SQL Server here), with seed makes and models.
-- The site's start, the example and the tests create a fresh database from this file.
CREATE TABLE Marca (
    CodMarca INTEGER PRIMARY KEY AUTOINCREMENT,
    Nom TEXT
);
CREATE TABLE Model (
    CodModel INTEGER PRIMARY KEY AUTOINCREMENT,
    CodMarca INTEGER NOT NULL REFERENCES Marca(CodMarca),
    Nom TEXT
);
CREATE TABLE Usuaris (
    CodUsuari INTEGER PRIMARY KEY AUTOINCREMENT,
    Nom_Usuari TEXT,
    Password TEXT,
    E_mail TEXT
);
CREATE TABLE Vehicle (
    CodVehicle INTEGER PRIMARY KEY AUTOINCREMENT,
    CodModel INTEGER NOT NULL REFERENCES Model(CodModel),
    CodUsuari INTEGER NOT NULL REFERENCES Usuaris(CodUsuari),
    Nom TEXT,
    Foto TEXT,
    [Any matriculacio] INTEGER,
    Km INTEGER,
    Preu INTEGER,
    Combustible TEXT,
    Portes INTEGER,
    Matricula TEXT
);
CREATE TABLE Oferta (
    CodOferta INTEGER PRIMARY KEY AUTOINCREMENT,
    CodVehicle INTEGER NOT NULL REFERENCES Vehicle(CodVehicle),
    Preu_Oferta INTEGER,
    Nom_Comprador TEXT,
    Tfno_Comprador TEXT,
    E_mail_Comprador TEXT
);

INSERT INTO Marca (Nom) VALUES ('Seat'), ('Renault'), ('Volkswagen'), ('Ford'), ('Toyota');
INSERT INTO Model (CodMarca, Nom) VALUES
    (1, 'Ibiza'), (1, 'Leon'), (1, 'Toledo'),
    (2, 'Clio'), (2, 'Megane'), (2, 'Laguna'),
    (3, 'Polo'), (3, 'Golf'), (3, 'Passat'),
    (4, 'Fiesta'), (4, 'Focus'), (4, 'Mondeo'),
    (5, 'Yaris'), (5, 'Corolla'), (5, 'Avensis');
