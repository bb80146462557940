-- GoodsManager: the goods-management database that 015/018 use.
CREATE DATABASE GoodsManager;
GO
USE GoodsManager;
GO
CREATE TABLE Popedom (
    PopedomID int identity(1,1) primary key,
    SysUserSort nvarchar(20) NOT NULL
);
CREATE TABLE Department (
    DepartmentID int identity(1,1) primary key,
    DepartmentName nvarchar(20) NOT NULL
);
CREATE TABLE Post (
    PostID int identity(1,1) primary key,
    PostName nvarchar(20) NOT NULL
);
CREATE TABLE Depot (
    DepotID int identity(1,1) primary key,
    DepotName nvarchar(20) NOT NULL
);
CREATE TABLE Unit (
    UnitID int identity(1,1) primary key,
    UnitName nvarchar(20) NOT NULL
);
CREATE TABLE Company (
    CompanyID int identity(1,1) primary key,
    CompanyName nvarchar(100),
    CompanyDirector nvarchar(20),
    CompanyPhone nvarchar(20),
    CompanyFax nvarchar(20),
    CompanyAddress nvarchar(200),
    CompanyRemark nvarchar(400)
);
CREATE TABLE Customer (
    CustomerID int identity(1,1) primary key,
    Name nvarchar(20),
    Sex nvarchar(4),
    Birthday datetime,
    PhoneH nvarchar(20),
    PhoneM nvarchar(20),
    Address nvarchar(200),
    Remark nvarchar(200)
);
CREATE TABLE UserInfo (
    UserID int identity(1,1) primary key,
    Name nvarchar(20),
    SysLoginName nvarchar(20),
    Pwd nvarchar(100),
    Sex nvarchar(20),
    Birthday datetime,
    Department nvarchar(20),
    Post nvarchar(20),
    PhoneH nvarchar(20),
    PhoneM nvarchar(20),
    Address nvarchar(200),
    PopedomID int
);
CREATE TABLE Goods (
    GoodsID nvarchar(20) primary key,
    UserID int,
    CompanyName nvarchar(100),
    DepotName nvarchar(20),
    GoodsName nvarchar(50),
    GoodsNum int,
    GoodsUnit nvarchar(20),
    GoodsTime datetime,
    GoodsSpec nvarchar(20),
    GoodsPrice money,
    SellPrice money,
    NeedPay money,
    HasPay money,
    Remark nvarchar(200)
);
CREATE TABLE Stock (
    StockID int identity(1,1) primary key,
    GoodsID nvarchar(20),
    StockNum int
);
CREATE TABLE ReGoods (
    ReGoodsID nvarchar(20) primary key,
    StockID int,
    GoodsID nvarchar(20),
    UserID int,
    CustomerID int,
    CompanyName nvarchar(100),
    DepotName nvarchar(20),
    ReGoodsName nvarchar(20),
    ReGoodsSpec nvarchar(20),
    ReGoodsTime datetime,
    ReGoodsNum int,
    ReGoodsUnit nvarchar(20),
    ReGoodsPrice money,
    NeedPay money,
    HasPay money,
    ReGoodsResult nvarchar(400),
    ReGoodsSort int
);
INSERT INTO Popedom (SysUserSort) VALUES (N'管理员');
INSERT INTO Popedom (SysUserSort) VALUES (N'普通用户');
INSERT INTO Department (DepartmentName) VALUES (N'采购部');
INSERT INTO Department (DepartmentName) VALUES (N'销售部');
INSERT INTO Department (DepartmentName) VALUES (N'仓储部');
INSERT INTO Post (PostName) VALUES (N'经理');
INSERT INTO Post (PostName) VALUES (N'职员');
INSERT INTO Depot (DepotName) VALUES (N'一号仓库');
INSERT INTO Depot (DepotName) VALUES (N'二号仓库');
INSERT INTO Unit (UnitName) VALUES (N'个');
INSERT INTO Unit (UnitName) VALUES (N'箱');
INSERT INTO Unit (UnitName) VALUES (N'台');
GO
CREATE VIEW UserView AS
    SELECT UserInfo.*, Popedom.SysUserSort FROM UserInfo INNER JOIN Popedom ON UserInfo.PopedomID = Popedom.PopedomID
GO
CREATE VIEW GoodsUserView AS
    SELECT Goods.*, UserInfo.Name FROM Goods LEFT JOIN UserInfo ON Goods.UserID = UserInfo.UserID
GO
CREATE PROCEDURE Company_ADD
    @CompanyID int OUTPUT, @CompanyName nvarchar(100), @CompanyDirector nvarchar(20), @CompanyPhone nvarchar(20),
    @CompanyFax nvarchar(20), @CompanyAddress nvarchar(200), @CompanyRemark nvarchar(400)
