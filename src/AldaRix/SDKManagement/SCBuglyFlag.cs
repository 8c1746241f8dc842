/*
 * Protobuf message from the server carrying the flag that switches Bugly on or off.
 */
using ProtoBuf;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.SDKManagement
{
    //服务器消息，后台配置是否开启Bugly
    [ProtoContract]
    public class SCBuglyFlag
    {
        [ProtoMember(1)]
        public int BuglyFlag;
    }
}
