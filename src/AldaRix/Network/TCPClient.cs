/*
 * Runs one asynchronous TCP connection to the game server and hands everything that happens on it
 * to the main thread. Connect resolves the address and starts BeginConnect. The socket-thread
 * callbacks only queue SocketConnectEventArgs into mNetworkEvents, using unmarshal functions from
 * TCPCmdHandler for incoming packets. ProcessEventsMainThread, run repeatedly on the main thread,
 * moves that queue into a second list, returns sent packets to the pool, forwards other events to
 * SocketEventHandler, and enforces the connect timeout. It also performs the close that Close only
 * requests. An instance connects at most once: after its socket exists or it is closed, Connect
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using ZalbeRia;
using Server.Tools;
using Server.Data;
using System.Text.RegularExpressions;

namespace AldaRix.Network
{
	/// <summary>
	/// The state follows three flags. The client is open while neither close flag is set. It is
	/// pending close when mIsPendingClose is set by Close or a connect timeout, and events are
	/// still dispatched then. It is closed when mIsClosed is set, only by the main-thread close or
	/// the empty constructor. After that, new events are dropped and nothing restarts.
	/// </summary>
	public class TCPClient
{
		// TCP-Client do socket status change callback handler
		public SocketConnectEventHandler SocketEventHandler;

		// socket
		private Socket mSocket = null;

		// send packets
		private TCPOutPacketPool mSendPacketPool = null;

		// received packets
		private TCPInPacket mReceivedPacket = null;

		// server ip and port
		private string mServerIP = "";
		private int mServerPort = 0;

		/// <summary>
		/// This static counter gives each non-empty instance its mTID for log lines: the first gets
		/// 0, the next 1, and so on; empty instances keep 0.
		/// </summary>
		private static int TCPClientGUID = 0;
		private int mTID = 0;

		public Socket CurrentSocket { get { return mSocket; } }

		// Get out packets pool
		public TCPOutPacketPool OutPacketPool { get { return mSendPacketPool; } }

		// buffer
		private List<SocketConnectEventArgs> mNetworkEvents = new List<SocketConnectEventArgs>(128);

		/// <summary>
		/// This is the main-thread half of a double buffer. Only ProcessEventsMainThread touches
		/// it, so handlers run without holding the lock.
		/// </summary>
		private List<SocketConnectEventArgs> mMainThreadEventList = new List<SocketConnectEventArgs>(128);

		private bool mIsClosed = false;
		public bool Connected { get { return mSocket != null && mSocket.Connected; } }
		public bool IsClosed { get { return mIsClosed; } }

		/// <summary>
		/// Set by Close or a connect timeout; the real shutdown happens at the end of the next
		/// ProcessEventsMainThread.
		/// </summary>
		private bool mIsPendingClose = false;

		/// <summary>
		/// Absolute deadline in Time.milliseconds while a connect is outstanding, or 0 when there
		/// is none.
		/// </summary>
		private int mConnectTimeout = 0;

		/// <summary>
		/// With isEmpty the client is closed from the start. It has a send pool but no receive
		/// packet, Connect returns false, and ProcessEventsMainThread returns at once.
		/// </summary>
		public TCPClient(bool isEmpty = false)
		{
			if (isEmpty)
			{
				mSendPacketPool = new TCPOutPacketPool(16);
				mIsClosed = true;
			}
			else
			{
				mReceivedPacket = new TCPInPacket(this);
				mSendPacketPool = new TCPOutPacketPool(16);
				mTID = TCPClientGUID++;
			}
		}

        public static bool ValidateIPAddress(string ipAddress)
        {
            // 验证IP地址格式
            Regex regex = new Regex(@"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$");
           
            bool isValid = ipAddress!="" && regex.IsMatch(ipAddress.Trim());

            return isValid;
        }

		public void CheckBuffer(string checkpoint)
		{
			// Needs a non-empty, not yet closed instance, since mReceivedPacket is null otherwise.
			mReceivedPacket.CheckBuffer(checkpoint);
		}

		// =======================================================================
		// App --> Client --> Server (it will process remote server callbacks in othere thread)
		// =======================================================================
		public bool Connect(string ipv4, string ipv6, int port)
		{
			Debug.Log(String.Format("TCPClient{0} Connect ip : {1} | {2}, support ipv6 : {3} , port : {4}, time : {5}", mTID, ipv4, ipv6, Socket.OSSupportsIPv6 , port, ZalbeRia.Time.milliseconds));

			// Connect proceeds only on an open instance with no socket yet; otherwise it does
			// nothing and returns false.
			bool isParamValid = !mIsPendingClose && !mIsClosed && mSocket == null;
			if(isParamValid)
            try
			{
                mServerPort = port;

				// The deadline is 4000 ms ahead. E.g. a connect started at 10000 is reported as
				// ConnectTimeout by the main thread after 14000, unless SocketConnected clears the
				// deadline first.
				mConnectTimeout = Time.milliseconds + 4000;
				Debug.Log(String.Format("TCPClient{0} Connect set connect timeout {1}", mTID, mConnectTimeout));

				IPAddress ip = null;
				// IPv6 is chosen only on iOS with OS IPv6 support and an ipv6 string that is
				// non-empty and differs from ipv4; every other case falls back to ipv4.
				if (ZalbeRia.Application.platform == "iOS" && Socket.OSSupportsIPv6)
				{
					if (!string.IsNullOrEmpty(ipv6) && ipv6 != ipv4)
					{
						mServerIP = ipv6;
						ip = IPAddress.Parse(ipv6);
						Debug.Log("TCPClient use ipv6 addr " + ip.ToString());
					}
				}

				if (ip == null)
				{
					mServerIP = ipv4;

					if (!ValidateIPAddress(ipv4))
					{
						// A non-literal ipv4 is treated as a host name and its first resolved
						// address is used. A failed lookup or an empty result throws and is caught
						// below as ConnectException.
						ip = Dns.GetHostAddresses(ipv4)[0];
					}
					else
					{
						ip = IPAddress.Parse(ipv4);
					}
					Debug.Log("TCPClient use ipv4 addr " + ip.ToString());
				}
                // The socket family follows the chosen address, so an IPv6 address yields an IPv6
                // socket.
                mSocket = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				// These 1,000,000 ms timeouts govern synchronous calls such as the header Send,
				// not the Begin/End calls.
				mSocket.ReceiveTimeout = 1000000;
				mSocket.SendTimeout = 1000000;

				// True only means the attempt started; success or failure arrives later as an
				// event queued from SocketConnected.
				mSocket.BeginConnect(new IPEndPoint(ip, mServerPort), new AsyncCallback(SocketConnected), null);
				return true;
			}
			catch(Exception e)
			{
                Debug.LogException(e);
				// Clearing the deadline keeps a failed start from also producing a ConnectTimeout.
				mConnectTimeout = 0;
				PushEventSocketThread(new SocketConnectEventArgs() { IsError = true, NetSocketType = (int)ESocketEvent.ConnectException, ErrorMsg = e.Message });
			}
			return false;
		}

		private void SocketConnected(IAsyncResult iar)
		{
			lock (this)
			{
				// mSocket is nulled only by the main-thread close, so a callback arriving after
				// that stops here.
				if (mSocket == null)
					return;
				Debug.Log(String.Format("TCPClient{0} SocketConnected {1}, {2}, {3}", mTID, mSocket.Connected, !mIsClosed, ZalbeRia.Time.milliseconds));

				// TCPClient 已经被标记成关闭
				mConnectTimeout = 0;
				// The deadline is cleared before this check, so a late result never also triggers
				// a timeout. A closed instance then ignores the result.
				if (mIsClosed)
					return;

				try
				{
					// 连接超时或同时出现其他错误
					if (!mSocket.Connected)
					{
						// Checking Connected before EndConnect turns a failed attempt into a
						// ConnectFailed event instead of an EndConnect exception.
						PushEventSocketThread(new SocketConnectEventArgs() { IsError = true, NetSocketType = (int)ESocketEvent.ConnectFailed });
						return;
					}

					// 成功
					mSocket.EndConnect(iar);

					// When ProtocolTypes.EnableTengXunTGW is set, a plain-text forward header with
					// the server host and port is written synchronously before the first receive.
					// That makes it the first data this client sends.
					if (ProtocolTypes.EnableTengXunTGW)
					{
						string header = String.Format("tgw_l7_forward\r\nHost: {0}:{1}\r\n\r\n", mServerIP, mServerPort);
						UTF8Encoding encoding = new UTF8Encoding();
						byte[] data = encoding.GetBytes(header);
						mSocket.Send(data);
					}
					// Starts the receive chain with mReceivedPacket as its state; SocketReceived
					// posts the next read after each successful one.
					mSocket.BeginReceive(mReceivedPacket.SocketReceiveBuffer, 0, mReceivedPacket.SocketReceiveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketReceived), mReceivedPacket);
					DataHelper.ClearKey();

					PushEventSocketThread(new SocketConnectEventArgs() { IsError = false, NetSocketType = (int)ESocketEvent.ConnectSuccess });
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					PushEventSocketThread(new SocketConnectEventArgs() { IsError = true, NetSocketType = (int)ESocketEvent.ConnectException, ErrorMsg = e.Message });
				}

			} // lock
		}

		private void SocketReceived(IAsyncResult iar)
		{

			lock (this)
			{
				if (mIsClosed)
					return;
				try
				{
					// 接收失败 --> 这里有个重要信息 : 如果正在接收数据的时候，另一个线程调用 Close ，那么错误码为 104 即 ECONNRESET(Connection reset by peer)
					SocketError error = SocketError.Success;
					int rlen = mSocket.EndReceive(iar, out error); // this func can not be block else will be throw timeout
					// A zero-length read or a socket error ends the chain. ReceiveZero is queued,
					// the socket is closed, and no new BeginReceive is posted.
					if (rlen <= 0 || error != SocketError.Success)
					{
						Debug.Log(String.Format("TCPClient{0} SocketReceived recvLen : {1}, socketError : {2}, {3}", mTID, rlen, error, ZalbeRia.Time.milliseconds));
						OnSocketErrorSocketThread(ESocketEvent.ReceiveZero, null);
						return;
					}

					// 接收成功
					TCPInPacket p = (TCPInPacket)iar.AsyncState;
                    // A static total across all instances, counting raw bytes before
                    // AssembleProtocol sees them.
                    snTotalRecvCount = snTotalRecvCount + rlen;
					// The next receive is posted only after AssembleProtocol has handled this
					// read, so the shared SocketReceiveBuffer is not refilled while it is still
					// being read.
					p.AssembleProtocol(rlen);
					mSocket.BeginReceive(p.SocketReceiveBuffer, 0, p.SocketReceiveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketReceived), p);

					return;
				}
				catch (Exception e)
				{
                    Debug.LogException(e);
					OnSocketErrorSocketThread(ESocketEvent.ReceiveException, e.Message);
                }
			} // lock

		}

		private void SocketSended(IAsyncResult iar)
		{
			lock (this)
			{
				// Completions arriving on a closed or disconnected client are ignored, and their
				// packets are not queued back.
				if (mIsClosed || !mSocket.Connected)
					return;

				SocketError error = SocketError.Success;
				mSocket.EndSend(iar, out error); // this func can not be block else will be throw timeout

				// 发送错误
				if (error != SocketError.Success)
				{
					// On a send error SendFailed is queued and the socket closed; the packet is
					// not handed back to the main thread.
					Debug.Log(String.Format("TCPClient{0} SocketSended failed, socketError : {1}, {2}", mTID, error, ZalbeRia.Time.milliseconds));
					OnSocketErrorSocketThread(ESocketEvent.SendFailed, null);
					return;
				}

				// 发送成功
                PushEventSocketThread(new SocketConnectEventArgs() { IsError = false, NetSocketType = (int)ESocketEvent.Send, objectData = iar.AsyncState });

            } // lock

		}
		// End-Client to End-App.


		// =======================================================================
		// Client --> Server
		// =======================================================================
		public static bool ShowNetLog = false;
		/// <summary>
		/// Both counters are static, shared by every instance, and never reset in this class.
		/// </summary>
		public static int snTotalSendCount = 0 ; //累积的网络发送字节数
		public static int snTotalRecvCount = 0 ; //累积的网络接收字节数

		public void SendData(TCPOutPacket tcpOutPacket)
		{
			// Sends only while open, not pending close, and with a connected socket; otherwise the
			// packet is dropped without any event.
			if (!mIsPendingClose && !mIsClosed && mSocket != null && mSocket.Connected)
			{
				
				// NetCacheModule may veto a packet by command id and payload; a vetoed packet is
				// neither sent nor queued.
				if (!NetCacheModule.Instance.CanSendMessage(tcpOutPacket.PacketCmdID,tcpOutPacket.SendData))
				{
				     return;
				}
				OutCmdMessageToFileTool.SendMessage(tcpOutPacket.PacketCmdID, mSocket);

				// DataHelper.SortBytes is applied to the first PacketDataSize bytes of PackBuffer
				// before they are handed to BeginSend.
				Server.Tools.DataHelper.SortBytes(tcpOutPacket.PackBuffer, 0, tcpOutPacket.PacketDataSize);

				snTotalSendCount = snTotalSendCount + tcpOutPacket.PacketDataSize;


					// The nested ifs guard only the log line. It prints when ShowNetLog is on and
					// the command is not one of the four listed ones. BeginSend below runs either
					// way.
					if(ShowNetLog)
					if(tcpOutPacket.PacketCmdID!= (int)TCPGameServerCmds.CMD_ACTION && 
						tcpOutPacket.PacketCmdID!= (int)TCPGameServerCmds.CMD_DESTSYNC &&
						tcpOutPacket.PacketCmdID!=(int)TCPGameServerCmds.CMD_GLOBALTIME&&
                        tcpOutPacket.PacketCmdID != (int)TCPGameServerCmds.LIGHT_CG
					)
					{
						Debug.Log(String.Format("TCPClient{0} SendCMD {1} = {2}, bytes len : {3}", mTID, (TCPGameServerCmds)tcpOutPacket.PacketCmdID, tcpOutPacket.PacketCmdID, tcpOutPacket.PacketDataSize));
					}
					// The packet is passed as the async state so SocketSended can queue it back
					// for return to mSendPacketPool.
					mSocket.BeginSend(tcpOutPacket.PackBuffer, 0, tcpOutPacket.PacketDataSize, SocketFlags.None, new AsyncCallback(SocketSended), tcpOutPacket);

					
				}
		}

		public void Close()
		{
			if (mIsClosed)
				return;
			// Close only marks the client. The socket stays live and events keep arriving until
			// the next ProcessEventsMainThread shuts it down.
			Debug.Log(String.Format("TCPClient{0} Delay Close {1}", mTID, ZalbeRia.Time.milliseconds));
			mIsPendingClose = true;
		}

		/// <summary>
		/// This should only be called in the MONO Main thread!!! Otherwise, it will bring the Client Logic and Network Thread into chaos.
		/// </summary>
		public void ProcessEventsMainThread()
		{
			// Once closed, every later call returns immediately.
			if (mIsClosed)
				return;

			lock (this)
			{
				// On timeout the handler gets ConnectTimeout directly, while the lock is still
				// held, and a close is marked. Queued network events are not moved on this call,
				// so the close below runs on an empty list.
				if (mConnectTimeout > 0 && ZalbeRia.Time.milliseconds > mConnectTimeout)
				{
					mConnectTimeout = 0;
					mIsPendingClose=true;// 连接超时触发强制断开连接 ---- 策划需求
					if (SocketEventHandler != null)
					{
						SocketEventHandler(this, new SocketConnectEventArgs() { IsError = true, NetSocketType = (int)ESocketEvent.ConnectTimeout });
					}
				}
				else
				{
					// move all switch to buffer
					mMainThreadEventList.AddRange(mNetworkEvents);
					// The copy and clear happen under one lock, so socket threads neither lose nor
					// repeat an event while the loop below runs unlocked.
					mNetworkEvents.Clear();
				}

			} // lock


			for (int i = 0; i < mMainThreadEventList.Count; ++i)
			{
				try
				{
					SocketConnectEventArgs eData = mMainThreadEventList[i];

					// Every event, including connect and error events, is passed by CmdID to
					// NetCacheModule before anything else.
					NetCacheModule.Instance.HandleGameServerSocketEvents(eData.CmdID);

					// Successful Send completions are not forwarded; their packets go back to
					// mSendPacketPool for reuse.
					if (eData.NetSocketType == ((int)ESocketEvent.Send) && !eData.IsError)
					{
						TCPOutPacket outPacket = (TCPOutPacket)eData.objectData;
						if (outPacket != null)
							mSendPacketPool.Push(outPacket);
					}
					else
					{
						// While a close is pending, error events are skipped, so the handler sees
						// no errors from a connection that is being closed.
						if (eData.IsError && mIsPendingClose)
							continue;

						if (SocketEventHandler != null)
						{
							SocketEventHandler(this, eData);
						}
					}
				}
				catch (Exception e)
				{
					// An exception from one event is logged and the rest of the batch still runs.
					Debug.LogException(e);
				}

			}
			// Events are delivered in arrival order and each only once, because the list is
			// cleared after the whole batch.
			mMainThreadEventList.Clear();

			if (mIsPendingClose)
			{
				// The real close disconnects the socket if it is connected, drops the socket and
				// receive packet, and clears the pool. From here on PushEventSocketThread discards
				// events from late callbacks.
				lock (this)
				{
					Debug.Log(String.Format("TCPClient{0} Actually Close {1}", mTID, ZalbeRia.Time.milliseconds));
					mIsPendingClose = false;
					mIsClosed = true;

					if (mSocket != null && mSocket.Connected)
						mSocket.Disconnect(false);
					mSocket = null;
					mReceivedPacket = null;

					mSendPacketPool.Clear();
				}
			}
		}

		/// <summary>
		/// 强制关闭socket发送接收数据
		/// </summary>
		public void EmulateSocketIsClosed()
        {
			lock (this)
			{
				// Simulates a socket failure: EmulateSocketError is queued and the socket is
				// closed, which also ends any pending receive.
				OnSocketErrorSocketThread(ESocketEvent.EmulateSocketError, null);
			}
        }

		private void OnSocketErrorSocketThread(ESocketEvent closeEvent, string errorMsg)
		{
			// Does nothing without a socket. The socket is closed but mSocket stays set; only the
			// main-thread close clears it.
			if (mSocket != null)
			{
				Debug.Log(String.Format("TCPClient{0} OnSocketClosedSocketThread, closeType : {1}, {2}", mTID, closeEvent, ZalbeRia.Time.milliseconds));
				PushEventSocketThread(new SocketConnectEventArgs() { IsError = true, NetSocketType = (int)closeEvent, ErrorMsg = errorMsg });
				mSocket.Close();
			}
		}

        private void PushEventSocketThread(SocketConnectEventArgs e)
		{
			// Events that arrive after the real close are dropped.
			if (!mIsClosed)
			{
				mNetworkEvents.Add(e);
			}
		}

		internal void OnPacketDataReceived(int nID, byte[] data, int offset, int count)
		{
			UnmarshalFun func;
			// Registered commands are deserialized here on the socket thread and delivered as
			// objectData. Others get their own copy of the bytes in bytesData, so the event no
			// longer depends on data after this call.
			if (TCPCmdHandler.ProtoUnmarshalFuncs.TryGetValue(nID, out func))
			{
				object message = func(data, offset, count);
				PushEventSocketThread(new SocketConnectEventArgs { IsError = false, NetSocketType = (int)ESocketEvent.NewPacket, CmdID = nID, objectData = message });
			}
			else
			{
				byte[] temp = new byte[count];
				Array.Copy(data, offset, temp, 0, count);
				PushEventSocketThread(new SocketConnectEventArgs { IsError = false, NetSocketType = (int)ESocketEvent.NewPacket, CmdID = nID, bytesData = temp });
			}
		}
	}

	/// <summary>
	/// Registry consulted by OnPacketDataReceived to turn incoming packets into typed messages.
	/// </summary>
	public class TCPCmdHandler
	{
		public TCPCmdHandler()
		{
		}

        /// <summary>
        /// Maps server command ids to ProtoHelper.Unmarshal for their message type; a command with
        /// no entry reaches handlers as raw bytes. Each key may appear only once, since a duplicate
        /// makes the initializer's Add throw when the type is first initialized.
        /// </summary>
        public static Dictionary<Int32, UnmarshalFun> ProtoUnmarshalFuncs = new Dictionary<int, UnmarshalFun>
        {
			#region GameServerCmds
            { (Int32)TCPGameServerCmds.CMD_ACTION, Server.Data.ProtoHelper.Unmarshal<SCSpriteNotifyOtherMoveData> },
			{(Int32)TCPGameServerCmds.CMD_ATTACK,Server.Data.ProtoHelper.Unmarshal<SpriteActionData>},
			{(Int32)TCPGameServerCmds.CMD_INJURED,Server.Data.ProtoHelper.Unmarshal<SpriteInjuredData>},
			{(Int32)TCPGameServerCmds.MagicCode,Server.Data.ProtoHelper.Unmarshal<SpriteMagicCodeData>},
			{(Int32)TCPGameServerCmds.CMD_INJURED_EX,Server.Data.ProtoHelper.Unmarshal<SpriteAttackResultData>},
			{(Int32)TCPGameServerCmds.CMD_ATTACKRST,Server.Data.ProtoHelper.Unmarshal<SpriteAttackData>},
			{(Int32)TCPGameServerCmds.CMD_INJUREDMAGIC,Server.Data.ProtoHelper.Unmarshal<SpriteHitedData>},
			{(Int32)TCPGameServerCmds.CMD_INJUREDMAGIC_EX,Server.Data.ProtoHelper.Unmarshal<SpriteHitedDataEx>},
			{(Int32)TCPGameServerCmds.CMD_LOADPK,Server.Data.ProtoHelper.Unmarshal<LoadAlreadyData>},
			{(Int32)TCPGameServerCmds.CMD_MODEQUIP, Server.Data.ProtoHelper.Unmarshal<SCModGoods>},
			{(Int32)TCPGameServerCmds.CMD_MOVEEND,Server.Data.ProtoHelper.Unmarshal<SCMoveEnd>},
			{(Int32)TCPGameServerCmds.CMD_SPRFLY,Server.Data.ProtoHelper.Unmarshal<SpriteFlyData>},
			{(Int32)TCPGameServerCmds.CMD_SPR_FLYSTAE,Server.Data.ProtoHelper.Unmarshal<SpriteFlyStateData>},
			{ (Int32)TCPGameServerCmds.CMD_POSSET, Server.Data.ProtoHelper.Unmarshal<ChangePosData>},
			{(Int32)TCPGameServerCmds.CMD_USEGOODS, Server.Data.ProtoHelper.Unmarshal<SC_SprUseGoods>},
			{(Int32) TCPGameServerCmds.CMD_ADD_MONSTER, Server.Data.ProtoHelper.Unmarshal<MonsterData>},
            {(Int32) TCPGameServerCmds.CMD_UPDATETEAMCOPY, Server.Data.ProtoHelper.Unmarshal<CopyTeamData>},
			{(Int32) TCPGameServerCmds.CMD_DAMAGE_UI,Server.Data.ProtoHelper.Unmarshal<DamageUI>},
			{(Int32)TCPGameServerCmds.CMD_TEAM_MEMBER_CHANGE_LIST ,Server.Data.ProtoHelper.Unmarshal<NewTeamMemberChangeValusList>},
			{(Int32)TCPGameServerCmds.CMD_LIFEMANACHANGE ,Server.Data.ProtoHelper.Unmarshal<SpriteLifeManaChangeData>},
			{(Int32)TCPGameServerCmds.CMD_LIFECHANGE ,Server.Data.ProtoHelper.Unmarshal<SpriteLifeChangeData>},
			{(Int32)TCPGameServerCmds.CMD_MANACHANGE ,Server.Data.ProtoHelper.Unmarshal<SpriteManaChangeData>},
			{(Int32)TCPGameServerCmds.CMD_EQUIP_MAG_DATA,Server.Data.ProtoHelper.Unmarshal<EquipPropsData_S2C>},
			{(Int32)TCPGameServerCmds.CMD_BUFF_DATA_UPDATE , Server.Data.ProtoHelper.Unmarshal<BuffDataUpdate>},
			{(Int32)TCPGameServerCmds.CMD_ROLE_LONG_DATA,Server.Data.ProtoHelper.Unmarshal<RoleLongData>},
			{(Int32)TCPGameServerCmds.CMD_APP_GATE,Server.Data.ProtoHelper.Unmarshal<TencentTssData_s2c>},
			{(Int32)TCPGameServerCmds.CMD_NOTIFY_RealTime_Param,Server.Data.ProtoHelper.Unmarshal<SCTencentCreditDataUpdateRsq>},
			{(Int32)TCPGameServerCmds.CMD_ML_CreditLimitAll,Server.Data.ProtoHelper.Unmarshal<TencentCreditAllLimit>},
			{(Int32)TCPGameServerCmds.CMD_NOTIFY_ACHIVEMENT_COMPLTET,Server.Data.ProtoHelper.Unmarshal<SCNotifyAchievementComplete>},
			{(Int32)TCPGameServerCmds.CDM_FIRE_TRACK_SKILL,Server.Data.ProtoHelper.Unmarshal<SpriteFireTrackSkill>},
			{(Int32)TCPGameServerCmds.CMD_TRACKBACK_DATA,Server.Data.ProtoHelper.Unmarshal<DamageEntityBodyData>},
			{(Int32)TCPGameServerCmds.CMD_PASSIVE_SKILL,Server.Data.ProtoHelper.Unmarshal<PassiveSkillSync>},
			{(Int32)TCPGameServerCmds.CMD_FIRE_PASSIVE_SKILL,Server.Data.ProtoHelper.Unmarshal<SpriteFirePassiveSkill>},
			{(Int32)TCPGameServerCmds.CMD_TENCENT_REPORT, Server.Data.ProtoHelper.Unmarshal<CSTencentReportMsgReq>},
			{(Int32)TCPGameServerCmds.MarqueeTips, Server.Data.ProtoHelper.Unmarshal<AwardDataSet>},//跑马灯
			{(Int32)TCPGameServerCmds.MarqueeTips_busiSpecail, Server.Data.ProtoHelper.Unmarshal<SCLianZhan>}, //连斩
			{(Int32)TCPGameServerCmds.CMD_BAGLIMIT, Server.Data.ProtoHelper.Unmarshal<NewGoodsPackData>},
			{(Int32)TCPGameServerCmds.CMD_RewordNofity, Server.Data.ProtoHelper.Unmarshal<MsgRewardNofity>},
			{(Int32)TCPGameServerCmds.CMD_ROLE_EXP_UPDATE, Server.Data.ProtoHelper.Unmarshal<RoleExpChangeData>},
			{(Int32)TCPGameServerCmds.MSG_REDPACKET_NEW_NTF, Server.Data.ProtoHelper.Unmarshal<RedPacketNewNtf>},
			{(Int32)TCPGameServerCmds.MSG_REDPACKET_PICKOVER_NTF, Server.Data.ProtoHelper.Unmarshal<RedPacketPickOverNtf>},
			{(Int32)TCPGameServerCmds.CMD_DEMON_MONSTER_KILLED_NUM, Server.Data.ProtoHelper.Unmarshal<AldaRix.GameLogic.DemonMonstersKilledNum>},
			{ (int)TCPGameServerCmds.CMD_SYNC_MONEY, Server.Data.ProtoHelper.Unmarshal<ClientMoneyInfo>}
			#endregion
        };
	}
}
