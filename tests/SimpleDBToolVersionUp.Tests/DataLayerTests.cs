/*
 * Runs the BLL Read and Write classes and the SqlServer code generator against a live SQL Server
 * at 127.0.0.1. The tests cover connection checks and reading the databases, tables and columns of
 * the seeded SampleShop database. They also create a database and a table and read them back,
 * fetch one column of rows, and check the model, procedure and DAL source text the generator
 * writes. Read and Write take a connection string, and ConnTo swaps the catalog in Master so the
 * same login can reach any database. The create test picks a fresh random database name, so
 * repeated runs don't collide on that name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLL;
using Entity;
using Entity.Enum;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    /// <summary>
    /// 数据层经 BLL 对 SQL Server 替身（stubs/SqlServerStandIn，sa/Passw0rd，种子库 SampleShop）
    /// </summary>
    public class DataLayerTests
    {
        internal const string Master = "Data Source=127.0.0.1;Initial Catalog=master;Persist Security Info=false;User ID=sa;Password=Passw0rd";

        /// <summary>
        /// Only the exact text "Initial Catalog=master" is replaced, so Master must keep that text
        /// unchanged. For example, ConnTo("SampleShop") returns the same string with Initial
        /// Catalog=SampleShop.
        /// </summary>
        internal static string ConnTo(string dbName)
        {
            return Master.Replace("Initial Catalog=master", "Initial Catalog=" + dbName);
        }

        [Fact]
        public void TestConnectionTellsRightLoginFromWrongPasswordAndNoServer()
        {
            ServiceInfo service = new ServiceInfo { ServicesIP = "127.0.0.1", UserName = "sa", PassWord = "Passw0rd", DBName = "master" };
            Assert.Equal(LoginEnum.Success, new DBConfig().TestConnection(service));
            service.PassWord = "wrong";
            Assert.Equal(LoginEnum.UserOrPwdError, new DBConfig().TestConnection(service));
            // A server written as host,port points at port 1 here, so the login never gets an
            // answer. TestConnection must then report UnKnow rather than UserOrPwdError.
            service.ServicesIP = "127.0.0.1,1";
            Assert.Equal(LoginEnum.UnKnow, new DBConfig().TestConnection(service));
        }

        [Fact]
        public void ReadsSeedDatabasesTablesAndColumns()
        {
            Assert.Contains(new Read(Master).ReadDB(), d => d.DBName == "SampleShop");
            List<string> tables = new Read(ConnTo("SampleShop")).ReadTables().ConvertAll(t => t.TableName);
            // The table names must come back in this exact alphabetical order, not merely as the
            // same set.
            Assert.Equal(new[] { "Customer", "OrderItem", "Product" }, tables);

            Table customer = new Read(Master).ReadColumns("SampleShop", "Customer");
            // PrimaryName lists the names of the key columns. IsNull is the string "F" for NOT
            // NULL columns and "T" for nullable ones, as the later asserts also show.
            Assert.Equal(new[] { "Id" }, customer.PrimaryName);
            Column id = customer.ColumnsInfo.Find(c => c.ColumnsName == "Id");
            Assert.True(id.IsIDENTITY && id.IsPRIMARY);
            Assert.Equal(SqlDbType.Int, id.ColomnsType);
            Assert.Equal("F", id.IsNull);
            Column name = customer.ColumnsInfo.Find(c => c.ColumnsName == "Name");
            Assert.Equal(SqlDbType.NVarChar, name.ColomnsType);
            Assert.Equal("50", name.TypeLength);
            Assert.Equal("getdate()", customer.ColumnsInfo.Find(c => c.ColumnsName == "Created").DefaultValue);

            Table orderItem = new Read(Master).ReadColumns("SampleShop", "OrderItem");
            // A two-column key comes back with both names, OrderId first. An unknown table gives
            // null rather than an empty Table.
            Assert.Equal(new[] { "OrderId", "ProductId" }, orderItem.PrimaryName);
            Assert.Null(new Read(Master).ReadColumns("SampleShop", "NoSuchTable"));
        }

        [Fact]
        public void CreatedDatabaseAndTableReadBackAsDefined()
        {
            // Eight hex digits of a new GUID give a name that no earlier run has used. The second
            // CreateDB on the same name must return false, not throw.
            string dbName = "Db" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(new Write(Master).CreateDB(new ServiceInfo { DBName = dbName }));
            Assert.False(new Write(Master).CreateDB(new ServiceInfo { DBName = dbName }));

            Table table = new Table { TableName = "Goods", DataBaseInfo = new DataBase { DBName = dbName }, PrimaryName = new List<string> { "Id" } };
            // The apostrophes in Title's default value and description check that quotes survive
            // the create-and-read round trip unchanged.
            table.ColumnsInfo = new List<Column>
            {
                new Column { ColumnsName = "Id", ColomnsType = SqlDbType.Int, TypeLength = "", IsNull = "F", IsIDENTITY = true, IsPRIMARY = true, Destion = "编号" },
                new Column { ColumnsName = "Title", ColomnsType = SqlDbType.NVarChar, TypeLength = "20", IsNull = "F", IsChinese = true, DefaultValue = "O'Neil", Destion = "名称'甲'" },
                new Column { ColumnsName = "Price", ColomnsType = SqlDbType.Decimal, TypeLength = "18,2", IsNull = "T" },
            };
            Assert.True(new Write(Master).CreateTable(table));
            // Creating the same table a second time must return false.
            Assert.False(new Write(Master).CreateTable(table));

            // ColumnsInfo is read back in the order the columns were defined, and the index checks
            // below rely on that order.
            Table read = new Read(ConnTo(dbName)).ReadColumns(dbName, "Goods");
            Assert.Equal(new[] { "Id" }, read.PrimaryName);
            Column id = read.ColumnsInfo[0];
            Assert.True(id.IsIDENTITY);
            Assert.Equal("编号", id.Destion);
            Column title = read.ColumnsInfo[1];
            Assert.Equal(SqlDbType.NVarChar, title.ColomnsType);
            Assert.Equal("20", title.TypeLength);
            Assert.Equal("F", title.IsNull);
            Assert.Equal("O'Neil", title.DefaultValue);
            Assert.Equal("名称'甲'", title.Destion);
            Column price = read.ColumnsInfo[2];
            // For Decimal, TypeLength "18,2" carries both precision and scale, and it must read
            // back as the same text.
            Assert.Equal("18,2", price.TypeLength);
            Assert.Equal("T", price.IsNull);
            Assert.False(price.IsIDENTITY || price.IsPRIMARY);
            Assert.Contains(new Read(ConnTo(dbName)).ReadTables(), t => t.TableName == "Goods");
        }

        [Fact]
        public void GetDataReturnsOneColumnWithAndWithoutWhere()
        {
            int record;
            // An empty where string returns the Name column of every row, and record reports how
            // many rows came back.
            List<string> all = new Read(ConnTo("SampleShop")).GetData("select * from Customer", "Name", "", out record);
            Assert.True(all.Count >= 3);
            Assert.Equal(all.Count, record);
            List<string> one = new Read(ConnTo("SampleShop")).GetData("select * from Customer", "Name", "Id = 1", out record);
            Assert.Equal(1, record);
            // This check assumes that the first of all the rows is the one with Id = 1.
            Assert.Equal(all[0], one[0]);
        }

        static SqlServer.Read Generator()
        {
            // In these templates *N* is replaced by the database name and *T* by the table name.
            // So "*N*.Model" becomes "SampleShop.Model" and "*T*Info" becomes "CustomerInfo", as
            // the generator tests below expect.
            return new SqlServer.Read { ConnStr = Master, NameSpace = "*N*.Model", ClassName = "*T*Info", FuncName = "*F*" };
        }

        [Fact]
        public void WriteModelGivesAClassPerTable()
        {
            string code = Generator().WriteModel("SampleShop", new List<string> { "Customer", "Product" });
            Assert.Contains("namespace SampleShop.Model", code);
            Assert.Contains("public class CustomerInfo", code);
            Assert.Contains("public class ProductInfo", code);
            Assert.Contains("public int Id { get; set; }", code);
            Assert.Contains("public string Name { get; set; }", code);
            Assert.Contains("public decimal Price { get; set; }", code);
        }

        [Fact]
        public void WriteProceduteGivesEachActionWithKeyParameters()
        {
            string code = Generator().WriteProcedute("SampleShop", new List<string> { "Customer", "OrderItem" });
            Assert.Contains("CREATE PROCEDURE [dbo].[Customer_Add]", code);
            Assert.Contains("@Name nvarchar(50)", code);
            // Only the text before the Edit procedure is searched, so the Add procedure must not
            // take the identity key Id. If "[Customer_Edit]" were missing, IndexOf would give -1,
            // Substring would throw, and the test would fail.
            Assert.DoesNotContain("@Id int,", code.Substring(0, code.IndexOf("[Customer_Edit]")));
            Assert.Contains("CREATE PROCEDURE [dbo].[Customer_IsExist]", code);
            // OrderItem has a composite key, so its delete must match on both key columns.
            Assert.Contains("DELETE FROM [OrderItem] WHERE [OrderId]=@OrderId AND [ProductId]=@ProductId", code);
        }

        [Fact]
        public void WriteDALFillsEveryMarkerInTheChosenStyle()
        {
            SqlServer.Read generator = Generator();
            List<string> tables = new List<string> { "Customer" };
            // The CommSqlParam output binds values through SqlParameter. The regex check then
            // shows that no {n} placeholder was left unfilled.
            string param = generator.WriteDAL("SampleShop", tables, DBFuntionType.CommSqlParam);
            Assert.Contains("namespace SampleShop.Model", param);
            Assert.Contains("public class CustomerInfoDAL", param);
            Assert.Contains("public int Add(CustomerInfo CustomerInfoinfo)", param);
            Assert.Contains("new SqlParameter(\"@Name\", CustomerInfoinfo.Name)", param);
            Assert.Contains("strSql.Append(\" WHERE [Id]=@Id\")", param);
            Assert.DoesNotMatch(@"\{\d+\}", param);
            // 模板经 string.Format 填写：换行是真的换行，方法用 strSql、结果赋给外层的 i，数据库错误照样抛出
            Assert.DoesNotContain(@"\r\n", param);
            Assert.DoesNotContain("{{", param);
            Assert.DoesNotContain("(sql", param);
            Assert.Contains("i = Convert.ToInt32(db.ExecuteScalar(strSql.ToString(), para));", param);
            Assert.DoesNotContain("int i = db.", param);
            Assert.Contains("throw;", param);

            // BusSqlStatement writes values into the SQL text between single quotes and passes no
            // parameters.
            string statement = generator.WriteDAL("SampleShop", tables, DBFuntionType.BusSqlStatement);
            Assert.Contains("object[] para = null;", statement);
            Assert.Contains("'\" + CustomerInfoinfo.Name + \"'", statement);

            // BusSqlProcedures calls the generated procedure by name and passes the key as the
            // only parameter.
            string proc = generator.WriteDAL("SampleShop", tables, DBFuntionType.BusSqlProcedures);
            Assert.Contains("strSql.Append(\"Customer_Add\")", proc);
            Assert.Contains("object[] para = new object[] { id };", proc);
        }
    }
}
