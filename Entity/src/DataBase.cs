/*
 * Pairs a database name with its list of tables; Tables starts null, so it must be assigned before
 * anything is added to it.
 */
namespace Entity
{
	using System.Collections.Generic;
	
	/// <summary>
	/// 数据库信息
	/// </summary>
	public class DataBase
	{
		public string DBName
		{
			get
			{
				return _DBName;
			}
			set
			{
				_DBName = value;
			}
		}
		
		private string _DBName;
		
		public List<Table> Tables
		{
			get
			{
				return _Tables;
			}
			set
			{
				_Tables = value;
			}
		}
		
		private List<Table> _Tables;
	}
}
