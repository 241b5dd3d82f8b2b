-- Schema e dati di riferimento di DB.mdb (file SQLite letto tramite il sostituto di Jet).
CREATE TABLE Settings (ID TEXT PRIMARY KEY, Data TEXT);
INSERT INTO Settings VALUES ('1', '');

CREATE TABLE Nations (CountryID TEXT PRIMARY KEY, Name TEXT);
CREATE TABLE Regions (RegionID TEXT, Name TEXT, CountryID TEXT);
CREATE TABLE City (CityID TEXT, CityName TEXT, CountryID TEXT, RegionID TEXT);
CREATE TABLE Sex (SexID TEXT PRIMARY KEY, Description TEXT);
CREATE TABLE Raggruppamenti (ID_Raggruppamento TEXT PRIMARY KEY, Nome TEXT, Ordinal INTEGER);
CREATE TABLE Razze (ID_Razza TEXT PRIMARY KEY, Nome TEXT, ID_Raggruppamento TEXT);
CREATE TABLE Categorie (ID_Categoria TEXT PRIMARY KEY, Nome TEXT);
CREATE TABLE Giudizi (ID_Giudizio TEXT PRIMARY KEY, Nome TEXT);
CREATE TABLE Posizioni (ID_Posizione TEXT PRIMARY KEY, NomePosizione TEXT, ValorePosizione TEXT);

CREATE TABLE Proprietari (ID_Proprietario TEXT PRIMARY KEY, Nome TEXT, Cognome TEXT, Indirizzo TEXT, CAP TEXT,
    Sex_ID TEXT, City_ID TEXT, Region_ID TEXT, Country_ID TEXT, Notes TEXT, DataNascita TEXT, Email TEXT);
CREATE TABLE Cani (ID_Cane TEXT PRIMARY KEY, Nome TEXT, ID_Razza TEXT,
    ID_Proprietario TEXT REFERENCES Proprietari ON DELETE CASCADE, ID_Sex TEXT,
    DataNascita TEXT, Tatuaggio TEXT, MicroChip TEXT, LOI TEXT);
CREATE TABLE Iscrizioni (ID_Iscrizione TEXT PRIMARY KEY, ID_Cane TEXT REFERENCES Cani ON DELETE CASCADE,
    ID_Raggruppamento TEXT, ID_Categoria TEXT, Note TEXT, ID_Giudizio TEXT, ID_Posizione TEXT, RINGONORE TEXT,
    CACIB TEXT, CACIBRIS TEXT, CAC TEXT, CACRIS TEXT, BOB TEXT, Giudizio TEXT, Progressivo TEXT);
CREATE TABLE Giudici (ID_Giudice TEXT PRIMARY KEY, Nome TEXT, Cognome TEXT);
CREATE TABLE Gruppo_Giudice (ID_Raggruppamento TEXT, ID_Giudice TEXT REFERENCES Giudici ON DELETE CASCADE);
CREATE TABLE Ring (ID TEXT PRIMARY KEY, Ring TEXT);
CREATE TABLE Ring_Raggruppamenti (ID_Ring TEXT REFERENCES Ring ON DELETE CASCADE, ID_Raggruppamento TEXT);
CREATE TABLE Coppie (ID_Coppia TEXT, ID_Iscrizione TEXT REFERENCES Iscrizioni ON DELETE CASCADE);
CREATE TABLE Gruppi (ID_Gruppo TEXT, ID_Iscrizione TEXT REFERENCES Iscrizioni ON DELETE CASCADE);
CREATE TABLE Immagini_Classifica (ID_Immagine TEXT PRIMARY KEY, ImageObject TEXT);
CREATE TABLE Immagini_Iscrizioni (ID_Immagine TEXT REFERENCES Immagini_Classifica ON DELETE CASCADE,
    ID_Iscrizione TEXT REFERENCES Iscrizioni ON DELETE CASCADE);
CREATE TABLE Immagini_BIS (ID_Immagine TEXT REFERENCES Immagini_Classifica ON DELETE CASCADE,
    ID_Iscrizione TEXT REFERENCES Iscrizioni ON DELETE CASCADE);
CREATE TABLE Immagini_Gruppi (ID_Immagine TEXT REFERENCES Immagini_Classifica ON DELETE CASCADE, ID_Gruppo TEXT);

INSERT INTO Nations VALUES ('IT', 'Italia');
INSERT INTO Regions VALUES ('LOM', 'Lombardia', 'IT'), ('LAZ', 'Lazio', 'IT'), ('PIE', 'Piemonte', 'IT');
INSERT INTO City VALUES ('MI', 'Milano', 'IT', 'LOM'), ('BG', 'Bergamo', 'IT', 'LOM'), ('RM', 'Roma', 'IT', 'LAZ'),
    ('TO', 'Torino', 'IT', 'PIE');
INSERT INTO Sex VALUES ('M', 'Maschio'), ('F', 'Femmina');
INSERT INTO Raggruppamenti VALUES
    ('1', 'Gruppo 1 - Cani da pastore e bovari', 1), ('2', 'Gruppo 2 - Pinscher, schnauzer, molossoidi', 2),
    ('3', 'Gruppo 3 - Terrier', 3), ('4', 'Gruppo 4 - Bassotti', 4), ('5', 'Gruppo 5 - Spitz e tipo primitivo', 5),
    ('6', 'Gruppo 6 - Segugi', 6), ('7', 'Gruppo 7 - Cani da ferma', 7), ('8', 'Gruppo 8 - Cani da riporto', 8),
    ('9', 'Gruppo 9 - Cani da compagnia', 9), ('10', 'Gruppo 10 - Levrieri', 10),
    ('Coppie', 'Coppie', 11), ('Gruppi', 'Gruppi', 12);
INSERT INTO Razze VALUES
    ('PT', 'Pastore tedesco', '1'), ('BC', 'Border collie', '1'), ('BO', 'Boxer', '2'), ('DO', 'Dobermann', '2'),
    ('JR', 'Jack Russell terrier', '3'), ('YT', 'Yorkshire terrier', '3'), ('BS', 'Bassotto', '4'),
    ('AK', 'Akita', '5'), ('VO', 'Volpino italiano', '5'), ('BG', 'Beagle', '6'), ('SI', 'Segugio italiano', '6'),
    ('BR', 'Bracco italiano', '7'), ('SE', 'Setter inglese', '7'), ('LR', 'Labrador retriever', '8'),
    ('GR', 'Golden retriever', '8'), ('BF', 'Barboncino', '9'), ('MA', 'Maltese', '9'), ('LE', 'Levriero inglese', '10'),
    ('PI', 'Piccolo levriero italiano', '10');
INSERT INTO Categorie VALUES ('Baby', 'Baby'), ('Juniores', 'Juniores'), ('Giovani', 'Giovani'),
    ('Libera', 'Libera'), ('Campioni', 'Campioni');
INSERT INTO Giudizi VALUES ('NG', 'Non giudicato'), ('ECC', 'Eccellente'), ('MB', 'Molto buono'), ('B', 'Buono'),
    ('AB', 'Abbastanza buono'), ('SQ', 'Squalificato');
INSERT INTO Posizioni VALUES ('NG', 'Non giudicato', '0'), ('1', 'Primo', '1'), ('2', 'Secondo', '2'),
    ('3', 'Terzo', '3'), ('4', 'Quarto', '4'), ('1R', 'Primo di raggruppamento', '5'),
    ('2R', 'Secondo di raggruppamento', '6'), ('3R', 'Terzo di raggruppamento', '7'), ('BIS', 'Best in Show', '8');
