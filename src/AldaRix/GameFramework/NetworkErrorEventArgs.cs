/*
 * Carries the details of a network error; ToString prints them, showing ErrorCmdID as a
 * TCPGameServerCmds name, or as the number when no member matches, as with the default -1.
 */
using AldaRix.Network;

namespace AldaRix.GameFramework
{
    public class NetworkErrorEventArgs
    {

        public NetErrorType ErrorType = NetErrorType.Protocol;

        public ESocketEvent SocketErrorEvent = ESocketEvent.ConnectSuccess;

        public int ErrorCmdID = -1;//真实协议号

        public int ErrorCode = 0;//返回码

        public string ErrorMsg = "";

        public object ErrorData = null;

        public int DelayEnterTime = 0;

        public override string ToString()
        {
            return string.Format("NetworkErrorEventArgs ({0}, {1}, {2}, {3}, {4})",
                ErrorType, SocketErrorEvent, (AldaRix.Network.TCPGameServerCmds)ErrorCmdID, ErrorCode, ErrorMsg);
        }
    }
}
