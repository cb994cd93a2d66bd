/*
 * Holds C# source text as static strings that a code generator fills in to produce data-access
 * classes. DBStr is a string.Format template whose numbered placeholders take the namespace, class
 * and entity names, SQL fragments and parameter-building statements. The result is the text of a
 * class with insert, update, delete, single-row and list query, and existence-check methods. In
 * that generated class, Add returns the scalar result of its SQL converted to int, Edit and Delete
 * return affected row counts, and IsExist returns 0 when the scalar is null. Every catch there
 * rethrows, so database errors reach the caller. ModelStr, BLLStr and StoreProc are independent
 * public strings that callers set or read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Comm
{
    /// <summary>
    /// All members are static, so the class needs no instance. DBStr must be passed to
    /// string.Format with at least 24 arguments, since it refers to indices 0 through 23; with
    /// fewer, Format throws FormatException. Placeholders 3 to 7, 9 to 11, 13 to 15 and 17 to 22
    /// land inside strSql.Append(...), so each argument must itself be C# expression text, such as
    /// a quoted SQL fragment including its quote marks. Placeholders 8, 12, 16 and 23 stand alone
    /// as statements and must declare the para variable that the generated calls pass on. QueryOne
    /// and IsExist reuse 16 and 17 instead of having their own indices.
    /// </summary>
    public  class UtilsString
    {
        /// <summary>
        /// Numbered placeholders: {0} is the namespace and {1} the class name. {2} is the entity
        /// type, and it is also the prefix of the parameter name "{2}info", so its value must be
        /// usable inside an identifier. The text is filled with string.Format, so the braces of
        /// the generated code itself are doubled.
        /// </summary>
        public static string DBStr = @"using System;
                using System.Collections.Generic;
                using System.Data;
                using System.Data.SqlClient;
                using System.Linq;
                using System.Text;

                namespace {0}
                {{

/// <summary>
    /// 增加一条数据
    /// </summary>
                    public class {1}
                    {{
                      public int Add({2} {2}info)
                      {{
                          StringBuilder strSql = new StringBuilder();
                          strSql.Append({3});
                          strSql.Append({4});
                          strSql.Append({5});
                          strSql.Append({6});
                          strSql.Append({7});
                            int i=0;
                          {8}
                    
                           Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();

                            try
                            {{
                                i = Convert.ToInt32(db.ExecuteScalar(strSql.ToString(), para));
                            }}
                            catch (Exception)
                            {{
                                throw;
                            }}
                            return i;
                      }}


            /// <summary>
                /// 更新一条数据
                /// </summary>
            public int Edit({2} {2}info)
            {{

                StringBuilder strSql = new StringBuilder();
                          strSql.Append({9});
                          strSql.Append({10});
                          strSql.Append({11});
                            int i=0;
                          {12}
                    
                           Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();

                            try
                            {{
                                i = db.ExecuteNonQuery(strSql.ToString(), para);
                            }}
                            catch (Exception)
                            {{
                                throw;
                            }}
                            return i;

                        }}

                        /// <summary>
                            /// 删除一条数据
                            /// </summary>
                        public int Delete(string id)
                        {{

                        StringBuilder strSql = new StringBuilder();
                          strSql.Append({13});
                          strSql.Append({14});
                          strSql.Append({15});
                            int i=0;
                          {16}
                    
                          Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();

                            try
                            {{
                                i = db.ExecuteNonQuery(strSql.ToString(), para);
                            }}
                            catch (Exception)
                            {{
                                throw;
                            }}
                            return i;

                            }}

                             /// <summary>
                            /// 查询一条数据
                            /// </summary>
                        public {2} QueryOne(string id)
                        {{

                        StringBuilder strSql = new StringBuilder();
                          strSql.Append({17});
                          strSql.Append({18});
                          strSql.Append({19});
                            {2} info=new {2}();
                          {16}
                    
                            Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();
                            try
                            {{
                                using (IDataReader dr = db.ExecuteReader(strSql.ToString(), para))
                            {{
                                if (dr.Read())
                                {{
                                  info=FillData(dr);
                                }}
                            }}
                            }}
                            catch (Exception)
                            {{
                                throw;
                            }}
                            return info;

                            }}


                            /// <summary>
                            /// 查询数据
                            /// </summary>
                        public List<{2}> QueryList()
                        {{
                            StringBuilder strSql = new StringBuilder();
                          strSql.Append({20});
                          strSql.Append({21});
                          strSql.Append({22});
                            List<{2}> infoList=new List<{2}>();
                          {23}
                    
                            Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();
                            try
                            {{
                                using (IDataReader dr = db.ExecuteReader(strSql.ToString(), para))
                                {{
                                    while (dr.Read())
                                    {{
                                        {2} info=new {2}();
                                      info=FillData(dr);
                                    infoList.Add(info);
                                    }}
                                }}
                            }}
                            catch (Exception)
                            {{
                                throw;
                            }}
                            return infoList;

                        }}

                            /// <summary>
                            /// 填充一条数据
                            /// </summary>
                        {2} FillData(IDataReader dr)
                        {{
                            
                        }}


                        /// <summary>
                            /// 查询数据
                            /// </summary>
                        public DataTable QueryDataTable(){{}}


                         /// <summary>
                            /// 判断是否包含
                            /// </summary>
                        public int IsExist(string id)
                        {{

                        StringBuilder strSql = new StringBuilder();
                          strSql.Append({17});
                           int i=0;
                          {16}
                    
                            Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();
                            try
                            {{
                                object obj = db.ExecuteScalar(strSql.ToString());
                                if (obj != null)
                                {{
                                    i = Convert.ToInt32(obj.ToString());
                                }}
                            }}
                            catch (Exception)
                            {{
                                throw;
                            }}
                            return i;
                    }}
 
                   }}
                }}
                ";

        /// <summary>
        /// Public and not readonly, so any code can assign it. Because it is static, one value is
        /// shared by every user of UtilsString in the process, and concurrent writers would
        /// overwrite each other's value.
        /// </summary>
        public static string ModelStr = "";

        /// <summary>
        /// Like ModelStr, this is a process-wide settable string. Unlike DBStr, it has no stated
        /// placeholder contract, so callers should not assume it can be passed to string.Format
        /// with any particular argument count.
        /// </summary>
        public static string BLLStr = "";

        /// <summary>
        /// Another shared, assignable template string. Readers get whatever value was last assigned
        /// to it, since nothing in this class copies, locks or validates it.
        /// </summary>
        public static string StoreProc = "";
    }
}
