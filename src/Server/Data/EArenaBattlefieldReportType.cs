/*
 * Report kinds are numbered 1 through 6, so the default zero names no member.
 */
namespace Server.Data
{
    public enum EArenaBattlefieldReportType
    {
        EReportType1 = 1,
        EReportType2,
        EReportType3,
        EReportType4,
        EReportType5,
        EReportType6
    }
}
