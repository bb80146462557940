-- StudentManagement: the student-information database that 001, 007/011 and 009 use.
CREATE DATABASE StudentManagement;
GO
USE StudentManagement;
GO
CREATE TABLE DepartmentInfo (
    DepartmentID int identity(1,1) primary key,
    DepartmentName nvarchar(50) NOT NULL
);
CREATE TABLE ClassInfo (
    ClassID int identity(1,1) primary key,
    ClassName nvarchar(50) NOT NULL,
    DepartmentID int NOT NULL
);
CREATE TABLE StudentInfo (
    ID int identity(1,1) primary key,
    StudentID nvarchar(50) unique,
    StudentName nvarchar(50),
    StudentSex nvarchar(50),
    StudyDate nvarchar(50),
    DepartName nvarchar(50),
    ClassName nvarchar(50),
    StudentIDCard nvarchar(50),
    Address nvarchar(50),
    StudentTel nvarchar(50),
    ExtendField nvarchar(50)
);
INSERT INTO DepartmentInfo (DepartmentName) VALUES (N'计算机系');
INSERT INTO DepartmentInfo (DepartmentName) VALUES (N'会计系');
INSERT INTO DepartmentInfo (DepartmentName) VALUES (N'工商管理系');
INSERT INTO DepartmentInfo (DepartmentName) VALUES (N'外语系');
INSERT INTO DepartmentInfo (DepartmentName) VALUES (N'经济贸易系');
INSERT INTO ClassInfo (ClassName, DepartmentID) VALUES (N'计应091', 1);
INSERT INTO ClassInfo (ClassName, DepartmentID) VALUES (N'计应092', 1);
INSERT INTO ClassInfo (ClassName, DepartmentID) VALUES (N'计网091', 1);
INSERT INTO ClassInfo (ClassName, DepartmentID) VALUES (N'信息091', 3);
INSERT INTO ClassInfo (ClassName, DepartmentID) VALUES (N'信息092', 3);
GO
CREATE PROCEDURE StudentInfoADD
    @ID int OUTPUT,
    @StudentID nvarchar(50),
    @StudentName nvarchar(50),
    @StudentSex nvarchar(50),
    @StudyDate nvarchar(50),
    @DepartName nvarchar(50),
    @ClassName nvarchar(50),
    @StudentIDCard nvarchar(50),
    @Address nvarchar(50),
    @StudentTel nvarchar(50),
    @ExtendField nvarchar(50)
AS
    INSERT INTO StudentInfo (StudentID, StudentName, StudentSex, StudyDate, DepartName, ClassName, StudentIDCard, Address, StudentTel, ExtendField)
    VALUES (@StudentID, @StudentName, @StudentSex, @StudyDate, @DepartName, @ClassName, @StudentIDCard, @Address, @StudentTel, @ExtendField);
    SET @ID = @@IDENTITY
GO
CREATE PROCEDURE StudentInfoUpdate
    @ID int,
    @StudentID nvarchar(50),
    @StudentName nvarchar(50),
    @StudentSex nvarchar(50),
    @StudyDate nvarchar(50),
    @DepartName nvarchar(50),
    @ClassName nvarchar(50),
    @StudentIDCard nvarchar(50),
    @Address nvarchar(50),
    @StudentTel nvarchar(50),
    @ExtendField nvarchar(50)
AS
    UPDATE StudentInfo SET StudentID = @StudentID, StudentName = @StudentName, StudentSex = @StudentSex,
        StudyDate = @StudyDate, DepartName = @DepartName, ClassName = @ClassName, StudentIDCard = @StudentIDCard,
        Address = @Address, StudentTel = @StudentTel, ExtendField = @ExtendField
    WHERE ID = @ID
GO
CREATE PROCEDURE StudentInfoDelete
    @ID int
AS
    DELETE FROM StudentInfo WHERE ID = @ID
GO
