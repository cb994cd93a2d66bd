namespace Entity
{
	/// <summary>
	/// 中英文翻译表
	/// </summary>
	public class TranslateModel
	{
		/// <summary>
		/// 唯一ID
		/// </summary>
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		
		private int _ID;
		
		/// <summary>
		/// 翻译名称
		/// </summary>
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
		/// 翻译Value
		/// </summary>
		public string Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}
		
		private string _Value;
	}
}
