/*
 * Holds one stored procedure's name, two dates, a status number and its body text, all as plain
 * get/set fields.
 */
namespace Entity
{
	/// <summary>
	/// 存储过程信息
	/// </summary>
	public class ProceduteInfo
	{
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}
		
		private string _Name;
		
		/// <summary>
		/// Both dates are strings, so no date parsing or format checking happens here.
		/// </summary>
		public string CrDate
		{
			get
			{
				return _CrDate;
			}
			set
			{
				_CrDate = value;
			}
		}
		
		private string _CrDate;
		
		public string RefDate
		{
			get
			{
				return _RefDate;
			}
			set
			{
				_RefDate = value;
			}
		}
		
		private string _RefDate;
		
		public int Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
			}
		}
		
		private int _Status;
		
		public string Body
		{
			get
			{
				return _Body;
			}
			set
			{
				_Body = value;
			}
		}
		
		private string _Body;
	}
}
