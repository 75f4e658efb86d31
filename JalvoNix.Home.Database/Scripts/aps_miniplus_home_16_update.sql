alter table Modul add Cfg100 int not null default 0
go
alter table Modul add Cfg101 int not null default 0
go
update Promenna set Hodnota = '16' where Nazev = 'DatabaseVersion'
go
