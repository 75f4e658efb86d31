alter table Linka add Timeout int not null default 750
go
update Promenna set Hodnota = '9' where Nazev = 'DatabaseVersion'
go
