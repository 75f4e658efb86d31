alter table Modul add Cfg37 int not null default 0
go
update Promenna set Hodnota = '10' where Nazev = 'DatabaseVersion'
go
