alter table Modul add Cfg41 int not null default 0
go
alter table Modul add Cfg42 int not null default 0
go
alter table Modul add Cfg43 int not null default 0
go
update Promenna set Hodnota = '13' where Nazev = 'DatabaseVersion'
go
