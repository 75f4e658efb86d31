alter table Modul add Cfg78 int not null default 0
go
update Promenna set Hodnota = '14' where Nazev = 'DatabaseVersion'
go
