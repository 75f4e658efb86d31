alter table Modul add Cfg74 int not null default 0
go
alter table Modul add Cfg75 int not null default 0
go
alter table Modul add Cfg76 int not null default 0
go
alter table Modul add Cfg77 int not null default 0
go
alter table Modul add Cfg79 int not null default 0
go
update Promenna set Hodnota = '15' where Nazev = 'DatabaseVersion'
go
