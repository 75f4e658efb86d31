alter table Modul add Cfg12 int not null default 0
go
alter table Modul add Cfg14 int not null default 0
go
alter table Modul add Cfg22 int not null default 0
go
alter table Modul add Cfg23 int not null default 0
go
alter table Modul add Cfg24 int not null default 0
go
alter table Modul add Cfg31 int not null default 0
go
insert into Promenna (Nazev, Hodnota, Priznaky) values ('UserPassword', '', 0)
go
insert into Promenna (Nazev, Hodnota, Priznaky) values ('MasterPassword', '', 0)
go
update Promenna set Hodnota = '3' where Nazev = 'DatabaseVersion'
go
