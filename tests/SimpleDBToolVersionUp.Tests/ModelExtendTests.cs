/*
 * Checks the DataTable conversions in Comm. GetByDataTablePart fills objects from rows by column
 * name. CopyToDataTable and LinqToDataTable build tables with one column per public property. The
 * round trip shows which values survive and how null strings come back.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Comm;
using Entity;
using Xunit;

namespace SimpleDBToolVersionUp.Tests
{
    public class ModelExtendTests
    {
        [Fact]
        public void DataTableRowsBecomeObjects()
        {
            var t = new DataTable();
            // The lowercase "columnsname" still fills ColumnsName, so the match ignores case.
            // Unrelated has no matching property and is skipped.
            t.Columns.Add("columnsname", typeof(string));
            t.Columns.Add("TypeLength", typeof(string));
            t.Columns.Add("IsChinese", typeof(bool));
            t.Columns.Add("ColomnsType", typeof(SqlDbType));
            t.Columns.Add("Unrelated", typeof(int));
            t.Rows.Add("Id", "4", true, SqlDbType.Int, 1);
            // A null cell for a string property comes back as "". DefaultValue has no column at
            // all, so it stays null.
            t.Rows.Add("Name", null, false, SqlDbType.NVarChar, 2);

            List<Column> cols = t.GetByDataTablePart<Column>();
            Assert.Equal(new[] { "Id", "Name" }, cols.Select(c => c.ColumnsName));
            Assert.Equal(new[] { "4", "" }, cols.Select(c => c.TypeLength));
            Assert.Equal(new[] { true, false }, cols.Select(c => c.IsChinese));
            Assert.Equal(SqlDbType.NVarChar, cols[1].ColomnsType);
            Assert.Null(cols[0].DefaultValue);
        }

        [Fact]
        public void ObjectsBecomeDataTableAndBack()
        {
            var list = new List<Column>
            {
                new Column { ColumnsName = "Id", ColomnsType = SqlDbType.Int, TypeLength = "4", IsIDENTITY = true },
                new Column { ColumnsName = "Name", ColomnsType = SqlDbType.NVarChar, TypeLength = "50", IsNull = "T" },
            };
            // All three conversions, including the non-generic IEnumerable overload, must give a
            // table of the same shape.
            var tables = new[] { list.CopyToDataTable(), list.LinqToDataTable(), ((IEnumerable)list).CopyToDataTable<Column>() };
            foreach (DataTable t in tables)
            {
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal(typeof(Column).GetProperties().Length, t.Columns.Count);
                List<Column> back = t.GetByDataTablePart<Column>();
                // Id's IsNull was never set, yet after the round trip it comes back as "" rather
                // than null, matching the null-to-empty rule in the test above.
                Assert.Equal(new[] { "Id:Int:True:", "Name:NVarChar:False:T" },
                    back.Select(c => $"{c.ColumnsName}:{c.ColomnsType}:{c.IsIDENTITY}:{c.IsNull}"));
            }

            // 字符串与 int 一样放进 Value 列
            DataTable names = new List<string> { "Id", "Name" }.CopyToDataTable();
            Assert.Equal(new object[] { "Id", "Name" }, names.Rows.Cast<DataRow>().Select(r => r["Value"]));
        }
    }
}