AS
    INSERT INTO Company (CompanyName, CompanyDirector, CompanyPhone, CompanyFax, CompanyAddress, CompanyRemark)
    VALUES (@CompanyName, @CompanyDirector, @CompanyPhone, @CompanyFax, @CompanyAddress, @CompanyRemark);
    SET @CompanyID = @@IDENTITY
GO
CREATE PROCEDURE Company_Update
    @CompanyID int, @CompanyName nvarchar(100), @CompanyDirector nvarchar(20), @CompanyPhone nvarchar(20),
    @CompanyFax nvarchar(20), @CompanyAddress nvarchar(200), @CompanyRemark nvarchar(400)
AS
    UPDATE Company SET CompanyName = @CompanyName, CompanyDirector = @CompanyDirector, CompanyPhone = @CompanyPhone,
        CompanyFax = @CompanyFax, CompanyAddress = @CompanyAddress, CompanyRemark = @CompanyRemark
    WHERE CompanyID = @CompanyID
GO
CREATE PROCEDURE Company_Delete @CompanyID int
AS
    DELETE FROM Company WHERE CompanyID = @CompanyID
GO
CREATE PROCEDURE Customer_ADD
    @CustomerID int OUTPUT, @Name nvarchar(20), @Sex nvarchar(4), @Birthday datetime, @PhoneH nvarchar(20),
    @PhoneM nvarchar(20), @Address nvarchar(200), @Remark nvarchar(200)
AS
    INSERT INTO Customer (Name, Sex, Birthday, PhoneH, PhoneM, Address, Remark)
    VALUES (@Name, @Sex, @Birthday, @PhoneH, @PhoneM, @Address, @Remark);
    SET @CustomerID = @@IDENTITY
GO
CREATE PROCEDURE Customer_Update
    @CustomerID int, @Name nvarchar(20), @Sex nvarchar(4), @Birthday datetime, @PhoneH nvarchar(20),
    @PhoneM nvarchar(20), @Address nvarchar(200), @Remark nvarchar(200)
AS
    UPDATE Customer SET Name = @Name, Sex = @Sex, Birthday = @Birthday, PhoneH = @PhoneH, PhoneM = @PhoneM,
        Address = @Address, Remark = @Remark
    WHERE CustomerID = @CustomerID
GO
CREATE PROCEDURE Customer_Delete @CustomerID int
AS
    DELETE FROM Customer WHERE CustomerID = @CustomerID
GO
CREATE PROCEDURE UserInfo_ADD
    @UserID int OUTPUT, @Name nvarchar(20), @SysLoginName nvarchar(20), @Pwd nvarchar(100), @Sex nvarchar(20),
    @Birthday datetime, @Department nvarchar(20), @Post nvarchar(20), @PhoneH nvarchar(20), @PhoneM nvarchar(20),
    @Address nvarchar(200), @PopedomID int
AS
    INSERT INTO UserInfo (Name, SysLoginName, Pwd, Sex, Birthday, Department, Post, PhoneH, PhoneM, Address, PopedomID)
    VALUES (@Name, @SysLoginName, @Pwd, @Sex, @Birthday, @Department, @Post, @PhoneH, @PhoneM, @Address, @PopedomID);
    SET @UserID = @@IDENTITY
GO
CREATE PROCEDURE UserInfo_Update
    @UserID int, @Name nvarchar(20), @SysLoginName nvarchar(20), @Pwd nvarchar(100), @Sex nvarchar(20),
    @Birthday datetime, @Department nvarchar(20), @Post nvarchar(20), @PhoneH nvarchar(20), @PhoneM nvarchar(20),
    @Address nvarchar(200), @PopedomID int
AS
    UPDATE UserInfo SET Name = @Name, SysLoginName = @SysLoginName, Pwd = @Pwd, Sex = @Sex, Birthday = @Birthday,
        Department = @Department, Post = @Post, PhoneH = @PhoneH, PhoneM = @PhoneM, Address = @Address, PopedomID = @PopedomID
    WHERE UserID = @UserID
GO
CREATE PROCEDURE UserInfo_Delete @UserID int
AS
    DELETE FROM UserInfo WHERE UserID = @UserID
GO
CREATE PROCEDURE Goods_ADD
    @GoodsID nvarchar(20), @UserID int, @CompanyName nvarchar(100), @DepotName nvarchar(20), @GoodsName nvarchar(50),
    @GoodsNum int, @GoodsUnit nvarchar(20), @GoodsTime datetime, @GoodsSpec nvarchar(20), @GoodsPrice money,
    @SellPrice money, @NeedPay money, @HasPay money, @Remark nvarchar(200)
