/*
 * Writes a static HTML documentation site for one database. CreateHtml makes sure the output
 * folder exists and writes one page per table, built by TablePage. It then builds and writes an
 * index page that links to those pages. Both kinds of page begin with Head and close the body and
 * html tags themselves. Every piece of database text goes through Encode so that names, defaults
 * and descriptions cannot break the markup.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Comm;
using Entity;

namespace WordProcess
{
    /// <summary>
    /// 生成数据库的HTML文档
    /// </summary>
    public class HtmlCreate
    {
        /// <summary>
        /// 生成文档：HtmlPath下写一个首页（index.html，列出库中所有表），每个表一页（表名.html，列出表的列）
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="tables">表（含列信息）</param>
        public static void CreateHtml(string dbName, List<Table> tables)
        {
            // The folder comes from configuration, and CreateDirectory also creates any missing
            // parent folders.
            string path = Configurtion.HtmlPath;
            //文件夹不存在时创建
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            //首页：表的列表
            StringBuilder index = new StringBuilder();
            index.Append(Head(dbName));
            index.Append("<h1>" + Encode(dbName) + "</h1>\r\n");
            index.Append("<ul>\r\n");
            foreach (Table table in tables)
            {
                // The href is the file name percent-escaped and then HTML-encoded for the
                // attribute. For example, a table "Order Items" links to "Order%20Items.html",
                // which the browser decodes back to the file written below. The link text is only
                // HTML-encoded.
                index.Append("<li><a href=\"" + Encode(System.Uri.EscapeDataString(table.TableName + ".html")) + "\">"
                    + Encode(table.TableName) + "</a></li>\r\n");
                //每个表一页
                File.WriteAllText(Path.Combine(path, table.TableName + ".html"), TablePage(dbName, table), Encoding.UTF8);
            }
            index.Append("</ul>\r\n");
            index.Append("</body>\r\n</html>\r\n");
            // The index is written only after every table page has been written, so an exception
            // on any table stops this call before the index is written.
            File.WriteAllText(Path.Combine(path, "index.html"), index.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 表的页面：列名、类型、长度、允许空、主键、自增、默认值、描述
        /// </summary>
        private static string TablePage(string dbName, Table table)
        {
            StringBuilder html = new StringBuilder();
            html.Append(Head(dbName + " - " + table.TableName));
            // Links back to index.html, which CreateHtml writes into the same folder.
            html.Append("<p><a href=\"index.html\">" + Encode(dbName) + "</a></p>\r\n");
            html.Append("<h1>" + Encode(table.TableName) + "</h1>\r\n");
            html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");
            html.Append("<tr><th>列名</th><th>类型</th><th>长度</th><th>允许空</th><th>主键</th><th>自增</th><th>默认值</th><th>描述</th></tr>\r\n");
            // When ColumnsInfo is null the page still has the header row, just no column rows.
            if (table.ColumnsInfo != null)
            {
                foreach (Column column in table.ColumnsInfo)
                {
                    html.Append("<tr>");
                    html.Append("<td>" + Encode(column.ColumnsName) + "</td>");
                    html.Append("<td>" + Encode(column.ColomnsType.ToString()) + "</td>");
                    html.Append("<td>" + Encode(column.TypeLength) + "</td>");
                    html.Append("<td>" + Encode(column.IsNull) + "</td>");
                    // The key and identity flags print 是 or nothing; this is fixed text, so it
                    // needs no encoding.
                    html.Append("<td>" + (column.IsPRIMARY ? "是" : "") + "</td>");
                    html.Append("<td>" + (column.IsIDENTITY ? "是" : "") + "</td>");
                    html.Append("<td>" + Encode(column.DefaultValue) + "</td>");
                    html.Append("<td>" + Encode(column.Destion) + "</td>");
                    html.Append("</tr>\r\n");
                }
            }
            html.Append("</table>\r\n");
            html.Append("</body>\r\n</html>\r\n");
            return html.ToString();
        }

        /// <summary>
        /// 页面头部（UTF-8）
        /// </summary>
        private static string Head(string title)
        {
            return "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\" />\r\n<title>"
                + Encode(title) + "</title>\r\n</head>\r\n<body>\r\n";
        }

        /// <summary>
        /// HTML编码，null为空串
        /// </summary>
        private static string Encode(string text)
        {
            // HtmlEncode escapes <, >, & and quotes, and a null value becomes an empty string, so
            // a missing default or description gives an empty cell.
            return WebUtility.HtmlEncode(text ?? "");
        }
    }
}
