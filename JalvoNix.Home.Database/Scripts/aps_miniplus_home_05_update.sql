alter table Modul add Cfg25 int not null default 0
go
alter table Modul add Cfg26 int not null default 0
go
alter table Modul add Cfg27 int not null default 0
go
alter table Modul add Cfg28 int not null default 0
go
alter table Modul add Cfg29 int not null default 0
go
update Promenna set Hodnota = '5' where Nazev = 'DatabaseVersion'
go