AS
    INSERT INTO Goods (GoodsID, UserID, CompanyName, DepotName, GoodsName, GoodsNum, GoodsUnit, GoodsTime, GoodsSpec,
        GoodsPrice, SellPrice, NeedPay, HasPay, Remark)
    VALUES (@GoodsID, @UserID, @CompanyName, @DepotName, @GoodsName, @GoodsNum, @GoodsUnit, @GoodsTime, @GoodsSpec,
        @GoodsPrice, @SellPrice, @NeedPay, @HasPay, @Remark);
    INSERT INTO Stock (GoodsID, StockNum) VALUES (@GoodsID, @GoodsNum)
GO
CREATE PROCEDURE Goods_Update
    @GoodsID nvarchar(20), @UserID int, @CompanyName nvarchar(100), @DepotName nvarchar(20), @GoodsName nvarchar(50),
    @GoodsNum int, @GoodsUnit nvarchar(20), @GoodsTime datetime, @GoodsSpec nvarchar(20), @GoodsPrice money,
    @SellPrice money, @NeedPay money, @HasPay money, @Remark nvarchar(200)
AS
    UPDATE Goods SET UserID = @UserID, CompanyName = @CompanyName, DepotName = @DepotName, GoodsName = @GoodsName,
        GoodsNum = @GoodsNum, GoodsUnit = @GoodsUnit, GoodsTime = @GoodsTime, GoodsSpec = @GoodsSpec,
        GoodsPrice = @GoodsPrice, SellPrice = @SellPrice, NeedPay = @NeedPay, HasPay = @HasPay, Remark = @Remark
    WHERE GoodsID = @GoodsID
GO
CREATE PROCEDURE Goods_Delete @GoodsID nvarchar(50)
AS
    DELETE FROM Stock WHERE GoodsID = @GoodsID;
    DELETE FROM Goods WHERE GoodsID = @GoodsID
GO
CREATE PROCEDURE ReGoods_ADD
    @ReGoodsID nvarchar(20), @StockID int, @GoodsID nvarchar(20), @UserID int, @CustomerID int,
    @CompanyName nvarchar(100), @DepotName nvarchar(20), @ReGoodsName nvarchar(20), @ReGoodsSpec nvarchar(20),
    @ReGoodsTime datetime, @ReGoodsNum int, @ReGoodsUnit nvarchar(20), @ReGoodsPrice money, @NeedPay money,
    @HasPay money, @ReGoodsResult nvarchar(400), @ReGoodsSort int
AS
    INSERT INTO ReGoods (ReGoodsID, StockID, GoodsID, UserID, CustomerID, CompanyName, DepotName, ReGoodsName,
        ReGoodsSpec, ReGoodsTime, ReGoodsNum, ReGoodsUnit, ReGoodsPrice, NeedPay, HasPay, ReGoodsResult, ReGoodsSort)
    VALUES (@ReGoodsID, @StockID, @GoodsID, @UserID, @CustomerID, @CompanyName, @DepotName, @ReGoodsName,
        @ReGoodsSpec, @ReGoodsTime, @ReGoodsNum, @ReGoodsUnit, @ReGoodsPrice, @NeedPay, @HasPay, @ReGoodsResult, @ReGoodsSort);
    UPDATE Stock SET StockNum = StockNum - @ReGoodsNum WHERE GoodsID = @GoodsID
GO
CREATE PROCEDURE ReGoods_Update
    @ReGoodsID nvarchar(20), @StockID int, @GoodsID nvarchar(20), @UserID int, @CustomerID int,
    @CompanyName nvarchar(100), @DepotName nvarchar(20), @ReGoodsName nvarchar(20), @ReGoodsSpec nvarchar(20),
    @ReGoodsTime datetime, @ReGoodsNum int, @ReGoodsUnit nvarchar(20), @ReGoodsPrice money, @NeedPay money,
    @HasPay money, @ReGoodsResult nvarchar(400), @ReGoodsSort int
AS
    UPDATE ReGoods SET StockID = @StockID, GoodsID = @GoodsID, UserID = @UserID, CustomerID = @CustomerID,
        CompanyName = @CompanyName, DepotName = @DepotName, ReGoodsName = @ReGoodsName, ReGoodsSpec = @ReGoodsSpec,
        ReGoodsTime = @ReGoodsTime, ReGoodsNum = @ReGoodsNum, ReGoodsUnit = @ReGoodsUnit, ReGoodsPrice = @ReGoodsPrice,
        NeedPay = @NeedPay, HasPay = @HasPay, ReGoodsResult = @ReGoodsResult, ReGoodsSort = @ReGoodsSort
    WHERE ReGoodsID = @ReGoodsID
GO
CREATE PROCEDURE ReGoods_Delete @ReGoodsID nvarchar(50)
AS
    DELETE FROM ReGoods WHERE ReGoodsID = @ReGoodsID
GO
