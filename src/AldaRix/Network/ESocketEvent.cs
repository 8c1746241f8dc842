using System.Net.Sockets;
using AldaRix.GameLogic;

namespace AldaRix.Network
{
	/// <summary>
	/// ConnectSuccess is 0, NewPacket and Send are positive, and every failure is a negative value from -1 to -8.
	/// </summary>
	public enum ESocketEvent
    {
		/// <summary>
		/// 连接成功.
		/// </summary>
		ConnectSuccess = 0,

		/// <summary>
		/// 收到数据包
		/// </summary>
		NewPacket = 1,

		/// <summary>
		/// 发送完成
		/// </summary>
		Send = 2,
		
		/// <summary>
		/// 连接失败.
		/// </summary>
		ConnectFailed = -1,

		/// <summary>
		/// 连接超时.
		/// </summary>
		ConnectTimeout = -2,
		
		/// <summary>
		/// 连接异常.
		/// </summary>
		ConnectException = -3,
		
		/// <summary>
		/// 接收0字节
		/// </summary>
		ReceiveZero = -4,
		
		/// <summary>
		/// 接收失败
		/// </summary>
		ReceiveFailed = -5,
		
		/// <summary>
		/// 接收异常
		/// </summary>
		ReceiveException = -6,
		
		/// <summary>
		/// 发送失败
		/// </summary>
		SendFailed = -7,

        /// <summary>
        /// Emulate socket connect error
        /// </summary>
        EmulateSocketError = -8
    }

	public interface IPacketDataWriter
    {
		int getDataSize();
		void writeData(byte[] data, int offset);
	}

    public delegate void SocketConnectEventHandler(object sender, SocketConnectEventArgs e);   // 一个自定义的委托
}
