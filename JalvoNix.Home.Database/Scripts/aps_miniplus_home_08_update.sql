alter table Modul add Cfg30 int not null default 0
go
alter table Modul add Cfg32 int not null default 0
go
alter table Modul add Cfg34 int not null default 0
go
alter table Modul add Cfg35 int not null default 0
go
alter table Modul add Cfg36 int not null default 0
go
alter table Modul add MemCfg int not null default 0
go
alter table Osoba add ExpiraceOpravneni datetime
go
update Promenna set Hodnota = '8' where Nazev = 'DatabaseVersion'
go
