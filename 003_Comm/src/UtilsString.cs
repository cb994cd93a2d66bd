using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Comm
{
    /// <summary>
    /// All fields are public static and not readonly, so any caller can replace a template's text
    /// at run time, and the change is then seen by every later user of the class.
    /// </summary>
    public  class UtilsString
    {
        /// <summary>
        /// Numbered placeholders: {0} is the namespace and {1} the class name. {2} is the entity
        /// type, and it is also the prefix of the parameter name "{2}info", so its value must be
        /// usable inside an identifier.
        /// </summary>
        public static string DBStr = @"using System;\r\n
                using System.Collections.Generic;\r\n
                using System.Data;\r\n
                using System.Data.SqlClient;\r\n
                using System.Linq;\r\n
                using System.Text;\r\n\r\n
                namespace {0}\r\n
                {\r\n

/// <summary>
    /// 增加一条数据
    /// </summary>
                    public class {1}\r\n
                    {\r\n
                      public int Add({2} {2}info)\r\n
                      {\r\n
                          StringBuilder strSql = new StringBuilder();\r\n
                          strSql.Append({3});\r\n
                          strSql.Append({4});\r\n
                          strSql.Append({5});\r\n
                          strSql.Append({6});\r\n
                          strSql.Append({7});\r\n
                            int i=0;
                          {8}\r\n
                    
                           Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();

                            try
                            {
                                int i = db.ExecuteScalar(sql.ToString(), para);
                            }
                            catch (Exception ex)
                            {

                            }
                            return i;
                      }


            /// <summary>
                /// 更新一条数据
                /// </summary>
            public int Edit({2} {2}info)\r\n{\r\n

                StringBuilder strSql = new StringBuilder();\r\n
                          strSql.Append({9});\r\n
                          strSql.Append({10});\r\n
                          strSql.Append({11});\r\n
                            int i=0;
                          {12}\r\n
                    
                           Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();

                            try
                            {
                                int i = db.ExecuteNonQuery(sql.ToString(), para);
                            }
                            catch (Exception ex)
                            {

                            }
                            return i;

                        }

                        /// <summary>
                            /// 删除一条数据
                            /// </summary>
                        public int Delete(string id)\r\n{\r\n

                        StringBuilder strSql = new StringBuilder();\r\n
                          strSql.Append({13});\r\n
                          strSql.Append({14});\r\n
                          strSql.Append({15});\r\n
                            int i=0;
                          {16}\r\n
                    
                          Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();

                            try
                            {
                                int i = db.ExecuteNonQuery(sql.ToString(), para);
                            }
                            catch (Exception ex)
                            {

                            }
                            return i;

                            }

                             /// <summary>
                            /// 查询一条数据
                            /// </summary>
                        public {2} QueryOne(string id)\r\n{\r\n

                        StringBuilder strSql = new StringBuilder();\r\n
                          strSql.Append({17});\r\n
                          strSql.Append({18});\r\n
                          strSql.Append({19});\r\n
                            {2} info=new {2}();
                          {16}\r\n
                    
                            Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();
                            try
                            {
                                using (IDataReader dr = db.ExecuteReader(sql, para))
                            {
                                if (dr.Read())
                                {
                                  info=FillData(dr);
                                }
                            }
                            }
                            catch (Exception ex)
                            {

                            }
                            return info;

                            }


                            /// <summary>
                            /// 查询数据
                            /// </summary>
                        public List<{2}> QueryList()\r\n{\r\n
                            StringBuilder strSql = new StringBuilder();\r\n
                          strSql.Append({20});\r\n
                          strSql.Append({21});\r\n
                          strSql.Append({22});\r\n
                            List<{2}> infoList=new List<{2}>();
                          {23}\r\n
                    
                            Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();
                            try
                            {
                                using (IDataReader dr = db.ExecuteReader(sql, para))
                                {
                                    while (dr.Read())
                                    {
                                        {2} info=new {2}();
                                      info=FillData(dr);
                                    infoList.Add(info);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            return infoList;

                        }

                            /// <summary>
                            /// 填充一条数据
                            /// </summary>
                        {2} FillData(IDataReader dr)\r\n{\r\n
                            
                        }


                        /// <summary>
                            /// 查询数据
                            /// </summary>
                        public DataTable QueryDataTable(){}


                         /// <summary>
                            /// 判断是否包含
                            /// </summary>
                        public int IsExist(string id)\r\n{\r\n

                        StringBuilder strSql = new StringBuilder();\r\n
                          strSql.Append({17});\r\n
                           int i=0;
                          {16}\r\n
                    
                            Welterio.Utility.DBHelper db = Welterio.Utility.DBHelper.CreateMapping();
                            try
                            {
                                object obj = db.ExecuteScalar(sql.ToString());
                                if (obj != null)
                                {
                                    index = Convert.ToInt32(obj.ToString());
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            return i;
                    }
 
                   }
                }
                ";

        /// <summary>
        /// Text template for entity classes.
        /// </summary>
        public static string ModelStr = "";

        /// <summary>
        /// Text template for business-layer classes.
        /// </summary>
        public static string BLLStr = "";

        /// <summary>
        /// Text template for stored-procedure code.
        /// </summary>
        public static string StoreProc = "";
    }
}
