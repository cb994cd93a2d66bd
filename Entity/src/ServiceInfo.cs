/*
 * Connection details for a remote database server: address, database name, login name and
 * password, the DBVersion kind, and two free-text strings, all plain get/set properties.
 */
namespace Entity
{
	using Entity.Enum;
	
	/// <summary>
	/// 远程连接的数据库
	/// </summary>
	public class ServiceInfo
	{
		/// <summary>
		/// 服务器IP
		/// </summary>
		public string ServicesIP
		{
			get
			{
				return _ServicesIP;
			}
			set
			{
				_ServicesIP = value;
			}
		}
		
		private string _ServicesIP;
		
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
		
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName
		{
			get
			{
				return _UserName;
			}
			set
			{
				_UserName = value;
			}
		}
		
		private string _UserName;
		
		/// <summary>
		/// 密码
		/// </summary>
		public string PassWord
		{
			get
			{
				return _PassWord;
			}
			set
			{
				_PassWord = value;
			}
		}
		
		/// <summary>
		/// Kept as a plain string exactly as assigned, with no transformation.
		/// </summary>
		private string _PassWord;
		
		public DBVersion DBVersionInfo
		{
			get
			{
				return _DBVersionInfo;
			}
			set
			{
				_DBVersionInfo = value;
			}
		}
		
		/// <summary>
		/// Unset, this is 0, which matches no DBVersion member because that enum starts at 1, so it
		/// should be assigned explicitly.
		/// </summary>
		private DBVersion _DBVersionInfo;
		
		public string DBVer
		{
			get
			{
				return _DBVer;
			}
			set
			{
				_DBVer = value;
			}
		}
		
		/// <summary>
		/// DBVer is a separate string and is neither derived from nor kept in step with
		/// DBVersionInfo.
		/// </summary>
		private string _DBVer;
		
		public string DateTimeId
		{
			get
			{
				return _DateTimeId;
			}
			set
			{
				_DateTimeId = value;
			}
		}
		
		private string _DateTimeId;
	}
}
