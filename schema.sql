-- The program's database, made from this script when the database file does not exist yet.
create table userinfo (UserID text primary key, UserName text, Password text);
insert into userinfo values ('admin', '系统管理员', 'admin');
create table log (LogID integer primary key autoincrement, UserID text, LoginTime text);
create table depart (DepartID integer primary key autoincrement, DepartName text);
create table asset (AssetID text primary key, AssetName text, Model text, DepartName text, Price real);
create table software (SoftwareID text primary key, SoftwareName text, Version text, DepartName text);
create table service (ServiceID integer primary key autoincrement, AssetID text, ServiceDate text, Content text, Person text);
create table inItem (inID integer primary key autoincrement, inItem text);
create table outItem (outID integer primary key autoincrement, outItem text);
create table fixAccount (fixID text primary key, fixName text, fixAddress text, fixDate text, fixMoney real, role text, limit text, take text);
create table family (role text);
create table inInfo (inInfoID integer primary key autoincrement, inDate text, inType text, inMoney real, inItem text, infrom text, role text, inRemark text);
create table outInfo (outInfoID integer primary key autoincrement, outDate text, outType text, outMoney real, outItem text, outTo text, role text, outRemark text);
