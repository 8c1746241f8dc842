/*
 * Starting at -3 gives RESULT_UNKOWN -2, RESULT_NOTENOUGH_MONEY -1 and RESULT_OK 0.
 */
namespace Server.Data
{
	public enum ENUM_REFRESH_RESULT
	{
		RESULT_NOT_IN_OPEN_PERIOD = -3,
		RESULT_UNKOWN,
		RESULT_NOTENOUGH_MONEY,
		RESULT_OK
	}
}
