namespace Entity.Enum
{
	using System;
	
	/// <summary>
	/// 枚举：千万不要把括号写上
	/// </summary>
	[Serializable()]
	public enum DBVersion
	{
		
		/// <summary>
		/// Numbering starts at 1, so default(DBVersion) is 0 and matches no member.
		/// </summary>
		SqlServer2000 = 1,
		
		SqlServer = 2,
		
		Oracle = 3,
		
		MySQL = 4,
		
		Excel = 5,
		
		Access = 6,
	}
	
	/// <summary>
	/// 生成范围
	/// </summary>
	[Serializable()]
	public enum CreateRange
	{
		
		/// <summary>
		/// Ranges sit at 20-22 and code ranges at 30-34, so values from the two enums never
		/// overlap.
		/// </summary>
		None = 0,
		
		/// <summary>
		/// 单库生成
		/// </summary>
		SingleDB = 20,
		
		/// <summary>
		/// 单库一个表子生成
		/// </summary>
		SingleTable = 21,
		
		/// <summary>
		/// 联合表的查询
		/// </summary>
		JoinTable = 22,
	}
	
	/// <summary>
	/// 数据库代码
	/// </summary>
	[Serializable()]
	public enum DBCodeRange
	{
		
		None = 0,
		
		/// <summary>
		/// 数据访问层，主要是数据访问相关的函数
		/// </summary>
		DB = 30,
		
		/// <summary>
		/// 业务逻辑层（哪个数据库是依赖更小的）
		/// </summary>
		BLL = 31,
		
		/// <summary>
		/// 实体层（哪个数据库是依赖更小的）
		/// </summary>
		Model = 32,
		
		/// <summary>
		/// 网页：简单的网页列表展示效果
		/// </summary>
		WebPage = 33,
		
		/// <summary>
		/// 内置的存储过程
		/// </summary>
		StoredProcedures = 34,
	}
	
	/// <summary>
	/// 行为
	/// </summary>
	[Serializable()]
	public enum FunctionEnum
	{
		
		None = 0,
		
		IsExist = 1,
		
		Add = 2,
		
		Edit = 3,
		
		Delete = 4,
		
		QueryOne = 5,
		
		QueryList = 6,
		
		QueryDataTable = 7,
	}
	
	/// <summary>
	/// SQL类型[字段存储的代码]
	/// </summary>
	[Serializable()]
	public enum SqlType
	{
		
		/// <summary>
		/// 空
		/// </summary>
		None = 0,
		
		/// <summary>
		/// 插入操作
		/// </summary>
		Insert = 1,
		
		/// <summary>
		/// 删除操作
		/// </summary>
		Delete = 2,
		
		/// <summary>
		/// 修改
		/// </summary>
		Update = 3,
		
		/// <summary>
		/// 插叙
		/// </summary>
		Select = 4,
	}
	
	/// <summary>
	/// 类型
	/// </summary>
	[Serializable()]
	public enum ColumnType
	{
		
		/// <summary>
		/// Numbered from 1; default(ColumnType) is 0 and names no type.
		/// </summary>
		bigintT = 1,
		
		binaryT = 2,
		
		bitT = 3,
		
		charT = 4,
		
		datetimeT = 5,
		
		decimalT = 6,
		
		floatT = 7,
		
		imageT = 8,
		
		intT = 9,
		
		moneyT = 10,
		
		ncharT = 11,
		
		ntextT = 12,
		
		numericT = 13,
		
		nvarcharT = 14,
		
		realT = 15,
		
		smalldatetimeT = 16,
		
		smallintT = 17,
		
		smallmoneyT = 18,
		
		sql_variantT = 19,
		
		textT = 20,
		
		timestampT = 21,
		
		tinyintT = 22,
		
		uniqueidentifierT = 23,
		
		varbinaryT = 24,
		
		/// <summary>
		/// The M suffix keeps a separate member next to varbinaryT; the same goes for varcharMT.
		/// </summary>
		varbinaryMT = 25,
		
		varcharT = 26,
		
		varcharMT = 27,
		
		/// <summary>
		/// xml 数据类型可在数据库中存储 XML 文档和片段。
		/// </summary>
		xmlT = 28,
	}
	
	/// <summary>
	/// 生成的函数的类型(语法类型)
	/// </summary>
	[Serializable()]
	public enum DBFuntionType
	{
		
		/// <summary>
		/// Numbers start at 22, so these values collide with CreateRange.SingleTable and JoinTable;
		/// never compare across the two enums by number.
		/// </summary>
		None = 0,
		
		/// <summary>
		/// 参数模式使用存储过程
		/// </summary>
		CommSqlStatement = 22,
		
		/// <summary>
		/// 单句模式使用存储过程
		/// </summary>
		CommSqlProcedures = 23,
		
		/// <summary>
		/// String 类型的参数
		/// </summary>
		CommSqlParam = 24,
		
		/// <summary>
		/// 参数模式使用存储过程
		/// </summary>
		BusSqlStatement = 25,
		
		/// <summary>
		/// 单句模式使用存储过程
		/// </summary>
		BusSqlProcedures = 26,
		
		/// <summary>
		/// SqlParameter[] 类型的参数
		/// </summary>
		BusSqlParam = 27,
	}
}
