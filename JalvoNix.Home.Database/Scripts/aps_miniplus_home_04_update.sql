create table Pritomnost (
    IdPritomnost bigint identity(1,1) primary key,
    Id_Pritomnost bigint,
    Id_Oblast int,
    Id_Osoba int,
    Id_Udalost bigint,
    DatumACas datetime,
    Priznaky int default 0,
    DatumACasUpravy datetime default (GetDate())
)
go
update Promenna set Hodnota = '4' where Nazev = 'DatabaseVersion'
go
