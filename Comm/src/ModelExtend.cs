/*
 * Converts in both directions between ADO.NET data and plain objects. The GetBy...Part extensions
 * go from a DataSet to its first table, from a table to its rows, and from each row to a new T,
 * copying only the columns whose names match T's public properties, with property lists cached per
 * type. The reverse direction has three routes. LinqToDataTable takes its columns from the runtime
 * type of the first item, and the non-generic CopyToDataTable takes them from T's property
 * descriptors. The generic CopyToDataTable hands the sequence to ObjectShredder, which maps public
 * fields and properties, including those of derived instances, to columns through a
 * name-to-ordinal map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Data;
namespace Comm
{
    /// <summary>
    /// 实体拆分的扩展类 目前只全部转换或者部分已经赋属性的类型转换
    /// 两种类型的转换
    /// </summary>
    public static class ModelExtend
    {
    
        /// <summary>
        /// dr  转换成指定部分的实体单个类 只转自赋过属性的实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T GetByDataRowPart<T>(this DataRow data) where T : class,new() 
        {
            // A null row gives null rather than an empty T.
            if (data != null)
            {
                T viewmodel = new T();
                PropertyInfo[] infos = GetProperties(typeof(T));
                foreach (PropertyInfo model in infos)
                {
                    // Properties with no matching column keep whatever value T's constructor gave
                    // them.
                    if (data.Table.Columns.Contains(model.Name))
                    {
                        // DBNull becomes an empty string for string properties and null for every
                        // other type; other values are assigned as they are, with no conversion,
                        // so a bigint column read into an int property makes SetValue throw.
                        object besetData = data[model.Name] != DBNull.Value ? data[model.Name] : (model.PropertyType.Name.ToLower().Equals("string") ? (object)string.Empty : null);
                        model.SetValue(viewmodel, besetData, null);
                    }
                }
                return viewmodel;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 转换成指定部分的实体列表 只转自赋过属性的实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<T> GetByDataTablePart<T>(this DataTable data) where T : class,new()
        {
            if (data != null)
            {
                // An empty table gives an empty list; a null table gives null.
                List<T> viewModels = new List<T>();
                foreach (DataRow dr in data.Rows)
                {
                    T temp = dr.GetByDataRowPart<T>();
                    if (temp != null)
                    {
                        viewModels.Add(temp);
                    }
                }
                return viewModels;
            }
            else
            { return null; }
        }
        /// <summary>
        /// 转换成指定部分的实体列表 只转自赋过属性的实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<T> GetByDataSetPart<T>(this DataSet data) where T : class,new()
        {
            // Only the first table is converted; a null set or a set with no tables gives null.
            if (data != null && data.Tables.Count > 0)
            {
                return data.Tables[0].GetByDataTablePart<T>();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// LINQ转换成DataTable
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private static readonly Dictionary<Type, PropertyInfo[]> _cache = new Dictionary<Type, PropertyInfo[]>();
        /// <summary>
        /// Example: two items of a type with Id and Name give columns Id and Name and two rows.
        /// Columns come from the first item alone, and later items are read through its
        /// PropertyInfo objects, so they must be of that type or derived from it; an empty sequence
        /// returns a table with no columns.
        /// </summary>
        public static DataTable LinqToDataTable(this System.Collections.IEnumerable list)
        {
            DataTable dt = new DataTable();
            bool _isNeedCreateColumns = false;
            PropertyInfo[] _infos = null;
            foreach (object item in list)
            {
                if (!_isNeedCreateColumns)
                {
                    _infos = item.GetType().GetProperties();

                    foreach (PropertyInfo pi in _infos)
                    {
                        dt.Columns.Add(new DataColumn(pi.Name, pi.PropertyType));
                    }

                    _isNeedCreateColumns = true;
                }

                DataRow dr = dt.NewRow();
                foreach (PropertyInfo pi in _infos)
                {
                    dr[pi.Name] = pi.GetValue(item, null);
                }
                dt.Rows.Add(dr);
            }
            // AcceptChanges leaves every row Unchanged rather than Added.
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// GetProperties 使用缓存方式仅下
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static PropertyInfo[] GetProperties(Type type)
        {
            // Each type's properties are computed on the first request and reused after that;
            // the lock keeps concurrent first requests from writing the dictionary at once.
            lock (_cache)
            {
                if (!_cache.ContainsKey(type))
                {
                    _cache.Add(type, type.GetProperties());
                }

                return _cache[type];
            }
        }
        /// <summary>
        /// Convert a List {T} to a DataTable.
        /// </summary>
        public static DataTable CopyToDataTable<T>(this System.Collections.IEnumerable enumerable)
        {
            //定义DataTable    
            DataTable datatable = new DataTable();
            //获得此模型的公共属性    
            PropertyDescriptorCollection propertys = TypeDescriptor.GetProperties(typeof(T));
            //创建列    
            foreach (PropertyDescriptor pp in propertys)
            {
                // Columns follow the declared T, not the runtime type of the items, so extra
                // properties of derived items are dropped. T cannot be inferred from a non-generic
                // sequence and must be written at the call; on an IEnumerable<T>, the generic
                // overload below is the one chosen.
                datatable.Columns.Add(pp.Name, pp.PropertyType);
            }
            // Each item is cast to T, so an item of another type throws InvalidCastException; rows
            // stay Added because AcceptChanges is never called.
            foreach (T item in enumerable)
            {
                //创建一条新行    
                DataRow row = datatable.NewRow();
                //给行赋值    
                foreach (PropertyDescriptor pp in propertys)
                {
                    row[pp.Name] = pp.GetValue(item);
                }
                //把具有具体值的行添加到MyDataTable中    
                datatable.Rows.Add(row);
            }
            return datatable;
        }
        /// <summary> 
        /// Convert a List {T} to a DataTable. 
        /// </summary> 
        public static DataTable CopyToDataTable<T>(this IEnumerable<T> list)
        {
            // A fresh shredder per call, with no target table and no LoadOption, so Shred creates
            // the table and accepts each row as it is loaded.
            return new ObjectShredder<T>().Shred(list, null, null);
        }
        /// <summary>
        /// Converts LINQ query results to DataTable format.
        /// </summary>
        public class ObjectShredder<T>
        {
            /// <summary>
            /// T's public fields and properties, read once here and used for every instance whose
            /// runtime type is exactly T.
            /// </summary>
            private FieldInfo[] _fi;
            private PropertyInfo[] _pi;
            /// <summary>
            /// Maps each member name to its column ordinal; it lives as long as the shredder and is
            /// filled by ExtendTable, so its ordinals describe the table it first extended.
            /// </summary>
            private Dictionary<string, int> _ordinalMap;
            private Type _type;

            /// <summary>
            /// ObjectShredder constructor.
            /// </summary>
            public ObjectShredder()
            {
                _type = typeof(T);
                _fi = _type.GetFields();
                _pi = _type.GetProperties();
                _ordinalMap = new Dictionary<string, int>();
            }
            /// <summary>
            /// Creates a DataTable from an IEnumerable sequence.
            /// </summary>
            public DataTable Shred(IEnumerable<T> source, DataTable table, LoadOption? options)
            {
                //使用泛型,检查此类型是否原始，如果是原始类型，
                //     如Int,String等简单类型,则用  ShredPrimitive函数处理
                if (typeof(T).IsPrimitive || typeof(T) == typeof(string))
                {
                    // Primitive types and string become a single Value column; every other type
                    // gets one column per public field and property.
                    return ShredPrimitive(source, table, options);
                }
                //创建表，表名为泛类型名称
                if (table == null)
                {
                    table = new DataTable(typeof(T).Name);
                }

                //使用扩展器，进一步分解泛型的属性，实现递归调用
                table = ExtendTable(table, typeof(T));

                // BeginLoadData suspends notifications, index upkeep and constraint checks until
                // EndLoadData, which checks constraints again and can throw at that point.
                table.BeginLoadData();
                using (IEnumerator<T> e = source.GetEnumerator())
                {
                    while (e.MoveNext())
                    {
                        if (options != null)
                        {
                            // With a LoadOption the row is merged under that option; without one,
                            // true accepts it at once. If the table has a primary key, a row with
                            // a matching key is updated instead of appended.
                            table.LoadDataRow(ShredObject(table, e.Current), (LoadOption)options);
                        }
                        else
                        {
                            table.LoadDataRow(ShredObject(table, e.Current), true);
                        }
                    }
                }
                table.EndLoadData();
                return table;
            }



            public DataTable ShredPrimitive(IEnumerable<T> source, DataTable table, LoadOption? options)
            {

                // 使用泛型类型名作为表名 
                if (table == null)
                {
                    table = new DataTable(typeof(T).Name);
                }
                //增加类型的列，并命名为Value
                if (!table.Columns.Contains("Value"))
                {
                    // Example: a List<int> holding 3 and 5 gives a table named Int32 with one
                    // Int32 column, Value, and two rows.
                    table.Columns.Add("Value", typeof(T));
                }
                //以下代码和上面的函数Shred相同
                table.BeginLoadData();
                using (IEnumerator<T> e = source.GetEnumerator())
                {
                    // The array is made once and only the Value slot is rewritten per item, so any
                    // other columns of a passed-in table get null in the array.
                    Object[] values = new object[table.Columns.Count];
                    while (e.MoveNext())
                    {
                        values[table.Columns["Value"].Ordinal] = e.Current;
                        if (options != null)
                        {//装载新行
                            table.LoadDataRow(values, (LoadOption)options);
                        }
                        else
                        {
                            table.LoadDataRow(values, true);
                        }
                    }
                }
                //完成装载DataTable
                table.EndLoadData();
                return table;
            }
            /// <summary>
            /// 为DataTable扩充字段
            /// </summary>
            /// <param name="table"></param>
            /// <param name="type"></param>
            /// <returns></returns>
            public DataTable ExtendTable(DataTable table, Type type)
            {
                // Extend the table schema if the input object is more specific. 
                foreach (FieldInfo f in type.GetFields())
                {
                    //这个列不存在
                    if (!_ordinalMap.ContainsKey(f.Name))
                    { //看是不是重名了，重名时表建立列
                        // A column already in the table with the same name is reused, so a table
                        // passed in with its own schema can be filled; a field and a property of
                        // one name share a single column.
                        DataColumn dc = table.Columns.Contains(f.Name) ? table.Columns[f.Name] :
                          table.Columns.Add(f.Name, f.FieldType);
                        //在序号列表装载字段名与DataTable列的序号列
                        _ordinalMap.Add(f.Name, dc.Ordinal);
                    }
                }
                foreach (PropertyInfo p in type.GetProperties())
                {
                    //这个列不存在
                    if (!_ordinalMap.ContainsKey(p.Name))
                    {
                        //看是不是重名了，重名时表建立列
                        DataColumn dc = table.Columns.Contains(p.Name) ? table.Columns[p.Name] :
                                table.Columns.Add(p.Name, p.PropertyType);
                        _ordinalMap.Add(p.Name, dc.Ordinal);
                    }
                }
                return table;
            }
            /// <summary>
            /// 把对象的值传给DataTable的各列
            /// </summary>
            /// <param name="table"></param>
            /// <param name="instance"></param>
            /// <returns></returns>
            public object[] ShredObject(DataTable table, T instance)
            {

                FieldInfo[] fi = _fi;
                PropertyInfo[] pi = _pi;

                // An instance of a class derived from T adds its extra members as columns before
                // its values are read; a null instance throws here.
                if (instance.GetType() != typeof(T))
                {
                    // If the instance is derived from T, extend the table schema 
                    // and get the properties and fields. 
                    ExtendTable(table, instance.GetType());
                    fi = instance.GetType().GetFields();
                    pi = instance.GetType().GetProperties();
                }
                //创建对象
                Object[] values = new object[table.Columns.Count];
                // The array is sized after any extension, so slots for new columns exist, and
                // columns that no member maps to stay null. Example: field A, then property B, on
                // an empty table get ordinals 0 and 1, so values is [A, B].
                foreach (FieldInfo f in fi)
                {
                    values[_ordinalMap[f.Name]] = f.GetValue(instance);
                }
                foreach (PropertyInfo p in pi)
                {
                    values[_ordinalMap[p.Name]] = p.GetValue(instance, null);
                }
                return values;
            }
        }

    }
}
