create table Kamera (
    IdKamera int identity(1,1) primary key,
    Nazev nvarchar(100) default '',
    Poznamka nvarchar(255) default '',
    OdkazObrazek nvarchar(255) default '',
    Odkaz nvarchar(255) default '',
    Jmeno nvarchar(50) default '',
    Heslo nvarchar(50) default '',
    RequestTimeout int default 5000,
    Priznaky int default 0
)
go
create table KameraPravidlo (
    IdKameraPravidlo int identity(1,1) primary key,
    Nazev nvarchar(100) default '',
    Poznamka nvarchar(255) default '',
    Id_Kamera int,
    Id_Modul int,
    KodUdalosti int default 0,
    Zpozdeni int default 0,
    Priznaky int default 0
)
go
create table Obrazek (
    IdObrazek bigint identity(1,1) primary key,
    Id_Udalost bigint,
    Id_KameraPravidlo int,
    DatumACas datetime,
    Data image
)
go
update Promenna set Hodnota = '6' where Nazev = 'DatabaseVersion'
go
