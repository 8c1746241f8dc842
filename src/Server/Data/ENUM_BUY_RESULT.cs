/*
 * Purchase outcomes: RESULT_OK is zero and each failure has its own negative code, from -1 down to
 * -8.
 */
namespace Server.Data
{
	public enum ENUM_BUY_RESULT
	{
		TOKEN_INVALID = -8,
		RESULT_PET_TO_FRAGMENT = -7,
		RESULT_SHOULD_REFRESH = -6,
		RESULT_NOTENOUGH_MONEY = -5,
		RESULT_DB = -4,
		RESULT_BAGFULL = -3,
		RESULT_NO_BUYTIME = -2,
		RESULT_UNKNOW = -1,
		RESULT_OK = 0
	}
}
