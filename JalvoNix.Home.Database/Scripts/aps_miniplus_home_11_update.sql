alter table Modul add Cfg38 int not null default 0
go
alter table Modul add Cfg39 int not null default 0
go
alter table Modul add Cfg40 int not null default 0
go
alter table Modul add Cfg13 int not null default 0
go
update Promenna set Hodnota = '11' where Nazev = 'DatabaseVersion'
go
