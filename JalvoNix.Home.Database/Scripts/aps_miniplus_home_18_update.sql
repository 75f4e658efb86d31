alter table Modul add Cfg103 int not null default 0
go
update Promenna set Hodnota = '18' where Nazev = 'DatabaseVersion'
go
