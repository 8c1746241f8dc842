    /// <summary>
	/// 从msdk 查询到的好友数据
	/// </summary>
	public class LoginPlatformFriend
	{
		/// <summary>
		/// Every string field starts as null and gender as 0 until assigned.
		/// </summary>
		public string user_name = null;

		public int gender;

		public string picture_url = null;

		public string provice = null;

		public string city = null;

		public string openid = null;
	}
