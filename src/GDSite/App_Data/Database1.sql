CREATE TABLE DAccount(Id INTEGER PRIMARY KEY,name,email,password,number,address,gender,image);
CREATE TABLE UAccount(Id INTEGER PRIMARY KEY,name,email,password,number,address,gender,image,confirmPass);
CREATE TABLE Portfolio(Id INTEGER PRIMARY KEY,d_id int REFERENCES DAccount ON DELETE CASCADE,portfolioName,projDesc,projDetail,image1,image2,image3);
CREATE TABLE Comment(Id INTEGER PRIMARY KEY,comment1,portfolioId int REFERENCES Portfolio ON DELETE CASCADE,userId int,type);
CREATE TABLE "Like"(Id INTEGER PRIMARY KEY,userId int REFERENCES UAccount ON DELETE CASCADE,portfolioId int REFERENCES Portfolio ON DELETE CASCADE,"Like" int);
CREATE TABLE Favourty(Id INTEGER PRIMARY KEY,userId int REFERENCES UAccount ON DELETE CASCADE,dId int REFERENCES DAccount ON DELETE CASCADE);
INSERT INTO DAccount VALUES(1,'Dina','designer@gd.site','123456','0100','Cairo','female','');
INSERT INTO UAccount VALUES(1,'Omar','user@gd.site','123456','0111','Giza','male','','123456');
