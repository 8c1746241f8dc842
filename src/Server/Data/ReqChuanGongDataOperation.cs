/*
 * Two enums: the operation kind (Req, Response, Refuse) and the answer (Agree, Refuse).
 */
namespace Server.Data
{
    public enum ReqChuanGongDataOperation
    {
        Req,
        Response,
        Refuse
    }
    public enum ReqChuanGongDataResult
    {
        Agree,
        Refuse
    }
}
