alter table Modul add Cfg21 int not null default 0
go
update Promenna set Hodnota = '7' where Nazev = 'DatabaseVersion'
go
