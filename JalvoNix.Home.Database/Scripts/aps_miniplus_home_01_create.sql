create table Promenna (
    Nazev nvarchar(50) not null primary key,
    Hodnota nvarchar(255),
    Priznaky int default 0
)
go
insert into Promenna (Nazev, Hodnota, Priznaky) values ('DatabaseName', 'JalvoNix.Home', 0)
go
insert into Promenna (Nazev, Hodnota, Priznaky) values ('DatabaseVersion', '1', 0)
go
create table Osoba (
    IdOsoba int identity(1,1) primary key,
    TitulPred nvarchar(50) default '',
    TitulZa nvarchar(50) default '',
    Jmeno1 nvarchar(50) default '',
    Jmeno2 nvarchar(50) default '',
    Prijmeni nvarchar(50) default '',
    Poznamka nvarchar(255) default '',
    Budova nvarchar(50) default '',
    Vchod nvarchar(50) default '',
    Byt nvarchar(50) default '',
    Telefon nvarchar(50) default '',
    EMail nvarchar(100) default '',
    Priznaky int default 0,
    Pin int default 0
)
go
create table Oblast (
    IdOblast int identity(1,1) primary key,
    Id_Oblast int,
    Id_CPlan int,
    Nazev nvarchar(100) default '',
    Poradi int default 0,
    Priznaky int default 0
)
go
create table OblastOsoba (
    Id_Oblast int not null,
    Id_Osoba int not null,
    primary key (Id_Oblast, Id_Osoba)
)
go
create table CPlan (
    IdCPlan int identity(1,1) primary key,
    Cislo int default 0,
    Nazev nvarchar(80) default '',
    Priznaky int default 0,
    Po1ZH int default 0,
    Po1ZM int default 0,
    Po1KH int default 0,
    Po1KM int default 0,
    Po2ZH int default 0,
    Po2ZM int default 0,
    Po2KH int default 0,
    Po2KM int default 0,
    Ut1ZH int default 0,
    Ut1ZM int default 0,
    Ut1KH int default 0,
    Ut1KM int default 0,
    Ut2ZH int default 0,
    Ut2ZM int default 0,
    Ut2KH int default 0,
    Ut2KM int default 0,
    St1ZH int default 0,
    St1ZM int default 0,
    St1KH int default 0,
    St1KM int default 0,
    St2ZH int default 0,
    St2ZM int default 0,
    St2KH int default 0,
    St2KM int default 0,
    Ct1ZH int default 0,
    Ct1ZM int default 0,
    Ct1KH int default 0,
    Ct1KM int default 0,
    Ct2ZH int default 0,
    Ct2ZM int default 0,
    Ct2KH int default 0,
    Ct2KM int default 0,
    Pa1ZH int default 0,
    Pa1ZM int default 0,
    Pa1KH int default 0,
    Pa1KM int default 0,
    Pa2ZH int default 0,
    Pa2ZM int default 0,
    Pa2KH int default 0,
    Pa2KM int default 0,
    So1ZH int default 0,
    So1ZM int default 0,
    So1KH int default 0,
    So1KM int default 0,
    So2ZH int default 0,
    So2ZM int default 0,
    So2KH int default 0,
    So2KM int default 0,
    Ne1ZH int default 0,
    Ne1ZM int default 0,
    Ne1KH int default 0,
    Ne1KM int default 0,
    Ne2ZH int default 0,
    Ne2ZM int default 0,
    Ne2KH int default 0,
    Ne2KM int default 0,
    Sv1ZH int default 0,
    Sv1ZM int default 0,
    Sv1KH int default 0,
    Sv1KM int default 0,
    Sv2ZH int default 0,
    Sv2ZM int default 0,
    Sv2KH int default 0,
    Sv2KM int default 0
)
go
create table Linka (
    IdLinka int identity(1,1) primary key,
    Typ int default 0,
    Nazev nvarchar(100) default '',
    Param0 nvarchar(100) default '',
    Param1 nvarchar(100) default '',
    Poznamka nvarchar(255) default '',
    Priznaky int default 0
)
go
create table Modul (
    IdModul int identity(1,1) primary key,
    Id_Linka int,
    Id_OblastDo int,
    Id_OblastOd int,
    HWAdresa int default 0,
    Nazev nvarchar(100) default '',
    Hardware nvarchar(50) default '',
    Firmware nvarchar(20) default '',
    SerioveCislo nvarchar(20) default '',
    Licence int default 0,
    VycteniLicence datetime,
    Poznamka nvarchar(255) default '',
    Cfg0 int default 0,
    Cfg1 int default 0,
    Cfg2 int default 0,
    Cfg3 int default 0,
    Cfg4 int default 0,
    Cfg5 int default 0,
    Cfg10 int default 0,
    Priznaky int default 0
)
go
create table Popis (
    Id_Modul int not null,
    KodUdalosti int not null,
    Popis nvarchar(100) default '',
    Priznaky int default 0,
    primary key (Id_Modul, KodUdalosti)
)
go
create table Svatek (
    IdSvatek int identity(1,1) primary key,
    Nazev nvarchar(100) default '',
    Den int default 1,
    Mesic int default 1,
    Priznaky int default 0
)
go
create table Karta (
    IdKarta int identity(1,1) primary key,
    Id_Osoba int,
    Kod nvarchar(16) not null,
    Popis nvarchar(100) default '',
    Priznaky int default 0
)
go
create table Pristup (
    Id_Osoba int not null,
    Id_Modul int not null,
    Id_CPlan int,
    Priznaky int default 0,
    primary key (Id_Osoba, Id_Modul)
)
go
create table Udalost (
    IdUdalost bigint identity(1,1) primary key,
    Id_Modul int,
    Id_Oblast int,
    Id_Osoba int,
    Id_Karta int,
    KodKarty nvarchar(16),
    KodUdalosti int default 0,
    KodKlavesy int default 0,
    DatumACas datetime,
    Ulozen datetime default (GetDate()),
    Priznaky int default 0
)
go
create index IX_Udalost_DatumACas on Udalost (DatumACas)
go
