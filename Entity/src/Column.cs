/*
 * Plain data holder for one database column: its name, SqlDbType, length, description,
 * nullability, default value, key and identity flags, and the name of its table. Every property is
 * a direct get/set over a private field, with no checks or conversion.
 */
namespace Entity
{
	using System.Data;
	
	/// <summary>
	/// 数据表中的列信息
	/// </summary>
	public class Column
	{
		/// <summary>
		/// 列名称
		/// </summary>
		public string ColumnsName
		{
			get
			{
				return _ColumnsName;
			}
			set
			{
				_ColumnsName = value;
			}
		}
		
		private string _ColumnsName;
		
		/// <summary>
		/// 列类型
		/// </summary>
		public SqlDbType ColomnsType
		{
			get
			{
				return _ColomnsType;
			}
			set
			{
				_ColomnsType = value;
			}
		}
		
		/// <summary>
		/// Left unset, this holds SqlDbType's zero value, BigInt, so an unassigned column reads as
		/// bigint.
		/// </summary>
		private SqlDbType _ColomnsType;
		
		/// <summary>
		/// 类型长度
		/// </summary>
		public string TypeLength
		{
			get
			{
				return _TypeLength;
			}
			set
			{
				_TypeLength = value;
			}
		}
		
		/// <summary>
		/// The length is kept as text, so it is stored exactly as given and never parsed into a
		/// number.
		/// </summary>
		private string _TypeLength;
		
		/// <summary>
		/// 描述
		/// </summary>
		public string Destion
		{
			get
			{
				return _Destion;
			}
			set
			{
				_Destion = value;
			}
		}
		
		private string _Destion;
		
		/// <summary>
		/// 是否为空
		/// </summary>
		public string IsNull
		{
			get
			{
				return _IsNull;
			}
			set
			{
				_IsNull = value;
			}
		}
		
		/// <summary>
		/// Nullability is a string rather than a bool, and no particular spelling is enforced here.
		/// </summary>
		private string _IsNull;
		
		/// <summary>
		/// 主键
		/// </summary>
		public bool IsPRIMARY
		{
			get
			{
				return _IsPRIMARY;
			}
			set
			{
				_IsPRIMARY = value;
			}
		}
		
		/// <summary>
		/// All three flags start false, so a column counts as non-key, non-identity and non-Chinese
		/// until set.
		/// </summary>
		private bool _IsPRIMARY = false;
		
		/// <summary>
		/// 自增列
		/// </summary>
		public bool IsIDENTITY
		{
			get
			{
				return _IsIDENTITY;
			}
			set
			{
				_IsIDENTITY = value;
			}
		}
		
		private bool _IsIDENTITY = false;
		
		/// <summary>
		/// 是否为中文
		/// </summary>
		public bool IsChinese
		{
			get
			{
				return _IsChinese;
			}
			set
			{
				_IsChinese = value;
			}
		}
		
		private bool _IsChinese = false;
		
		/// <summary>
		/// 默认值
		/// </summary>
		public string DefaultValue
		{
			get
			{
				return _DefaultValue;
			}
			set
			{
				_DefaultValue = value;
			}
		}
		
		private string _DefaultValue;
		
		/// <summary>
		/// 表名称
		/// </summary>
		public string TableName
		{
			get
			{
				return _TableName;
			}
			set
			{
				_TableName = value;
			}
		}
		
		private string _TableName;
	}
}
