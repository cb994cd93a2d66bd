namespace Entity.Enum
{
	using System;
	
	/// <summary>
	/// 登录枚举【权限登录】
	/// </summary>
	public enum LoginEnum
	{
		
		/// <summary>
		/// 成功
		/// </summary>
		Success,
		
		/// <summary>
		/// 失败
		/// </summary>
		Fail,
		
		/// <summary>
		/// 用户名或者密码不正确
		/// </summary>
		UserOrPwdError,
		
		/// <summary>
		/// 未知错误
		/// </summary>
		UnKnow,
		
		/// <summary>
		/// 密码为空
		/// </summary>
		PwdUmpty,
	}
}
