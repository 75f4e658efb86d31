alter table Modul add Cfg102 int not null default 0
go
update Promenna set Hodnota = '17' where Nazev = 'DatabaseVersion'
go
