/*
 * Holds one TCP socket command's settings as plain public fields with no behavior: its number,
 * description, send and return value types, flags, and a list of TCPSocketDataParmInfo entries.
 */
using Game.AldaRix.NetTestTool;
using System.Collections.Generic;
namespace HotfixGame.UIModule
{
    public class TCPSocketDataParm
    {
        public int Cmd;
        public string CmdDesc;
        public bool IsProtoOfReturnValue;
        public string ReturnValueType;
        public bool IsSendPararAsStruct;
        public string SendStructPararType;
        public string SendStructPararValue;
        public string InnerILRuntimeStructInReturnValue;
        public string InnerILRuntimeStructInSendValue;
        public bool IsCmdInILRuntime = false;
        public int ReturnCmd;
        public string SendParam;
        /// <summary>
        /// Starts as an empty list, so a new instance can be added to without a null check.
        /// </summary>
        public List<TCPSocketDataParmInfo> lstInfo=new List<TCPSocketDataParmInfo>();
    }
}
