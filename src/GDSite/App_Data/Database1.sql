CREATE TABLE DAccount(Id INTEGER PRIMARY KEY AUTOINCREMENT,name nvarchar,email nvarchar,password nvarchar,number nvarchar,address nvarchar,gender nvarchar,image nvarchar);
CREATE TABLE UAccount(Id INTEGER PRIMARY KEY AUTOINCREMENT,name nvarchar,email nvarchar,password nvarchar,number nvarchar,address nvarchar,gender nvarchar,image nvarchar,confirmPass nvarchar);
CREATE TABLE Portfolio(Id INTEGER PRIMARY KEY AUTOINCREMENT,d_id int REFERENCES DAccount ON DELETE CASCADE,portfolioName nvarchar,projDesc nvarchar,projDetail nvarchar,image1 nvarchar,image2 nvarchar,image3 nvarchar);
CREATE TABLE Comment(Id INTEGER PRIMARY KEY AUTOINCREMENT,comment1 nvarchar,portfolioId int REFERENCES Portfolio ON DELETE CASCADE,userId int,type nvarchar);
CREATE TABLE "Like"(Id INTEGER PRIMARY KEY AUTOINCREMENT,userId int REFERENCES UAccount ON DELETE CASCADE,portfolioId int REFERENCES Portfolio ON DELETE CASCADE,"Like" int);
CREATE TABLE Favourty(Id INTEGER PRIMARY KEY AUTOINCREMENT,userId int REFERENCES UAccount ON DELETE CASCADE,dId int REFERENCES DAccount ON DELETE CASCADE);
INSERT INTO DAccount(name,email,password,number,address,gender,image) VALUES('Dina','designer@gd.site','123456','0100','Cairo','female','');
INSERT INTO UAccount(name,email,password,number,address,gender,image,confirmPass) VALUES('Omar','user@gd.site','123456','0111','Giza','male','','123456');
