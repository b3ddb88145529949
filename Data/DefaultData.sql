-- Schema and first rows of a new account-set database (T-SQL, taken by the SQL Server stand-in).
-- One section per part; each holds the tables its jobs read and write.

-- == Frame ==

-- == Parameters ==

-- == RightManage ==

-- operators (db_Operator / o_Operator; the log-in reads it)
CREATE TABLE Operatorinfo (
    操作员ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    科室ID int NULL,
    输入码 nvarchar(50) NULL,
    权限类别 nvarchar(50) NULL,
    姓名 nvarchar(50) NULL,
    性别 nvarchar(10) NULL,
    有效日期 datetime NULL,
    联系方式 nvarchar(50) NULL,
    密码 nvarchar(50) NULL,
    是否停用 bit NOT NULL DEFAULT (0),
    销售优惠限额 decimal(18, 2) NULL DEFAULT (0),
    备注 nvarchar(200) NULL,
    Job nvarchar(50) NULL,
    ComputerID int NULL
)
INSERT INTO Operatorinfo (科室ID, 输入码, 权限类别, 姓名, 性别, 联系方式, 密码, 是否停用, 销售优惠限额, 备注) VALUES (1, N'admin', N'', N'admin', N'', N'', N'', 0, 0, N'')

-- == Common ==

-- == ItemsSetting ==

-- == Finance ==

-- == Query ==

-- == Stock ==

-- == WeiXinZhiFu ==

-- == MainSpace ==

