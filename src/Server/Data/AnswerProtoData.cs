/*
 * Declares the protobuf-net messages for the DaTi question flow and one resource report. The
 * answer message pairs an Anwser string with QstID, and its reply returns ErrorCode, the same id
 * field and an IsRight int. Progress is reported as index, question id, finish and two
 * right-answer counts. The award and one-key requests have no members, so each encodes to zero
 * bytes and its type alone is the request.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Server.Data
{
    [ProtoContract]
    public class CSReportMapResource
    {
        /// <summary>
        /// The unfinish list starts empty, so a report with no entries decodes to an empty list
        /// rather than null.
        /// </summary>
        [ProtoMember(1)]
        public List<string> unfinish = new List<string>();
    }

    [ProtoContract]
    public class SCPersonDaTiInfo
    {
        [ProtoMember(1)]
        public int index;
        [ProtoMember(2)]
        public int questionid;
        [ProtoMember(3)]
        public int finish;
        [ProtoMember(4)]
        public int rightnum;
        [ProtoMember(5)]
        public int totalallrightnum;
    }

    [ProtoContract]
    public class CSPersonDaTiAnswer
    {
        [ProtoMember(1)]
        public string Anwser;
        [ProtoMember(2)]
        public int QstID;
    }

    [ProtoContract]
    public class SCPersonDaTiAnswer
    {
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)]
        public int QstID;
        [ProtoMember(3)]
        public int IsRight;
    }

    [ProtoContract]
    public class CSGetPersonDaTiAward
    {

    }

    [ProtoContract]
    public class SCGetPersonDaTiAward
    {
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)]
        public long roleId;
    }

    [ProtoContract]
    public class CSOnekeyAnswer
    {

    }

    /// <summary>
    /// Besides the role id and error code, this reply carries isSaoDang, which the SaoDang messages
    /// also refer to by name.
    /// </summary>
    [ProtoContract]
    public class SCOnekeyAnswer
    {
        [ProtoMember(1)]
        public long roleId;
        [ProtoMember(2)]
        public int ErrorCode;
        [ProtoMember(3)]
        public int isSaoDang;
    }
}
