using System;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 请求腾讯的支付
    /// </summary>
    [ProtoContract]
    public class CSTencentCharge
    {
        ///<summary>
        ///openkey	openkey		无	应用用户openid，与openid必须要匹配，否则会导致支付失败
        ///</summary>
        [ProtoMember(1)]
        public String openkey = "";

        ///<summary>
        ///openid	openid		必要	应用用户openid，需进步网站要complete_user_profile()完成提交资料步骤后获取此参数
        ///</summary>
        [ProtoMember(2)]
        public String openid = "";

        /// <summary>
        /// Offer ID for the payment.
        /// </summary>
        [ProtoMember(3)]
        public String offerid = "";

        ///<summary>
        ///pf	pf		必要	登陆时接口返回的pf值，需透传
        ///</summary>
        [ProtoMember(4)]
        public String pf = "";

        /// <summary>
        /// pfkey value, sent along with pf.
        /// </summary>
        [ProtoMember(5)]
        public String pfkey = "";

        ///<summary>
        ///session_id 	session_id 		必要	通常取值为"openid"
        ///</summary>
        [ProtoMember(6)]
        public String sessionId = "";

        ///<summary>
        ///session_type	session_type		必要	通常取值为"kp_actoken"
        ///</summary>
        [ProtoMember(7)]
        public String sessionType = "";

        /// <summary>
        /// roleid is sent as a string here, not as a long.
        /// </summary>
        [ProtoMember(8)]
        public String roleid = "";

        /// <summary>
        /// Name of the role paying.
        /// </summary>
        [ProtoMember(9)]
        public String roleName = "";

        /// <summary>
        /// Item being bought.
        /// </summary>
        [ProtoMember(10)]
        public String itemId = "";

        /// <summary>
        /// ptid value.
        /// </summary>
        [ProtoMember(11)]
        public String ptid = "";

        /// <summary>
        /// Area ID of the role.
        /// </summary>
        [ProtoMember(12)]
        public String areaid = "";

        /// <summary>
        /// Amount to pay, as an integer.
        /// </summary>
        [ProtoMember(13)]
        public int paymoney = 0;

        /// <summary>
        /// Access token for the payment request.
        /// </summary>
        [ProtoMember(14)]
        public String accessToken = "";
    }
}
