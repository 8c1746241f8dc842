/*
 * Defines a protocol version constant, packet size limits and socket kind codes.
 */
using System;
using System.Net.Sockets;
using AldaRix.GameLogic;

namespace AldaRix.Network
{
    public enum TCPCmdProtocolVer
    {
        VerSign			    = 20140624,         ///< 协议版本签名
    }

    public enum TCPCmdPacketSize
    {
        /// <summary>
        /// MAX_SIZE is 5*1024*1024 = 5242880 bytes; RECV_MAX_SIZE is 6*1024 = 6144 bytes.
        /// </summary>
        MAX_SIZE	        = 5*1024*1024,              ///< Socket包数据的最大值
        RECV_MAX_SIZE       = 6*1024,            ///< 接收缓冲区大小
    }



    /// <summary>
    /// SocketServer类型
    /// </summary>
    public enum NetSocketTypes
    {
        /// <summary>
        /// Values run from 0 to 10 in declaration order.
        /// </summary>
        SOCKET_CONN = 0,
        SOCKET_SEND = 1,
        SOCKET_RECV = 2,
        SOCKET_CLOSE = 3,
        SOCKT_CMD = 4,
        SOCKET_1 = 5,	///玩家自己的socket
        SOCKET_2 = 6,
        SOCKET_3 = 7,
        SOCKET_4 = 8,
        SOCKET_5 = 9,
        SOCKET_6 = 10,
    };

}
