/*
 * Base class for logic modules that keeps an open flag, reports opens and closes to ModuleManager,
 * and sends commands to the game server. Open and Close do nothing when repeated: each sets the
 * flag first, then tells the manager, then runs the subclass hook InternalOpen or InternalClose.
 * Every SendData overload ends in a TCPOutPacket built from the client's packet pool. The packet
 * is dropped without notice when there is no client, or when isInGameModule is true and the game
 * is not in play.
 */
using AldaRix.Network;


namespace AldaRix.GameFramework
{
	public class LogicModuleBase
	{
        /// <summary>
        /// 父模块
        /// </summary>
        public LogicModuleBase mParentModule = null;

        public bool mOpened = false;
        public bool IsOpened
        {
            get { return mOpened; }
        }

        /// <summary>
        /// update会不会运行
        /// </summary>
        /// <returns></returns>
        public virtual bool LockScreenIsRunUpdate()
        {
            return false;
        }

		public void Open(params object[] argument)
		{
			// Repeated Open calls return here, so the manager records each open cycle once and
			// InternalOpen runs once per cycle.
			if(mOpened) return;
			
			// The flag is set before the hook runs, so subclass code in InternalOpen already sees
			// IsOpened as true.
			mOpened = true;		
            
            ModuleManager.Instance.RecordUIOpen(this);
            
            InternalOpen(argument);
		}
		
		public void Close()
		{
			// Close mirrors Open: calling it on a closed module is a no-op, and IsOpened is
			// already false inside InternalClose.
			if(!mOpened) return;
			
			mOpened = false;	
            
            ModuleManager.Instance.RecordUIClose(this);
			
			InternalClose();			
		}
		
		public virtual void Update()
		{
		}

        protected internal virtual void InternalOpen(params object[] argument)
		{	
		}

        protected virtual void HotfixInternalOpen(string className,params object[] argument)
        {
        }

        protected virtual void InternalClose()
		{
		}

        /// <summary>
        /// 返回登陆时，重置数据
        /// </summary>
        public virtual void OnResetData(BackLoginEvent backEvent)
        {
        }

        public virtual void OnReconnect()
        {
        }

        /// <summary>
		/// 发送网络数据
		/// </summary>
		public void SendData(string data,TCPGameServerCmds cmd,bool isInGameModule = true)
		{
			// The enum is cast to its integer command code and forwarded with the same flag, so
			// the play-state check below still applies.
			SendData(data,(int)cmd,isInGameModule);
        }
        
        /// <summary>
		/// 发送网络数据
		/// </summary>
		public void SendData(byte[] data,TCPGameServerCmds cmd,bool isInGameModule = true)
		{
			SendData(data,(int)cmd,isInGameModule);
		}

		/// <summary>
		/// 发送网络数据
		/// </summary>
		public void SendData(string data,int cmd,bool isInGameModule = true)
		{
			// With isInGameModule true, which is the default, the data is dropped unless
			// Global.Data.PlayGame is set; passing false sends it outside play as well.
			if(isInGameModule) 
			{
				if(!Global.Data.PlayGame)
				{
					return;
				}
			}
			
			AldaRix.Network.TCPClient client = GameInstance.Game.GameClient;
			if(client != null)
			{
                client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool,data,cmd));
            }
        }
		
		/// <summary>
		/// 发送网络数据
		/// </summary>
		public void SendData(byte[] data,int cmd,bool isInGameModule = true)
		{
			if(isInGameModule) 
			{
				if(!Global.Data.PlayGame)
				{
					return;
				}
			}
			
			// This byte overload takes its client from GameConnectionManager, while the string
			// overload takes it from GameInstance.Game.GameClient.
			AldaRix.Network.TCPClient client = GameConnectionManager.GameClient;
			if(client != null)
			{
				int startPos = 0;
				// A null array is sent as a zero-length payload from offset 0.
				int length = data != null ? data.Length : 0;
				client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool,data, startPos, length,cmd));
			}

        }
	}
}
