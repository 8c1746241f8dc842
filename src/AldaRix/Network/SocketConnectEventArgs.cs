using System;
using System.Text;

namespace AldaRix.Network
{
    /// <summary>
    /// One socket event handed from the socket thread to the main thread: a connect result, an
    /// error, a finished send (objectData is the TCPOutPacket) or a received packet (CmdID with
    /// either the decoded objectData or the raw bytesData).
    /// </summary>
    public class SocketConnectEventArgs : EventArgs
    {
        public bool IsError;
        public int NetSocketType;
        public string ErrorMsg;
        public int CmdID;
        public object objectData;
        public byte[] bytesData;

        private string[] mFields;

        /// <summary>
        /// A text packet's fields: the UTF-8 body split on ':'.
        /// </summary>
        public string[] fields
        {
            get
            {
                if (mFields == null)
                {
                    string body = bytesData != null ? new UTF8Encoding(false).GetString(bytesData) : string.Empty;
                    mFields = body.Split(':');
                }
                return mFields;
            }
        }
    }
}
