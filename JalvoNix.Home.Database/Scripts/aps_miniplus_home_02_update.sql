alter table Modul add Tlacitko int not null default 0
go
update Promenna set Hodnota = '2' where Nazev = 'DatabaseVersion'
go
