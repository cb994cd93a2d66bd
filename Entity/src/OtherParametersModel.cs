/*
 * Process-wide static settings for web requests: one shared cookie container, a response timeout,
 * and cached UTF-8 and GB2312 encodings, each created lazily on first read.
 */
namespace Entity
{
	using System.Net;
	using System.Text;
	
	/// <summary>
	/// 其他参数
	/// </summary>
	public class OtherParametersModel
	{
		private static CookieContainer _cook = null;
		
		private static int _timeOut = 50;
		
		private static Encoding _utf = null;
		
		private static Encoding _gb2312 = null;
		
		/// <summary>
		/// 请求标头对象，服务器返回对象
		/// </summary>
		public static CookieContainer CookieContainerMy
		{
			get
			{
				// Built on first read, so every caller shares one container; assigning null makes
				// the next read create a fresh one.
				if ((_cook == null))
				{
					_cook = new CookieContainer();
				}
				return _cook;
			}
			set
			{
				_cook = value;
			}
		}
		
		/// <summary>
		/// 服务器返回对象超时数据
		/// </summary>
		public static int Timeout
		{
			get
			{
				// Zero is treated as unset and restored to 50 on read; negative values pass
				// through unchanged.
				if ((_timeOut == 0))
				{
					_timeOut = 50;
				}
				return _timeOut;
			}
			set
			{
				_timeOut = value;
			}
		}
		
		/// <summary>
		/// 编码UTF
		/// </summary>
		public static Encoding UTF
		{
			get
			{
				if ((_utf == null))
				{
					_utf = Encoding.UTF8;
				}
				return _utf;
			}
		}
		
		/// <summary>
		/// 编码GB2312
		/// </summary>
		public static Encoding GB2312
		{
			get
			{
				if ((_gb2312 == null))
				{
					// Looked up by name once and then cached; GetEncoding throws if the runtime
					// has no gb2312 encoding available.
					_gb2312 = Encoding.GetEncoding("gb2312");
				}
				return _gb2312;
			}
		}
	}
	
}
