-- Seed data of the SQL Server stand-in (stubs/SqlServerStandIn), run once at start through the
-- same code as a client batch; parts are separated by lines holding only GO.
-- The sample database SampleShop: customers, products and order items.
CREATE DATABASE [SampleShop]
GO
USE [SampleShop]
GO
-- Customer in the form the tray tool's table builder writes
CREATE TABLE [dbo].[Customer] ( [Id] [Int]  IDENTITY(1,1)  NOT NULL ,
[Name] [NVarChar]  (50)   COLLATE Chinese_PRC_CI_AS  NOT NULL ,
[Email] [VarChar]  (100)   NULL ,
[Created] [DateTime]   NULL CONSTRAINT [DF_Customer_Created]  DEFAULT (getdate()),
 CONSTRAINT [PK_Customer] PRIMARY KEY CLUSTERED ([Id] ASC))

CREATE TABLE Product (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Title nvarchar(100) NOT NULL,
    Price decimal(18,2) NOT NULL DEFAULT ((0)),
    InStock bit NOT NULL DEFAULT ((1)),
)

CREATE TABLE [dbo].[OrderItem] (
    [OrderId] int NOT NULL,
    [ProductId] int NOT NULL,
    [Qty] int NOT NULL CONSTRAINT [DF_OrderItem_Qty] DEFAULT ((1)),
    CONSTRAINT [PK_OrderItem] PRIMARY KEY CLUSTERED ([OrderId] ASC, [ProductId] ASC)
)
GO
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'客户' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Customer'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'客户编号' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Customer', @level2type=N'COLUMN', @level2name=N'Id'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'客户名称' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Customer', @level2type=N'COLUMN', @level2name=N'Name'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'电子邮箱' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Customer', @level2type=N'COLUMN', @level2name=N'Email'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'注册时间' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Customer', @level2type=N'COLUMN', @level2name=N'Created'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'商品' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Product'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'商品编号' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Product', @level2type=N'COLUMN', @level2name=N'Id'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'商品名称' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Product', @level2type=N'COLUMN', @level2name=N'Title'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'单价（元）' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Product', @level2type=N'COLUMN', @level2name=N'Price'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'是否有货' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'Product', @level2type=N'COLUMN', @level2name=N'InStock'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'订单编号' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'OrderItem', @level2type=N'COLUMN', @level2name=N'OrderId'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'商品编号' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'OrderItem', @level2type=N'COLUMN', @level2name=N'ProductId'
EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'数量' ,@level0type=N'SCHEMA', @level0name=N'dbo', @level1type=N'TABLE', @level1name=N'OrderItem', @level2type=N'COLUMN', @level2name=N'Qty'
GO
INSERT INTO [Customer] ([Name], [Email], [Created]) VALUES (N'张三', 'zhangsan@example.com', '2024-01-15 09:30:00'), (N'李四', 'lisi@example.com', '2024-02-20 14:05:00'), (N'O''Brien', NULL, '2024-03-01 08:00:00')
INSERT INTO [Customer] ([Name], [Email]) VALUES (N'王五', 'wangwu@example.com')
INSERT INTO [Product] ([Title], [Price], [InStock]) VALUES (N'机械键盘', 299.00, 1), (N'无线鼠标', 89.5, 1), (N'显示器支架', 159, 0)
INSERT INTO [Product] ([Title]) VALUES (N'鼠标垫')
INSERT INTO [OrderItem] VALUES (1, 1, 1), (1, 2, 2), (2, 3, 1)
INSERT INTO [OrderItem] ([OrderId], [ProductId]) VALUES (3, 4)
GO
USE [master]
GO
