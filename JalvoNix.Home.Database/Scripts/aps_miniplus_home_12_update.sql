create table Fotka (
    IdFotka int identity(1,1) primary key,
    Id_Osoba int,
    Poradi int default 0,
    Priznaky int default 0,
    Soubor nvarchar(255) default '',
    Data image
)
go
create table Porovnani (
    IdPorovnani numeric identity(1,1) primary key,
    Id_Udalost bigint,
    Vysledek int default 0,
    DatumACasPrijeti datetime default (GetDate()),
    DatumACasVysledek datetime
)
go
update Promenna set Hodnota = '12' where Nazev = 'DatabaseVersion'
go
