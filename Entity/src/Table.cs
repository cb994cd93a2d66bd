/*
 * Describes one table: its parent database, its name, the names of its primary-key columns and its
 * full column list.
 */
namespace Entity
{
	using System.Collections.Generic;
	
	/// <summary>
	/// 数据库中的表
	/// </summary>
	public class Table
	{
		
		/// <summary>
		/// Nothing here adds this table to DataBaseInfo.Tables, so the caller has to keep both
		/// sides consistent.
		/// </summary>
		public DataBase DataBaseInfo
		{
			get
			{
				return _DataBaseInfo;
			}
			set
			{
				_DataBaseInfo = value;
			}
		}
		
		private DataBase _DataBaseInfo;
		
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
		
		/// <summary>
		/// 主键列
		/// </summary>
		public List<string> PrimaryName
		{
			get
			{
				return _PrimaryName;
			}
			set
			{
				_PrimaryName = value;
			}
		}
		
		/// <summary>
		/// Both lists start null, so a Table built without assigning them has no list to add to.
		/// </summary>
		private List<string> _PrimaryName;
		
		/// <summary>
		/// 数据表中所有列
		/// </summary>
		public List<Column> ColumnsInfo
		{
			get
			{
				return _ColumnsInfo;
			}
			set
			{
				_ColumnsInfo = value;
			}
		}
		
		private List<Column> _ColumnsInfo;
	}
}
