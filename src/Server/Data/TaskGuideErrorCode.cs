/*
 * Zero means success, and each failure takes an explicit negative code from -1 to -4.
 */
namespace Server.Data
{
    public enum TaskGuideErrorCode
    {
        ERRORCODE_SUCCESS,
        ERRORCODE_FIELDS_NOT_ENOUGH = -1,
        ERRORCODE_DATA_ERROR = -2,
        ERRORCODE_TASK_GROUP_ERROR = -3,
        ERRORCODE_DB_ERROR = -4
    }
}
