/*
 * Defines two protobuf-net contracts for the ChuanGong exchange, each naming the From and To roles
 * by ID and name. ReqChuanGongData adds an operation code and a result code, and can turn a result
 * code into display text. ChuanGongData adds an EndTime and can convert itself into a
 * ReqChuanGongData. Both rely only on tag attributes for serialization, and the shared role fields
 * sit under different tag numbers in the two classes.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class ReqChuanGongData
    {
        /// <summary>
        /// 见BangHuiChuanGongOps
        /// </summary>
        [ProtoMember(1)]
        public int Operation;

        /// <summary>
        /// 见BangHuiChuanGongErrorCodes
        /// </summary>
        [ProtoMember(2)]
        public int Result;

        [ProtoMember(3)]
        public long ToRoleID;

        /// <summary>
        /// 不一定有，无的话用ＩＤ
        /// </summary>
        [ProtoMember(4)]
        public string ToRoleName;

        [ProtoMember(5)]
        public string FromRoleName;

        [ProtoMember(6)]
        public long FromRoleID;

        #region 错误值转换为错误字符串
        /// <summary>
        /// Casts the code to BangHuiChuanGongErrorCodes and returns the string that Global.GetLang
        /// gives for that case's key, one key per listed code. The cast itself never fails, so an
        /// int outside the enum simply reaches default.
        /// </summary>
        public static string GetErrorStr(int errorcode)
        {
            BangHuiChuanGongErrorCodes ret = (BangHuiChuanGongErrorCodes)errorcode;
            switch (ret)
            {
                case BangHuiChuanGongErrorCodes.Success:
                    return AldaRix.GameFramework.Global.GetLang("STR_102155");
                case BangHuiChuanGongErrorCodes.PeerClientOffline:
                    return AldaRix.GameFramework.Global.GetLang("STR_102156");
                case BangHuiChuanGongErrorCodes.SelfIsChuanGongState:
                    return AldaRix.GameFramework.Global.GetLang("STR_102157");
                case BangHuiChuanGongErrorCodes.PeerIsChuanGongState:
                    return AldaRix.GameFramework.Global.GetLang("STR_102158");
                case BangHuiChuanGongErrorCodes.NotFoundChuanGongPoint:
                    return AldaRix.GameFramework.Global.GetLang("STR_102159");
                case BangHuiChuanGongErrorCodes.NotInSameBangHui:
                    return AldaRix.GameFramework.Global.GetLang("STR_102160");
                case BangHuiChuanGongErrorCodes.LvlError:
                    return AldaRix.GameFramework.Global.GetLang("STR_102161");
                case BangHuiChuanGongErrorCodes.SelfNoChuanGongTimes:
                    return AldaRix.GameFramework.Global.GetLang("STR_102162");
                case BangHuiChuanGongErrorCodes.PeerNoChuanGongTimes:
                    return AldaRix.GameFramework.Global.GetLang("STR_102163");
                case BangHuiChuanGongErrorCodes.SelfNotInNormalMap:
                    return AldaRix.GameFramework.Global.GetLang("STR_102164");
                case BangHuiChuanGongErrorCodes.PeerNotInNormalMap:
                    return AldaRix.GameFramework.Global.GetLang("STR_102165");
                case BangHuiChuanGongErrorCodes.SelfNoBeChuanGongTimes:
                    return AldaRix.GameFramework.Global.GetLang("STR_102166");
                case BangHuiChuanGongErrorCodes.PeerNoBeChuanGongTimes:
                    return AldaRix.GameFramework.Global.GetLang("STR_102167");
                case BangHuiChuanGongErrorCodes.PeerNotChuanGongByDie:
                    return AldaRix.GameFramework.Global.GetLang("STR_102168");
                case BangHuiChuanGongErrorCodes.MeInMatchActivity:
                    return AldaRix.GameFramework.Global.GetLang("STR_102169");
                case BangHuiChuanGongErrorCodes.TargetInMatchActivity:
                    return AldaRix.GameFramework.Global.GetLang("STR_102170");
                case BangHuiChuanGongErrorCodes.PeerNotChuanGongByChangeMap:
                    return AldaRix.GameFramework.Global.GetLang("STR_102171");
                // Any code without a case, for example -1, returns an empty string instead of
                // throwing.
                default:
                    return "";
            }
        }
        #endregion
    }

    [ProtoContract]
    public class ChuanGongData
    {
        [ProtoMember(1)]
        public long ToRoleID;

        /// <summary>
        /// 不一定有，无的话用ＩＤ
        /// </summary>
        [ProtoMember(2)]
        public string ToRoleName;

        [ProtoMember(3)]
        public string FromRoleName;

        [ProtoMember(4)]
        public long FromRoleID;

        [ProtoMember(5)]
        public long EndTime;

        /// <summary>
        /// Copies both role IDs and names into a new request, sets Operation to 0 and leaves Result
        /// at its default of 0. EndTime has no counterpart in ReqChuanGongData and is dropped.
        /// </summary>
        public ReqChuanGongData ToReqChuanGongData()
        {
            ReqChuanGongData data = new ReqChuanGongData();
            data.ToRoleID = ToRoleID;
            data.ToRoleName = ToRoleName;
            data.FromRoleID = FromRoleID;
            data.FromRoleName = FromRoleName;
            data.Operation = 0;
            return data;
        }
    }
}
