/*
 * Keeps the client's chat state: per-channel message lists, cached and on-disk private-chat
 * history, per-channel setting bitmasks, guild quiz state, and voice recording and playback
 * queues. Server packets arrive through the NetworkCallback handlers. CreateChatMsg turns each
 * ChatMsgData into a ChatMsg, and AddMsg stores it, trims each list to MSGLIST_LENGTH, keeps the
 * combined World2 list and raises red dots and UI events. Outgoing text goes through
 * SpriteSendChat. Clicks on links built by GetHyperlinkStr come back through onLinkClicked, whose
 * branches read the same '_' and '|' separated fields the builders write. Voice moves from
 * StartRecordingVoice and UploadRecordingVoice into WaitSendList, where the SDK callbacks
 * registered in initChatModule send each recording once its file ID or text is known, while
 * OnResetData rebuilds the lists and flags on return to login.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;
using System.IO;
using System;
using System.Collections.Generic;
using AldaRix.Network;
using AldaRix.Audio;
using Server.Data;
using Server.Tools;

namespace AldaRix.GameLogic
{
    //聊天
    public class ChatModule : LogicModuleBase
    {
        /// <summary>
        /// Cached count of characters that one emoji counts as. A value of 0 means the config value
        /// has not been read yet; GetChatEmojiTextNum fills it on first use and never lets it stay
        /// below 1.
        /// </summary>
        public static int ChatEmojiTextNum = 0;

        /// <summary>
        /// Rolling suffix for GetVoiceLocalPath. UploadRecordingVoice advances it and wraps 9 back
        /// to 0, so at most ten local voice file names are reused in turn.
        /// </summary>
        public static int VoiceID = 0;

        /// <summary>
        /// Map link text that onLinkClicked saves while a parallel-line change is pending.
        /// OnChangeParallelInGameEvent reads and clears it, and OnReconnect and OnResetData drop it
        /// so a stale link is not followed.
        /// </summary>
        public string requestChangeParllelLinkText;

        /// <summary>
        /// Recordings handed to the voice SDK but not yet sent as chat. The SDK callbacks find
        /// entries by LocalPath or FileID and remove each one once it is sent.
        /// </summary>
        public static List<RecordingData> WaitSendList = new List<RecordingData>();

        //当前大喇叭
        public static RecordingData WaitSendLaba = null;

        /// <summary>
        /// Recording in progress, set by StartRecordingVoice. UploadRecordingVoice moves it into
        /// WaitSendList and then sets this back to null.
        /// </summary>
        public static RecordingData CurRecordingData = null;

        //是否在播放中
        public static bool IsPlayingVoice = false;

        //播放的消息
        public static ChatMsg PlayingVoiceMsg = null;

        //开始播放的时间
        public static long VoiceBeginPlayTime = 0;

        //待播放的列表
        public static Queue<ChatMsg> WaitPlayList = new Queue<ChatMsg>();

        //是否在录制
        static bool IsinRecording = false;

        //当前装备
        public static RoleEquipData ChatEquipData;

        /// <summary>
        /// Looks the module up through ModuleManager on every access instead of caching it, so
        /// static handlers reach whatever instance the manager holds at that moment.
        /// </summary>
        public static ChatModule Instance
        {
            get
            {
                return ModuleManager.Instance.GetUILogic<ChatModule>();
            }
        }



        public List<GoodsData> goodsList = new List<GoodsData>();

        /// <summary>
        /// Last AchievementShare link fragment met by GetClearTextByHyperLink, kept whole for a
        /// later send; OnResetData empties it.
        /// </summary>
        public string CommonLinkStr;

        //是否需要显示历史消息
        public bool IsNeedShowRecord = true;

        /// <summary>
        /// Number of names in ENUM_ChatChannel, used as the inclusive upper key when the channel
        /// lists are built; OnResetData sets it to -1 only briefly before recomputing it.
        /// </summary>
        public int m_nChannelCount = -1;

        public string CurrntMsg = "";

        public ENUM_ChatChannel SaveOldENUM_ChatChannel = ENUM_ChatChannel.Max;

        public bool IsKuaFu = false;

        //最近发送的消息
        public List<ChatMsgData> RecordChatList = new List<ChatMsgData>();

        //坐标信息
        public string zuobiaoInfo = "";

        //本地聊天记录
        public Dictionary<int, Dictionary<long, List<ChatMsgData>>> m_RecordMsgs = new Dictionary<int, Dictionary<long, List<ChatMsgData>>>();

        //各频道消息列表
        public Dictionary<int, List<ChatMsg>> m_lChatMsgList = new Dictionary<int, List<ChatMsg>>();

        //@消息列表
        public List<ChatMsg> AtMsgList = new List<ChatMsg>();

        //大喇叭物品
        public int LaBaGood = 800063;

        //战区大喇叭物品
        public int ZhanQuLaBaGood = 800171;

        /// <summary>
        /// Bitmasks read by GetboolSetting. CMD_USER_CHAT_CONFIG replaces the whole object and
        /// SetboolSetting edits it one bit at a time. All masks start at 0, so until the server
        /// sends a config every check returns false except FactionBox with MessageNotify.
        /// </summary>
        public ChatConfigData CURchatConfigData = new ChatConfigData();

        /// <summary>
        /// Set from the reply's occId by CMD_SPR_GETGOODSBYDBID just before ShowTipView, when a
        /// goods item was fetched from the server; it stays -1 until such a reply arrives.
        /// </summary>
        public int GoodsOcc = -1;

        //当前战盟答题数据
        public ZhanMengDaTiNtfData CurDaTiInfodata = null;

        //是否在语音房间中
        public bool IsInRoom = false;

        /// <summary>
        /// When true and the player is in a voice room, PlayBG leaves background audio muted after
        /// voice playback stops.
        /// </summary>
        public bool IsCantPlayBG = false;

        public ChatModule()
        {
            // Builds the per-channel lists and registers the voice callbacks at construction, so
            // packet handlers can add messages before any chat view opens.
            initChatModule();
        }

        //获得数据
        public void initChatModule()
        {
            //先初始化消息列表
            m_nChannelCount = Enum.GetNames(typeof(ENUM_ChatChannel)).Length;

            // Inclusive bound: this creates lists for keys 0 through the name count, one more list
            // than there are names, so AddMsg and GetList find a list for every channel value in
            // that range.
            for (int nIndex = 0; nIndex <= m_nChannelCount; ++nIndex)
            {
                m_lChatMsgList.Add(nIndex, new System.Collections.Generic.List<ChatMsg>());
            }

            // Extra list under key 30. Any channel value that is not a key is dropped by AddMsg
            // and gives null from GetList.
            m_lChatMsgList.Add(30, new System.Collections.Generic.List<ChatMsg>());


            // Hands the SDK the four callbacks defined below: upload done, speech-to-text done,
            // playback done and streaming speech-to-text. Together they drain WaitSendList and
            // advance WaitPlayList.
            ZalbeRia.SDKInterface.Instance.InitVoice(OnGVoiceUploadSuccess, OnGVoiceSpeechToTextSuccess, OnGVoicePlaySuccess, OnGVoiceStreamSpeechToTextSuccess);
        }

        //重连
        public override void OnReconnect()
        {
            // After the base handling, this clears the quiz-in-progress flag, so GetIsInAnserTime
            // stays false until CMD_NTF_BANGHUI_DATI_DATA sets it again. It also drops any pending
            // parallel-line link.
            base.OnReconnect();
            mIsInAnser = false;
            requestChangeParllelLinkText = null;
        }


        // 重置数据
        public override void OnResetData(BackLoginEvent backEvent)
        {
            // Runs on return to login. It rebuilds the channel lists the same way initChatModule
            // does, clears quiz, red-dot and voice-playback state, and drops the history cache
            // before calling the base class.
            CommonLinkStr = string.Empty;
            //重置消息
            m_nChannelCount = -1;
            CurrntMsg = "";
            SaveOldENUM_ChatChannel = ENUM_ChatChannel.Max;
            IsKuaFu = false;
            RecordChatList = new List<ChatMsgData>();
            // Creates a new dictionary instead of calling Clear, so any list a caller got from
            // GetList before the reset keeps its old messages and receives no new ones.
            m_lChatMsgList = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMsg>>();
            AtMsgList = new List<ChatMsg>();

            m_nChannelCount = Enum.GetNames(typeof(ENUM_ChatChannel)).Length;
            for (int nIndex = 0; nIndex <= m_nChannelCount; ++nIndex)
            {
                m_lChatMsgList.Add(nIndex, new System.Collections.Generic.List<ChatMsg>());
            }

            m_lChatMsgList.Add(30, new System.Collections.Generic.List<ChatMsg>());

            // Lets the next CMD_SPR_SEND_CHAT_RECORD packet load history again for the new
            // session.
            IsNeedShowRecord = true;

            //答题
            mIsInAnser = false;
            CurDaTiInfodata = null;
            // The config value is in seconds and is stored in milliseconds, so 5 becomes 5000. The
            // OneWaitErrorTime getter re-reads the config only when the stored value is 0 or less.
            OneWaitErrorTime = UnifiedConfig.SpecialPara.GetIntData("Question_WrongTime") * 1000;
            waitErrorTime = 0;
            IsRight = false;

            RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTi, false);
            RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTiPaiHang, false);
            // With -1 here, Update closes the module on its next tick.
            PaiHangEndTick = -1;
            ModuleManager.Instance.CloseUILogic(typeof(ChatModule));

            WaitSendList = new List<RecordingData>();

            //当前大喇叭
            WaitSendLaba = null;

            CurRecordingData = null;

            //是否在播放中
            IsPlayingVoice = false;

            //播放的消息
            PlayingVoiceMsg = null;

            //开始播放的时间
            VoiceBeginPlayTime = 0;

            requestChangeParllelLinkText = null;

            // Drops only the in-memory history cache. Files under GetRecordDicName stay on disk,
            // and GetRecordMsgs reads them again on demand.
            ClearRecordMsgs();
            base.OnResetData(backEvent);
        }

        #region 消息列表长度
        /// <summary>
        /// 消息列表长度
        /// </summary>
        public int MSGLIST_LENGTH
        {
            get
            {
               // Reads config row ChatRecordNum and floors it at 20, so 15 gives 20 and 50 gives
               // 50. It is read on every access, and AddMsg and AppendRecordMsgs both use it as
               // the cap per list and per file.
               int chatNum= UnifiedConfig.SpecialPara.GetIntData("ChatRecordNum");
               return Mathf.Max(chatNum, 20);
            }
        }
        #endregion


        #region 语音内容长度限制
        /// <summary>
        /// 语音内容长度限制
        /// </summary>
        public int YunYin_MinSize
        {
            get
            {
                // Read from config on each access with no cache and no default; the size and
                // length limits below follow the same pattern.
                return UnifiedConfig.SpecialPara.GetIntData("YunYin_MinSize");
            }
        }
        #endregion

        #region 语音内容长度限制
        /// <summary>
        /// 语音内容长度限制
        /// </summary>
        public int YunYin_MaxSize
        {
            get
            {
                return UnifiedConfig.SpecialPara.GetIntData("YunYin_MaxSize");
            }
        }
        #endregion

        #region 语音长度限制
        /// <summary>
        /// 语音长度限制
        /// </summary>
        public int YunYin_MinLen
        {
            get
            {
                return UnifiedConfig.SpecialPara.GetIntData("YunYin_MinLen");
            }
        }
        #endregion


        #region 语音长度限制
        /// <summary>
        /// 语音长度限制
        /// </summary>
        public int YunYin_MaxLen
        {
            get
            {
                return UnifiedConfig.SpecialPara.GetIntData("YunYin_MaxLen");
            }
        }
        #endregion


        #region 语音长度限制
        /// <summary>
        /// 语音长度限制
        /// </summary>
        public float VOICE_LENGTH
        {
            get
            {
                // Fixed at 25 seconds, unlike the config-driven limits above.
                return 25.0f;
            }
        }
        #endregion



        #region 聊天内容长度上限
        public int GetMaxSendWordsNum()
        {
            // Read from config on every call, so a changed config row takes effect at once.
            return UnifiedConfig.SpecialPara.GetIntData("ChatTextNumLimit");
        }
        #endregion

        #region 一个表情时替换字符个数
        public static int GetChatEmojiTextNum()
        {
            // Lazy load where 0 means not yet read. Max turns a config value of 0 or less into 1,
            // so the cache is never left at 0 and the config is read only once, since nothing
            // resets this static field.
            if (ChatEmojiTextNum == 0)
            {
                ChatEmojiTextNum = UnifiedConfig.SpecialPara.GetIntData("ChatEmojiTextNum");
                ChatEmojiTextNum = System.Math.Max(1, ChatEmojiTextNum);
            }
            return ChatEmojiTextNum;
        }
        #endregion

        #region 获取语音文件名
        public string GetRecordFileName(long targetRoleID, long myRoleID)
        {
            // Builds the history file name for a pair of roles, other party first: target 1001 and
            // own ID 2002 give persistentDataPath + "/chats/1001_2002". The channel type is not
            // part of the name, so one file serves a target across all types.
            return GetRecordDicName() + targetRoleID + "_" + myRoleID;
        }
        #endregion

        #region 获取语音目录名
        public string GetRecordDicName()
        {
            // Folder for history files. AppendRecordMsgs creates it when missing, and the trailing
            // slash lets GetRecordFileName append the file name directly.
            return Application.persistentDataPath + "/chats/";
        }
        #endregion

        #region 清空聊天缓存
        public void ClearRecordMsgs()
        {
            m_RecordMsgs.Clear();
        }
        #endregion

        #region 删除聊天记录
        public void DeleteRecordMsgs(int type,long targetRoleID)
        {
            //清楚记录
            if (m_RecordMsgs.ContainsKey(type) && m_RecordMsgs[type].ContainsKey(targetRoleID))
            {
                m_RecordMsgs[type].Remove(targetRoleID);
            }
            //删除文件
            string path = GetRecordFileName(targetRoleID, Global.Data.roleData.RoleID);
            // The delete is guarded by File.Exists and a catch, so an absent file is skipped and a
            // failing delete only logs an error instead of throwing to the caller.
            if (File.Exists(path))
            {
                try
                {
                    File.Delete(path);
                }
                catch (Exception e)
                {
                    Debug.LogError("删除聊天文件失败" + e.Message, true);
                }
            }
        }
        #endregion

        #region 获取
        public List<ChatMsgData> GetRecordMsgs(int type, long targetRoleID)
        {

            // A cache hit returns the cached list object itself, so AppendAndLoadRecordMsgs adding
            // to it also changes what later callers get.
            if (m_RecordMsgs.ContainsKey(type) && m_RecordMsgs[type].ContainsKey(targetRoleID))
            {
                return m_RecordMsgs[type][targetRoleID];
            }
            else
            {
                string path = GetRecordFileName(targetRoleID, Global.Data.roleData.RoleID);
                // On a miss, this loads the file when one exists. Either way the result is cached
                // under [type][targetRoleID], so the disk is read at most once per pair until
                // ClearRecordMsgs or DeleteRecordMsgs removes the entry.
                if (File.Exists(path))
                {
                    if (!m_RecordMsgs.ContainsKey(type))
                    {
                        m_RecordMsgs.Add(type, new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<ChatMsgData>>());
                    }
                    // The outer check already found no entry for targetRoleID under this type, so
                    // neither this assignment nor the Add in the other branch can hit an existing
                    // key.
                    m_RecordMsgs[type][targetRoleID] = ParseRecordMsgs(path);
                }
                else
                {
                    if (!m_RecordMsgs.ContainsKey(type))
                    {
                        m_RecordMsgs.Add(type, new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<ChatMsgData>>());
                    }
                    m_RecordMsgs[type].Add(targetRoleID, new List<ChatMsgData>());
                }
                return m_RecordMsgs[type][targetRoleID];
            }
        }
        #endregion

        #region 获取聊天内容
        public List<ChatMsgData> ParseRecordMsgs(string filePath)
        {
            // A missing file gives an empty list rather than an exception.
            if (!File.Exists(filePath))
            {
                return new List<ChatMsgData>();
            }
            List<ChatMsgData> recordMsgs = new List<ChatMsgData>();
            // FileMode.Open needs an existing file, which the check above ensures.
            using (FileStream aFile = new FileStream(filePath, FileMode.Open))
            {
                StreamReader streamReader = new StreamReader(aFile);
                while (!streamReader.EndOfStream)
                {
                    try
                    {
                        // Each line holds one message: the serialized ChatMsgData bytes written by
                        // AppendRecordMsgs, encoded as Base64.
                        string line = streamReader.ReadLine();
                        byte[] bytesData = Convert.FromBase64String(line);
                        ChatMsgData msgData = DataHelper.BytesToObject<ChatMsgData>(bytesData, 0, bytesData.Length);

                        recordMsgs.Add(msgData);
                    }catch(Exception e)
                    {
                        // A line that fails Base64 decoding or deserialization is logged and
                        // skipped, so one bad line does not lose the rest of the file.
                        Debug.LogError("解析聊天内容失败"+e, true);
                    }
                    
                }
                aFile.Close();

                aFile.Dispose();
            }
            return recordMsgs;
        }
        #endregion

        #region 加入并且获取排序后的聊天记录
        /// <summary>
        /// Merges new messages into a target's history, sorts it newest first, rewrites the file
        /// and returns the merged list. For example, a cache of [t=300, t=100] plus incoming
        /// [t=200] becomes [300, 200, 100]. The returned list is the cached one and keeps every
        /// message even when the file is cut to MSGLIST_LENGTH.
        /// </summary>
        public List<ChatMsgData> AppendAndLoadRecordMsgs(int type, long targetRoleID, List<ChatMsgData> msgs)
        {
            Debug.LogError("AppendAndLoadRecordMsgs" + msgs.Count);
            List<ChatMsgData> recordMsgs=new List<ChatMsgData>();
            try
            {
                // This is the cached list, so AddRange and Sort below change the cache in place.
                recordMsgs = GetRecordMsgs(type, targetRoleID);
                recordMsgs.AddRange(msgs);
                recordMsgs.Sort(delegate (ChatMsgData a, ChatMsgData b)
                {
                    // The comparison is b against a, which gives descending send time, newest
                    // first.
                    return b.ChatSendTime.CompareTo(a.ChatSendTime);
                });
                AppendRecordMsgs(targetRoleID, recordMsgs);
            }
            catch(Exception e)
            {
                // On failure the caller still gets recordMsgs: either the empty new list, if
                // GetRecordMsgs threw, or the cached list in whatever state it had reached.
                Debug.LogError("AppendAndLoadRecordMsgs error"+ e, true);
            }
            return recordMsgs;
        }
        #endregion

        #region 添加聊天记录
        /// <summary>
        /// Rewrites the whole history file for targetRoleID from msgs, keeping at most the first
        /// MSGLIST_LENGTH entries. A null list writes nothing and leaves the file as it was.
        /// </summary>
        public void AppendRecordMsgs(long targetRoleID, List<ChatMsgData> msgs)
        {
            //老版本的不会处理
            if (msgs == null)
                return;
            string filePath = GetRecordFileName(targetRoleID, Global.Data.RoleID);

            string dicPath = GetRecordDicName();
            // Creates the chats folder on first use, because File.Create cannot create a file in a
            // missing folder.
            if (!Directory.Exists(dicPath))
            {
                Directory.CreateDirectory(dicPath);
            }

            // FileMode.Truncate below needs an existing file, so an empty one is created first.
            if (!File.Exists(filePath))
            {
                FileStream fs = File.Create(filePath);
                fs.Close();
                fs.Dispose();
            }

            // Truncate empties the file before writing, so afterwards the file holds exactly the
            // written entries and never grows by appending.
            using (FileStream aFile = File.Open(filePath, FileMode.Truncate, FileAccess.Write))
            {
                StreamWriter streamWriter = new StreamWriter(aFile);
                for (int i = 0; i < msgs.Count; i++)
                {
                    // AppendAndLoadRecordMsgs passes a list sorted newest first, so this cap keeps
                    // the newest entries. With a cap of 20 and 25 messages, entries 20 to 24 are
                    // not written.
                    if (i >= MSGLIST_LENGTH) break;
                    // The same format ParseRecordMsgs reads: ChatMsgData bytes, Base64 encoded,
                    // one per line.
                    byte[] bytesData = DataHelper.ObjectToBytes<ChatMsgData>(msgs[i]);
                    string base64Str = Convert.ToBase64String(bytesData);
                    streamWriter.WriteLine(base64Str);
                }
                streamWriter.Close();
                streamWriter.Dispose();

            }
        }
        #endregion



        #region 添加聊天内容
        /// <summary>
        /// 添加聊天内容
        /// </summary>
        /// <returns></returns>
        public void AddMsg(ChatMsg msg, bool Preview = true)
        {
            
            // Entry point for every displayed message, and a channel with no list is ignored.
            // Barrage-only messages just raise the preview event. All others get read flags from
            // the channel settings, join their channel list with trimming, and then either raise
            // friend or group red dots and events, or are copied into the combined World2 list and
            // pushed to an open chat panel.
            if (!m_lChatMsgList.ContainsKey((int)msg.eChatType))return;
            // Barrage-only messages are not stored in any list, so GetList never returns them.
            if (msg.IsOnlyDanMu)
            {
                if (Preview)
                {
                    UIEventCenter.Instance.Execute(EventType.ChatNewMessage, msg, true);
                }

            }
            else
            {
                //等级限制
                if (ChatRecordHotfixGameInterface.GetIsEnableSaveChatLog())
                {
                    // Only private and group messages go to the save hook, and only when saving is
                    // enabled.
                    if (msg.eChatType == ENUM_ChatChannel.PrivateChat || msg.eChatType == ENUM_ChatChannel.GroupChat)
                    {
                        UIEventCenter.Instance.Execute((int)UIEventIDHotfix.SAVE_WORD, msg);
                    }
                }



                // Roles below the LevelShow level still store the message, but with Preview off,
                // which keeps it out of GetLastThreeMessage.
                int showLevel = UnifiedConfig.SpecialPara.GetIntData("LevelShow");
                if (Global.Data.roleData.Level < showLevel)
                {
                    msg.Preview = false;
                }

                //未读提示逻辑
                if (!msg.IsRead)
                {
                    // IsRead is decided only for a message arriving unread. It stays unread when
                    // the channel's MessageNotify bit is set and is marked read otherwise, so
                    // channels without notification add nothing to GetNotReadCount.
                    if (GetboolSetting(msg.eChatType, ChatConfigOperate.MessageNotify))
                    {
                        msg.IsRead = false;
                    }
                    else
                    {
                        msg.IsRead = true;
                    }
                }

                if (!msg.IsATRead)
                {
                    // A message stays an unread mention only when TargetMessageNotify is on for
                    // its channel and ChatAtName finds the player's name in it; every other case
                    // marks it read.
                    if (GetboolSetting(msg.eChatType, ChatConfigOperate.TargetMessageNotify))
                    {
                        if (ChatAtName(msg.Content))
                        {
                            msg.IsATRead = false;
                        }
                        else
                        {
                            msg.IsATRead = true;
                        }
                    }
                    else
                    {
                        msg.IsATRead = true;
                    }
                }


                m_lChatMsgList[(int)msg.eChatType].Add(msg);

                // Unread mentions are also kept in AtMsgList, which GetLastAtMsg walks from the
                // end.
                if (!msg.IsATRead)
                {
                    AtMsgList.Add(msg);
                }

                // Once the list exceeds MSGLIST_LENGTH, the oldest entry is dropped, so a list
                // holds at most that many messages. That entry is marked read first because
                // AtMsgList keeps its own reference, and GetLastAtMsg will then discard it.
                if (m_lChatMsgList[(int)msg.eChatType].Count > MSGLIST_LENGTH)
                {
                    m_lChatMsgList[(int)msg.eChatType][0].IsATRead = true;
                    m_lChatMsgList[(int)msg.eChatType].RemoveAt(0);
                    UIEventCenter.Instance.Execute((int)UIEventIDHotfix.ChatMessageRefresh);
                }

                //好友消息
                if (msg.eChatType == ENUM_ChatChannel.PrivateChat || msg.eChatType == ENUM_ChatChannel.GroupChat)
                {
                    // In private chat the other party is whichever side is not the player. When
                    // neither side is the player, privateRoleID stays 0 and no red dot is set.
                    if (msg.eChatType == ENUM_ChatChannel.PrivateChat)
                    {
                        long myRoleID = Global.Data.roleData.RoleID;
                        long privateRoleID = 0;
                        if (msg.FromRoleId == myRoleID)
                        {
                            privateRoleID = msg.ToRoleID;
                        }
                        else if (msg.ToRoleID == myRoleID)
                        {
                            privateRoleID = msg.FromRoleId;
                        }
                        if (privateRoleID > 0)
                        {
                            //界面红点
                            FriendData privateFriendData = FriendHotfixGameInterface.GetFriendDataByRoleId(privateRoleID);
                            if (privateFriendData != null)
                            {
                                // The friend type picks which private-list red dot lights up. The
                                // role ID sits in the item's Data only while SetRedDotActive runs
                                // and is cleared right after.
                                if (privateFriendData.IsFriendType(FriendType.FRT_FRIEND))
                                {
                                    var redId = RedDotId.FriendPrivateListFriend;
                                    RedDotItem redDotItem = RedDotModule.Instance.GetRedItem(redId);
                                    redDotItem.Data = privateRoleID;
                                    RedDotModule.Instance.SetRedDotActive(redId, true);
                                    redDotItem.Data = null;
                                }
                                else if (privateFriendData.IsFriendType(FriendType.FRT_STRANGER))
                                {
                                    // A stranger's red dot lights only when the private-chat
                                    // feature is open.
                                    if (SystemOpen.IsGongNengOpend(SystemOpenID.FriendPrivateChat, false))
                                    {
                                        var redId = RedDotId.FriendPrivateListStranger;
                                        RedDotItem redDotItem = RedDotModule.Instance.GetRedItem(redId);
                                        redDotItem.Data = privateRoleID;
                                        RedDotModule.Instance.SetRedDotActive(redId, true);
                                        redDotItem.Data = null;
                                    }
                                }
                                else if (privateFriendData.IsFriendType(FriendType.FRT_ZQSTRANGER))
                                {
                                    var redId = RedDotId.FriendPrivateListZhanQuStranger;
                                    RedDotItem redDotItem = RedDotModule.Instance.GetRedItem(redId);
                                    redDotItem.Data = privateRoleID;
                                    RedDotModule.Instance.SetRedDotActive(redId, true);
                                    redDotItem.Data = null;
                                }
                                else if (privateFriendData.IsFriendType(FriendType.FRT_BLACKLIST))
                                {
                                    var redId = RedDotId.FriendPrivateListBlackList;
                                    RedDotItem redDotItem = RedDotModule.Instance.GetRedItem(redId);
                                    redDotItem.Data = privateRoleID;
                                    RedDotModule.Instance.SetRedDotActive(redId, true);
                                    redDotItem.Data = null;
                                }
                            }
                        }
                        // The private-message event fires whether or not a red dot was set.
                        UIEventCenter.Instance.Execute((int)UIEventIDHotfix.ChatPrivateNewMessage, msg);
                    }
                    else if (msg.eChatType == ENUM_ChatChannel.GroupChat)
                    {
                        //界面红点
                        var redId = RedDotId.FriendGroupTab;
                        RedDotItem redDotItem = RedDotModule.Instance.GetRedItem(redId);
                        // The group red dot carries the group ID in its Data when it is activated.
                        redDotItem.Data = msg.ToGroupID;
                        RedDotModule.Instance.SetRedDotActive(redId, true);


                        UIEventCenter.Instance.Execute((int)UIEventIDHotfix.ChatGroupNewMessage, msg);
                    }
                }
                else
                {
                    //添加到综合列表
                    this.m_lChatMsgList[(int)ENUM_ChatChannel.World2].Add(msg);
                    // World2 is the combined list for every channel except private and group chat,
                    // trimmed to the same cap, and it feeds GetLastThreeMessage.
                    if (m_lChatMsgList[(int)ENUM_ChatChannel.World2].Count > MSGLIST_LENGTH)
                    {
                        m_lChatMsgList[(int)ENUM_ChatChannel.World2].RemoveAt(0);
                    }

                    //通知界面
                    ChatPanelView uiView = UIViewManager.Instance.FindWindow(UIViewID.ChatPanal) as ChatPanelView;
                    // Tries the main chat panel first and the dialog variant only when the panel
                    // is not open, so at most one view is told about the message.
                    if (uiView != null)
                    {
                        uiView.GetNewMsg(msg.eChatType);
                    }
                    else
                    {
                        uiView = UIViewManager.Instance.FindWindow(UIViewID.ChatPanalDialog) as ChatPanelView;
                        if (uiView != null)
                        {
                            uiView.GetNewMsg(msg.eChatType);
                        }
                    }
                    // The preview event depends on the caller's Preview argument, not on
                    // msg.Preview.
                    if (Preview)
                    {
                        UIEventCenter.Instance.Execute(EventType.ChatNewMessage, msg);
                    }
                }

            }
        }
        #endregion

        #region 获取聊天列表最后一条消息
        /// <summary>
        /// 获取聊天列表最后一条消息
        /// </summary>
        /// <returns></returns>
        public ChatMsg GetNewMsg(ENUM_ChatChannel _type)
        {
            // Returns null for an unknown channel or an empty list; otherwise it returns the
            // message added most recently.
            if (!m_lChatMsgList.ContainsKey((int)_type)) return null;

            //检查列表索引是否小于0
            if (m_lChatMsgList[(int)_type].Count <= 0)
            {
                return null;
            }

            return m_lChatMsgList[(int)_type][GetMsgCount(_type) - 1];
        }
        #endregion

        #region 获取聊天列表的消息个数
        /// <summary>
        /// 获取聊天列表的消息个数
        /// </summary>
        /// <returns></returns>
        public int GetMsgCount(ENUM_ChatChannel _type)
        {
            // An unknown channel gives -1, not 0. GetNewMsg never meets that case because it
            // checks the key first.
            if (m_lChatMsgList.ContainsKey((int)_type))
            {
                return m_lChatMsgList[(int)_type].Count;
            }
            return -1;
        }
        #endregion

        #region 获取某频道的消息列表
        public List<ChatMsg> GetList(ENUM_ChatChannel _type)
        {
            // Returns the live list, not a copy, so anything the caller changes changes the
            // module's state.
            if (m_lChatMsgList.ContainsKey((int)_type))
            {
                return m_lChatMsgList[(int)_type];
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Replaces a channel's contents in place, keeping the same list object so earlier
        /// references from GetList stay valid. A null or empty setListMsg just empties the list,
        /// and nothing here trims it to MSGLIST_LENGTH.
        /// </summary>
        public void SetList(ENUM_ChatChannel _type, List<ChatMsg> setListMsg)
        {
            if (m_lChatMsgList.ContainsKey((int)_type))
            {
                var curList = m_lChatMsgList[(int)_type];
                curList.Clear();
                if (setListMsg != null && setListMsg.Count > 0)
                {
                    curList.AddRange(setListMsg);
                }
            }
        }

        /// <summary>
        /// Replaces only one private conversation. It removes messages between the player and
        /// friendRoleId in either direction, walking backwards so RemoveAt skips nothing, then
        /// appends setListMsg at the end without sorting.
        /// </summary>
        public void SetFriendList(ENUM_ChatChannel _type, long friendRoleId, List<ChatMsg> setListMsg)
        {
            if (m_lChatMsgList.ContainsKey((int)_type))
            {
                var curList = m_lChatMsgList[(int)_type];
                if (curList != null && curList.Count > 0)
                {
                    var myRoleID = Global.Data.roleData.RoleID;
                    var friendRoleID = friendRoleId;
                    for (int i = curList.Count - 1; i >= 0; i--)
                    {
                        if ((curList[i].FromRoleId == myRoleID && curList[i].ToRoleID == friendRoleID) || (curList[i].FromRoleId == friendRoleID && curList[i].ToRoleID == myRoleID))
                        {
                            curList.RemoveAt(i);
                        }
                    }
                }
                if (setListMsg != null && setListMsg.Count > 0)
                {
                    curList.AddRange(setListMsg);
                }
            }
        }

        /// <summary>
        /// Works like SetFriendList but matches on ToGroupID, so every message addressed to groupId
        /// is replaced.
        /// </summary>
        public void SetFriendGroupList(ENUM_ChatChannel _type, long groupId, List<ChatMsg> setListMsg)
        {
            if (m_lChatMsgList.ContainsKey((int)_type))
            {
                var curList = m_lChatMsgList[(int)_type];
                if (curList != null && curList.Count > 0)
                {
                    var myRoleID = Global.Data.roleData.RoleID;
                    var friendRoleID = groupId;
                    for (int i = curList.Count - 1; i >= 0; i--)
                    {
                        if (curList[i].ToGroupID == friendRoleID)
                        {
                            curList.RemoveAt(i);
                        }
                    }
                }
                if (setListMsg != null && setListMsg.Count > 0)
                {
                    curList.AddRange(setListMsg);
                }
            }
        }
        #region 清空频道消息
        /// <summary>
        /// 清空频道消息
        /// </summary>
        /// <param name="_type"></param>
        public void ClearNewMsg(ENUM_ChatChannel _type)
        {
            if (m_lChatMsgList.ContainsKey((int)_type))
            {
                m_lChatMsgList[(int)_type].Clear();
            }
        }
        #endregion

        #region 好友聊天红点
        /// <summary>
        /// Returns true when the conversation with roleId has a message newer than the millisecond
        /// time FriendHotfixGameInterface reports for it. DateTime ticks are 100 ns, so Ticks /
        /// 10000 gives milliseconds: a ChatSendTime of 5000, stored by CreateChatMsg as 50,000,000
        /// ticks, comes back as 5000.
        /// </summary>
        public bool GetIsFriendChatMsg(long roleId)
        {
            long myRoleID = Global.Data.roleData.RoleID;
            long friendChatRoleRedMill = FriendHotfixGameInterface.GetPrivateChatRoleRedMill(roleId);
            List<ChatMsg> messageList;
            if (m_lChatMsgList.TryGetValue((int)ENUM_ChatChannel.PrivateChat, out messageList) && messageList != null)
            {
                for (int i = messageList.Count - 1; i >= 0; i--)
                {
                    var msg = messageList[i];
                    if ((msg.FromRoleId == myRoleID && msg.ToRoleID == roleId) || (msg.FromRoleId == roleId && msg.ToRoleID == myRoleID))
                    {
                        long curTicks = messageList[i].dateTime.Ticks / 10000;
                        // The comparison is strictly greater, so a message at exactly the stored
                        // time does not count.
                        if (curTicks > friendChatRoleRedMill) 
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when any listed friend other than selectRoleId has such a message. The selected
        /// role is skipped, and a null or empty list gives false.
        /// </summary>
        public bool GetIsFriendChatMsg(long selectRoleId, List<FriendData> listTypeFriendData)
        {
            if (listTypeFriendData == null || listTypeFriendData.Count <= 0) return false;
            for (int i = 0; i < listTypeFriendData.Count; i++)
            {
                long roleId = listTypeFriendData[i].RoleID;
                if (roleId == selectRoleId) continue;
                if (GetIsFriendChatMsg(roleId)) return true;
            }
            return false;
        }
        #endregion


        #region 群聊天红点
        /// <summary>
        /// Group form of the check above, matching on ToGroupID; messages are tested newest first
        /// and the first hit returns true.
        /// </summary>
        public bool GetIsGroupChatMsg(long groupId)
        {
            var friendChatRoleRedMill = FriendHotfixGameInterface.GetGroupChatRoleRedMill(groupId);
            List<ChatMsg> messageList;
            if (m_lChatMsgList.TryGetValue((int)ENUM_ChatChannel.GroupChat, out messageList) && messageList != null)
            {
                for (int i = (messageList.Count - 1); i >= 0; i--)
                {
                    if (messageList[i].ToGroupID != groupId) continue;
                    var curTicks = messageList[i].dateTime.Ticks / 10000;
                    if (curTicks > friendChatRoleRedMill) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the conversation with roleId. With the default -1 every message goes; otherwise
        /// messages newer than deleteTimeMill are kept. For example, with 5000 a message at 6000
        /// stays and one at 5000 is removed.
        /// </summary>
        public void DeleteFriendChatMsgList(long roleId,long deleteTimeMill=-1)
        {
            long myRoleID = Global.Data.roleData.RoleID;
            List<ChatMsg> messageList;
            if (m_lChatMsgList.TryGetValue((int)ENUM_ChatChannel.PrivateChat, out messageList) && messageList != null)
            {
                for (int i = messageList.Count - 1; i >= 0; i--)
                {
                    var msg = messageList[i];
                    if ((msg.FromRoleId == myRoleID && msg.ToRoleID == roleId) || (msg.FromRoleId == roleId && msg.ToRoleID == myRoleID))
                    {
                        var curTicks = messageList[i].dateTime.Ticks / 10000;
                        if (deleteTimeMill!=-1 && deleteTimeMill < curTicks)
                        {
                            continue;
                        }
                        messageList.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Group counterpart of DeleteFriendChatMsgList, using the same time rule.
        /// </summary>
        public void DeleteGroupChatMsgList(long groupId, long deleteTimeMill = -1)
        {
            List<ChatMsg> messageList;
            if (m_lChatMsgList.TryGetValue((int)ENUM_ChatChannel.GroupChat, out messageList) && messageList != null)
            {
                for (int i = (messageList.Count - 1); i >= 0; i--)
                {
                    if (messageList[i].ToGroupID != groupId) continue;
                    var curTicks = messageList[i].dateTime.Ticks / 10000;
                    if (deleteTimeMill != -1 && deleteTimeMill < curTicks)
                    {
                        continue;
                    }
                    messageList.RemoveAt(i);
                }
            }
        }
        #endregion

        #region 聊天频道
        /// <summary>
        /// Channel label from ChatChannelVO, in brackets unless AddKuan is false: a Name of X gives
        /// "[X]" or "X", and a channel with no config row gives an empty string.
        /// </summary>
        public string GetChatChannelNameText(ENUM_ChatChannel _ENUM_ChatChannel,bool AddKuan=true)
        {
            string nameText = "";
            ChatChannelVO vo = ConfigVO<ChatChannelVO>.Instance.GetData((int)_ENUM_ChatChannel);
            if (vo != null)
            {
                if (AddKuan)
                {
                    nameText = "[" + vo.Name + "]";
                }
                else
                {
                    nameText =  vo.Name;
                }
            }
            return nameText;
        }

        /// <summary>
        /// Color string from the channel's config row; empty when the channel has no row.
        /// </summary>
        public string GetChatChannelNameTextColor(ENUM_ChatChannel _ENUM_ChatChannel)
        {
            string renmColor = "";
            ChatChannelVO vo = ConfigVO<ChatChannelVO>.Instance.GetData((int)_ENUM_ChatChannel);
            if (vo != null)
            {
                renmColor = vo.Color;
            }
            return renmColor;
        }

        /// <summary>
        /// Label from SpecialPara by channel. Several channels share the ChatIconXitong entry, and
        /// any channel not listed returns an empty string.
        /// </summary>
        public string GetChatChannelName(ENUM_ChatChannel _ENUM_ChatChannel)
        {
            string nameText = "";
            switch (_ENUM_ChatChannel)
            {
                case ENUM_ChatChannel.World:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatLableShijie); break;
                case ENUM_ChatChannel.Team:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatLableDuiwu); break;
                case ENUM_ChatChannel.System:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatLableXitong); break;
                case ENUM_ChatChannel.Map:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatLableChangjing); break;
                case ENUM_ChatChannel.Faction:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatIconXitong); break;
                case ENUM_ChatChannel.GeneralChannel:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatIconXitong); break;
                case ENUM_ChatChannel.MaiKing:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatIconXitong); break;
                case ENUM_ChatChannel.QiangMai:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatIconXitong); break;
                case ENUM_ChatChannel.CallUp:
                    nameText = UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.ChatIconZhengzhao); break;
            }
            return nameText;
        }

        /// <summary>
        /// Sprite name from the channel's config row; empty when there is no row.
        /// </summary>
        public string GetChatChannelImage(ENUM_ChatChannel _ENUM_ChatChannel)
        {
            string spriteName = "";
            ChatChannelVO vo = ConfigVO<ChatChannelVO>.Instance.GetData((int)_ENUM_ChatChannel);
            if (vo != null)
            {
                spriteName = vo.ChannelImage;
            }
            return spriteName;
        }
        #endregion


        #region 检查是否能发大喇叭
        /// <summary>
        /// Runs SuccessAction at once when the player holds at least one of the relevant item.
        /// Otherwise it shows a confirm box quoting the configured cost. Confirming runs
        /// SuccessAction only when the matching money type covers that cost, and shows costText
        /// otherwise; the box closes in both cases. Nothing is spent in this method.
        /// </summary>
        public void GetGoodsEnoughTips(System.Action SuccessAction,bool ZhanQuLaBa)
        {
            int cast = UnifiedConfig.SpecialPara.GetIntData(ZhanQuLaBa ?SpecialParamsID.WarZoneHornDiamond : SpecialParamsID.HornDiamond);
            if (GoodsManager.GetTotalGoodsCountByID(ZhanQuLaBa? ZhanQuLaBaGood : LaBaGood, false) > 0)
            {
                SuccessAction();
                return;
            }
            else
            {
                MoneyTypes moneyType = ZhanQuLaBa ?  MoneyTypes.T_ZHAN_QU_POINT : MoneyTypes.T_BIND_GOLD;
                string text = ZhanQuLaBa ? Global.GetLang("ChatHorn1_ZhanQu") : Global.GetLang("ChatHorn1");
                string costText = ZhanQuLaBa ? Global.GetLang("ChatHorn2_ZhanQu") : Global.GetLang("ChatHorn2");

                MessageBoxView.ShowMessageBox(
                    string.Format(text, cast), Global.GetLang("STR_101243"),
                    delegate (MessageBoxView messageBoxView) { messageBoxView.CloseWindow(); }, Global.GetLang("STR_101244"),
                    delegate (MessageBoxView messageBoxView)
                    {
                        if (Global.GetMoneyByType(moneyType) < cast)
                        {
                            Super.HintMainText(costText);
                        }
                        else
                        {
                            SuccessAction();
                        }
                        messageBoxView.CloseWindow();
                    },
                    true);
            }
        }
        #endregion

        #region 发送聊天信息
        /// <summary>
        /// 发送聊天信息
        /// </summary>
        /// <param name="chatState">聊天内容状态</param>
        /// <param name="toRoleName">聊天对象角色名</param>
        /// <param name="fromRoleName">聊天者角色名</param>
        /// <param name="text">聊天内容</param>
        public void SpriteSendChat(int index, string fromRoleName,string toRoleName, string text,ChatType chatType=ChatType.TextOrSymbol,ChatMsgState chatState = ChatMsgState.Normal,string strFileID="",float fLength =0,long toRoleID=0,long toGroupID=0)
        {
            // Nothing is sent outside active play.
            if (!Global.Data.PlayGame) 
                return;
            // Turns every ASCII colon into a full-width colon before the text is packed.
            text= Global.StringReplaceAll(text,":","：");
            #region 构建信息
            ChatMsgData msg = new ChatMsgData();
            msg.ChatIndex = index;
            msg.FromRoleName = fromRoleName;
            msg.ToRoleName = toRoleName;
            msg.Content = text;
            msg.ChatType = (int)chatType;
            msg.State = (int)chatState;
            // Sender details come from the current role data, not from the arguments.
            msg.vipLevel = Global.Data.roleData.VIPLevel;
            msg.Occupation = Global.Data.roleData.OccupationID;    
            msg.RoleSex = Global.Data.roleData.RoleSex;
            msg.FromRoleZoneID = Global.Data.roleData.ZoneID;
            msg.strVoiceFileID = strFileID;
            // Voice length is rounded up to whole seconds, so 3.2 becomes 4.
            msg.nVoiceLength = Mathf.CeilToInt(fLength);
            msg.Level = Global.Data.roleData.Level;
            msg.ToRoleID = toRoleID;
            msg.ToGroupID = toGroupID;
            msg.SourceLanguage = MultiLangModule.CacheLanguage;

            byte[] bytesData = DataHelperEx.ObjectToBytes<ChatMsgData>(msg);

            // CallUp messages go out under CMD_SPR_CHAT; every other channel uses
            // CMD_SPR_CHAT_NEW.
            if (index == (int)ENUM_ChatChannel.CallUp)
            {
                TCPClient client = GameInstance.Game.GameClient;
                client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_CHAT));
            }
            else
            {
                TCPClient client = GameInstance.Game.GameClient;
                client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_CHAT_NEW));
            }
            #endregion

            // Guild quiz: while a question is live, a Faction message matching the right answer is
            // also sent as an answer. The chat itself is sent first either way, so a wrong guess
            // still shows in the channel.
            if (index == (int)ENUM_ChatChannel.Faction)
            {
                if (GetIsInAnserTime())
                {
                    // The question must still be before EndTicks by corrected local time.
                    if (CurDaTiInfodata != null && TimeManager.GetCorrectLocalTime() < CurDaTiInfodata.EndTicks)
                    {
                        ZM_QuestionVO question = ConfigVO<ZM_QuestionVO>.Instance.GetData(ChatModule.Instance.CurDaTiInfodata.QuestionID);
                        // Requires exact equality between the question's right answer and
                        // GetLangConfig applied to the typed text.
                        if (question.GetRightAnswer_Language() == MultiLangModule.GetLangConfig(text))
                        {
                            //播放音乐播放特效 
                            UIEventCenter.Instance.Execute(EventType.ChatZMDTChooseRight);
                            Instance.IsRight = true;

                            Instance.RequestCMD_SPR_BANGHUI_DATI_ANSWER(ChatModule.Instance.CurDaTiInfodata.QuestionID, text);
                        }
                    }

                }
            }

            // Keeps the six most recently sent messages; the seventh send drops the oldest.
            RecordChatList.Add(msg);
            if (RecordChatList.Count > 6)
            {
                RecordChatList.RemoveAt(0);
            }
        }
        #endregion

        #region 聊天信息返回
        /// <summary>
        /// Handles one live chat message. It converts the message, stops further history loading,
        /// and stores it through AddMsg. Then, by channel, it appends private messages to the local
        /// history file, shows bubbles for map and copy-team chat, reopens the LaBa window for
        /// trumpet channels, and plays or queues voice.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHAT)]
        public static void CMD_SPR_CHAT(SocketConnectEventArgs e)
        {
            ChatMsgData msgData = DataHelperEx.BytesToObject<ChatMsgData>(e.bytesData, 0, e.bytesData.Length);
            if (msgData == null)
            {
                Debug.LogError("聊天消息解析失败");
                return;
            }

            Debug.LogWarning("聊天消息解析 : " + msgData.Content + ": " + msgData.Level + ": " + msgData.Fashion2Data + ": " + msgData.Fashion2Data.HeadIcon);

            // Returns before anything is stored when the module is not available.
            ChatModule instance = ModuleManager.Instance.GetUILogic<ChatModule>();

            if (instance == null)
            {
                return;
            }

            // Set before storing, so a later CMD_SPR_SEND_CHAT_RECORD packet returns early instead
            // of adding history on top of live messages.
            ChatModule.Instance.IsNeedShowRecord = false;

            ChatMsg msg = CreateChatMsg(msgData);
            if (msg == null)
            {
                return;
            }

            // Opens the barrage preview window before AddMsg runs. The Preview argument passed to
            // AddMsg is read here, before AddMsg may turn msg.Preview off for low-level roles.
            if (msg.Preview)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ChatPreviewPanalDanmu, true);
            }

            instance.AddMsg(msg, msg.Preview);

            // History is kept under the other party: the recipient when the player sent the
            // message, the sender otherwise. AppendAndLoadRecordMsgs reads the file on first use,
            // then merges, sorts and rewrites it.
            if (msg.eChatType == ENUM_ChatChannel.PrivateChat)
            {
                List<ChatMsgData> listTemp = new List<ChatMsgData>();
                listTemp.Add(msgData);
                //将新消息插入进消息记录
                if (msg.FromRoleId == Global.Data.roleData.RoleID)
                    ModuleManager.Instance.GetUILogic<ChatModule>().AppendAndLoadRecordMsgs((int)ENUM_ChatChannel.PrivateChat, msg.ToRoleID, listTemp);
                else
                    ModuleManager.Instance.GetUILogic<ChatModule>().AppendAndLoadRecordMsgs((int)ENUM_ChatChannel.PrivateChat, msg.FromRoleId, listTemp);
            }
            // Bubbles appear for map chat and for team chat from a copy-team member. A speaker
            // whose sprite is not found gets no bubble.
            if (msg.eChatType == ENUM_ChatChannel.Map || (msg.eChatType == ENUM_ChatChannel.Team && TeamHotfixGameInterface.IsPlayerInCopyTeam(msg.FromRoleId)))
            {
                //显示聊天框
                if (msg.FromRoleId == Global.Data.roleData.RoleID)
                {
                    LeaderSprite player = GameInstance.Game.GameScene.Leader;
                    SpriteChatBubbleManager.ShowBubbleChat(player, msg.Content);
                }
                else
                {
                    OtherRoleSprite player = ObjectsManager.FindSprite(msg.FromRoleId) as OtherRoleSprite;
                    if (player != null)
                        SpriteChatBubbleManager.ShowBubbleChat(player, msg.Content);
                }
            }


            // Trumpet messages reopen the LaBa window so it shows the newest one, but only for
            // roles at or above LevelShow.
            int showLevel = UnifiedConfig.SpecialPara.GetIntData("LevelShow");
            if (msg.eChatType == ENUM_ChatChannel.Trumpet || msg.eChatType == ENUM_ChatChannel.ZhanQuTrumpet)
            {
                if(Global.Data.roleData.Level >= showLevel)
                {             
               
                UIViewManager.Instance.CloseWindow(UIViewID.Chat_LaBa);
                UIViewManager.Instance.OpenWindow(UIViewID.Chat_LaBa, true, msg);
                
                }
            }

            if (msg.bIsVoice)
            {
                // Auto-play needs the channel's voice bit, a message from someone else, a channel
                // other than private or group, and a role at or above LevelShow.
                if (ChatModule.Instance.GetboolSetting(msg.eChatType, ChatConfigOperate.Voice) && !msg.bIsSelf && msg.eChatType != ENUM_ChatChannel.PrivateChat && msg.eChatType != ENUM_ChatChannel.GroupChat && Global.Data.roleData.Level >= UnifiedConfig.SpecialPara.GetIntData("LevelShow"))
                {
                    // Waits behind current playback or recording; OnGVoicePlaySuccess dequeues and
                    // plays the next message.
                    if (ChatModule.IsPlayingVoice || ChatModule.IsinRecording)
                    {
                        ChatModule.WaitPlayList.Enqueue(msg);
                    }
                    else
                    {
                        ChatModule.Instance.PlayVoice(msg);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads server history once per session. It is skipped once IsNeedShowRecord is false,
        /// which happens after the first usable history packet or any live message.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SEND_CHAT_RECORD)]
        public static void CMD_SPR_SEND_CHAT_RECORD(SocketConnectEventArgs e)
        {
            if (!ChatModule.Instance.IsNeedShowRecord)
            {
                return;
            }


            SendChatRecordData data = DataHelperEx.BytesToObject<SendChatRecordData>(e.bytesData, 0, e.bytesData.Length);
            if (data == null)
            {
                Debug.LogError("聊天消息解析失败");
                return;
            }

            // A packet with no list logs and returns without clearing IsNeedShowRecord, so a later
            // history packet is still accepted.
            if (data.MsgList == null)
            {
                Debug.LogError("没有历史消息");
                return;
            }
            ChatModule.Instance.IsNeedShowRecord = false;

            // Sorts oldest first, so AddMsg appends in time order and its trimming drops the
            // oldest entries when the history exceeds MSGLIST_LENGTH.
            data.MsgList.Sort((a, b) => a.ChatSendTime.CompareTo(b.ChatSendTime));

            ChatModule instance=ModuleManager.Instance.GetUILogic<ChatModule>();
            if (instance == null)
            {
                return;
            }
            for (int i = 0; i < data.MsgList.Count; i++)
            {
                ChatMsgData msgData = data.MsgList[i];
                ChatMsg msg = CreateChatMsg(msgData);
                if (msg == null)
                {
                    continue;
                }
                // Messages sent at or before the last logout count as read, for both read and
                // mention flags. Newer ones start unread, and AddMsg then applies the channel
                // settings to them.
                if (msgData.ChatSendTime <= data.LastLogOutTime)
                {
                    msg.IsRead = true;
                    msg.IsATRead = true;
                }
                else
                {
                    msg.IsRead = false;
                    msg.IsATRead = false;
                }

                // History entries are neither previewed nor shown as barrage, and IsOld marks them
                // as loaded history.
                msg.Preview = false;
                msg.Danmu = false;
                msg.IsOld = true;
                // The preview event fires only for an unread message that mentions the player.
                instance.AddMsg(msg, instance.ChatAtName(msg.Content) && !msg.IsATRead);
            }
        }


        #region 聊天信息生成
        /// <summary>
        /// Turns a wire ChatMsgData into a ChatMsg. CallUp recruit messages and Faction messages of
        /// ChatType 3 first have their comma-separated text rewritten into display text with links.
        /// Then fields are copied, names cleaned, emoji tags converted and the send time turned
        /// into a DateTime. Returns null for null input or malformed recruit or help text, and the
        /// callers skip those.
        /// </summary>
        public static ChatMsg CreateChatMsg(ChatMsgData msg)
        {
            if (msg == null)
            {
                Debug.LogError("聊天消息解析失败");
                return null;
            }
            long roleID = msg.FromRoleID;
            ENUM_ChatChannel type = (ENUM_ChatChannel)msg.ChatIndex;
            ChatMsgState state = (ChatMsgState)msg.State;
            bool preview = true;
            //判断是不是招募消息
            long nTeamID = msg.TeamId;
            int teamTargetType = 0;//队伍目标类型
            int minLevel = 0;
            int maxLevel = 0;
            int mapCode = 0;
            int showNum = 1;
            int combatForceLimit = 0;
            // There are two recruit formats: the LuckyMsg state reads LuckyText, and any other
            // state reads Content.
            if (type == ENUM_ChatChannel.CallUp)
            {
                string ReplaceText = string.Empty;

                if (msg.State == (int)ChatMsgState.LuckyMsg)
                {
                    if (msg.LuckyText == null)
                    {
                        Debug.Log(string.Format("聊天内容为NULL，类型为:{0}", type));
                        return null;
                    }
                    string[] args = msg.LuckyText.Split(',');
                    Debug.LogError(msg.LuckyText);
                    int typeFor5v5;
                    // LuckyText needs at least four comma fields: team ID, showNum, level text and
                    // text index. For "123,2,40-60,1" the team is 123, showNum is 2, the level
                    // text is "40-60" and the format is entry 1 of 5v5League_HanHua split on '|'.
                    if (args.Length < 4 || !int.TryParse(args[1], out showNum) || !long.TryParse(args[0], out nTeamID) || !int.TryParse(args[3], out typeFor5v5))
                    {
                        Debug.Log(string.Format("聊天内容格式不对，类型为:{0}", type));
                        return null;
                    }
                    string levelRequestForShow = args[2];

                    ReplaceText = string.Empty;
                    string[] Text = Global.GetLang("5v5League_HanHua").Split('|');
                    // An index outside the split text list drops the message rather than throwing.
                    if (typeFor5v5 < 0 || typeFor5v5 >= Text.Length)
                    {
                        Debug.Log(string.Format("聊天内容格式不对，类型为:{0}", type));
                        return null;
                    }

                    string color = "Green";
                    // Link payloads are wrapped in full-width braces and followed by an empty ｛-｝
                    // pair; onLinkClicked reads them back by splitting on '_'.
                    string tooltipstr = "｛" + "Battle5v5Check" + "_" + nTeamID + "_｝" + "｛-｝";

                    string UIBtnstr = "｛" + "Battle5v5Team" + "_" + nTeamID + "_｝" + "｛-｝";
                    ReplaceText = string.Format(Text[typeFor5v5], GetHyperlinkStr(tooltipstr, color, color, levelRequestForShow));
                    msg.Content = ReplaceText + GetHyperlinkStr(UIBtnstr, color, color, Global.GetLang("STR_101852"));
                    preview = true;
                }
                else
                {
                    if (msg.Content == null)
                    {
                        Debug.Log(string.Format("聊天内容为NULL，类型为:{0}", type));
                        return null;
                    }
                    // Content needs at least six fields: target, target type, team ID, min level,
                    // max level and map code, then optional showNum and combat power limit. For
                    // "x,3,1001,40,60,2000,1,5000" the team is 1001, levels run from 40 to 60, the
                    // map is 2000, showNum is 1 and the limit is 5000.
                    string[] Arg = msg.Content.Split(',');

                    if (Arg.Length < 6)
                    {
                        Debug.Log(string.Format("聊天内容格式不对，类型为:{0}",type));
                        return null;
                    }
                    string Target = Arg[0];

                    teamTargetType = Global.SafeConvertToInt32(Arg[1]);
                    // The four numeric fields must parse or the message is dropped. The target
                    // type and the optional fields use SafeConvertToInt32 instead.
                    if (!long.TryParse(Arg[2], out nTeamID)
                        || !int.TryParse(Arg[3], out minLevel)
                        || !int.TryParse(Arg[4], out maxLevel)
                        || !int.TryParse(Arg[5], out mapCode))
                    {
                        Debug.Log(string.Format("聊天内容格式不对，类型为:{0}",type));
                        return null;
                    }
                    if (Arg.Length > 6)
                    {
                        showNum = Global.SafeConvertToInt32(Arg[6]);
                    }
                    if (Arg.Length > 7)
                    {
                        combatForceLimit = Global.SafeConvertToInt32(Arg[7]);
                    }

                    
                    ReplaceText = string.Empty;
                    
                    // Without a target config row the recruit text stays empty and only the join
                    // link is shown.
                    TeamTargetListVO call = TeamTargetListVO.GetDataByType(teamTargetType);//目的信息
                    if (call != null)
                    {
                        string mapShowStr = string.Empty;
                        // Map targets show the map name, Lottery and AutoZhaoDuiCopy targets show
                        // their NameStr, and other targets show the copy name from ShowName.
                        if (teamTargetType == (int)TeamTargetType.Map)
                        {
                            mapShowStr = SettingMapVO.GetMapNameByMapCode(mapCode);
                        }
                        else if (teamTargetType == (int)TeamTargetType.Lottery ||
                                  teamTargetType == (int)TeamTargetType.AutoZhaoDuiCopy)
                        {
                            mapShowStr = TeamTargetListVO.GetDataByType(teamTargetType).NameStr;
                        }
                        else
                        {
                            //获取副本名字
                            mapShowStr = TeamTargetListVO.GetDataByType(teamTargetType).ShowName(null);
                        }

                        ReplaceText = string.Format(call.RecruitHint_Language, mapShowStr, Global.GetShowLevel(minLevel),Global.GetShowLevel(maxLevel));
                    }

                    string color = "Green";
                    // Packs the recruit fields into the link in the order that onLinkClicked's
                    // TeamZhengZhao branch reads them back after splitting on '_'.
                    string tooltipstr = "｛" + "TeamZhengZhao" + "_" + nTeamID+"_"+ teamTargetType +"_"+ minLevel + "_" + maxLevel+ "_" + mapCode +"_" + combatForceLimit +"_｝" + "｛-｝";

                    msg.Content = ReplaceText + GetHyperlinkStr(tooltipstr, color, color, Global.GetLang("STR_101852"));

                    ActivationItemData data = null;
                    if(call != null)
                    {
                        data = ActivityPointAwardModule.Instance.GetActivationItemData(call.ActivityID);
                    }

                    // A recruit whose target type has no config row is filtered by its level range only.
                    if (ChatModule.Instance.GetboolSetting(ENUM_ChatChannel.Faction, ChatConfigOperate.System))
                    {
                        ActivityPointVO vo = call == null ? null : ConfigVO<ActivityPointVO>.Instance.GetData(call.ActivityID);

                        // With the Faction System bit on, a recruit is hidden from preview when
                        // the role is outside its level range, the target's award count is zero,
                        // activity points are at maximum for a filterable target, or the target's
                        // ActivityID is negative.
                        if (Global.Data.roleData.Level < minLevel || Global.Data.roleData.Level > maxLevel || (call != null && Global.GetFuBenResAwardNum(call.GetDataId()) <= 0) || ((data != null && vo != null && call != null && data.GetCurPoint() >= vo.MaxActivityPoint) && call.CanFilter || (call != null && call.ActivityID < 0)))
                        {
                            // Recruits from friends, from members with the player's own guild
                            // name, or from the player keep their preview.
                            if (FriendHotfixGameInterface.IsFriend(msg.FromRoleID)
                                || msg.FactionName == Global.GetBHName()
                                || (Global.Data.roleData.RoleID == msg.FromRoleID))
                            {
                            }
                            else
                            {
                                preview = false;
                            }
                        }
                    }
                }
            }

            //判断是不是招募消息
            if (type == ENUM_ChatChannel.Faction && msg.ChatType == 3)
            {
                // Faction help messages carry eight comma fields: map code, map instance, killed
                // state, boss instance, monster config ID, x, y and killer role ID. Any missing or
                // unparsable field drops the message.
                if (msg.Content == null)
                {
                    Debug.Log(string.Format("战盟频道+援助类型为NULL，类型为:{0}", type));
                    return null;
                }
                string[] Arg = msg.Content.Split(',');

                if (Arg.Length < 8)
                {
                    Debug.Log(string.Format("战盟频道+援助类型内容格式不对，类型为:{0}长度信息{1}", type, Arg.Length));
                    return null;
                }
                int teamMapCode;
                int otherMapInstID;
                int killedState;
                long worldBossInstanceID;
                int monsterConfigID;
                int posX;
                int posY;
                long killerRoleID;
                if (!Int32.TryParse(Arg[0], out teamMapCode)
                    || !Int32.TryParse(Arg[1], out otherMapInstID)
                    || !Int32.TryParse(Arg[2], out killedState)
                    || !Int64.TryParse(Arg[3], out worldBossInstanceID)
                    || !Int32.TryParse(Arg[4], out monsterConfigID)
                    || !Int32.TryParse(Arg[5], out posX)
                    || !Int32.TryParse(Arg[6], out posY)
                    || !Int64.TryParse(Arg[7], out killerRoleID))
                {
                    Debug.Log(string.Format("战盟频道+援助类型内容格式不对，类型为:{0}长度信息{1}", type, Arg.Length));
                    return null;
                }

                //中文
                string mapName = SettingMapVOLogic.GetMapNameByCode(teamMapCode);
                MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterConfigID);
                string sName = string.Empty;
                if (vo != null)
                    sName = vo.SName_Language();
                // Coordinates are divided by 100 and shown with at least two digits, so x 1234 and
                // y 560 give "12,05".
                string _PosName = string.Format("{0:d2}", posX / 100) + "," + string.Format("{0:d2}", posY / 100);
                string PosName = "『" + _PosName + "』";
                string mapShowStr = string.Format(Global.GetLang("STR_111073"), mapName, sName, PosName);


                // Fields are joined with '|' after CallZhanMengHelpMsg_, and the sixth holds the
                // sender's role ID. onLinkClicked reads them back in this order.
                string TooltipStr = "｛" + "CallZhanMengHelpMsg" + "_" + teamMapCode + "|" + posX + "|" + posY + "|" + otherMapInstID + "|" + worldBossInstanceID + "|" + roleID + "|" + monsterConfigID + "|" + "_" + "End" + "｝" + "｛-｝";

                string color = "Green";
                // Killed state 1 inserts the killed text before the link.
                if (killedState == 1)
                {
                    string killedText = (Global.GetLang("STR_111074"));//已被击杀
                    msg.Content = mapShowStr + killedText + GetHyperlinkStr(TooltipStr, color, color, Global.GetLang("STR_111075"));//战场播报
                }
                else
                {
                    msg.Content = mapShowStr + GetHyperlinkStr(TooltipStr, color, color, Global.GetLang("STR_111075"));//战场播报
                }
            }

            // newMsg.ID is the sender; the channel type may still be changed further down.
            ChatMsg newMsg = new ChatMsg(roleID, type);
            newMsg.Preview = preview;
            if (msg.FromRoleName != null)
            {
                // FromRoleName may carry "name|position"; the part after '|' becomes
                // sPositionName.
                string[] name = msg.FromRoleName.Split('|');
                if (name.Length > 1)
                {
                    newMsg.sPositionName = name[1];
                }
                newMsg.sSpeakerName = name[0];
            }

            if (type == ENUM_ChatChannel.Faction && msg.ChatType == 3)
            {
                newMsg.IsCallZhanMengMsg = true;
            }
            else
            {
                newMsg.IsCallZhanMengMsg = false;
            }

            newMsg.FromRoleId = msg.FromRoleID;
            newMsg.ToRoleID = msg.ToRoleID;
            newMsg.ToGroupID = msg.ToGroupID;
            newMsg.msgState = state;
            newMsg.ToRoleName = msg.ToRoleName;
            newMsg.TeamId = nTeamID;
            newMsg.teamTargetType = teamTargetType;
            newMsg.minLevel = minLevel;
            newMsg.maxLevel = maxLevel;
            newMsg.mapCode = mapCode;
            newMsg.Level = msg.Level;
            newMsg.SchoolId = msg.SchoolId;
            newMsg.Knowledge = msg.Knowledge;


            newMsg.FactionName = msg.FactionName;
            newMsg.BHID = msg.BHID;
            newMsg.BHHuoYueLv = msg.BHHuoYueLv;
            newMsg.BHZhiWu = msg.BHZhiWu;
            
            newMsg.MessageShowType = msg.MessageShowType;
            newMsg.Danmu = ChatMessageShowType.HasState(msg.MessageShowType, (int)ChatMessageShowTypes.BarrageOnly);


            if (newMsg.ToRoleName != null)
            {
                // Strips everything up to the first dot, so "S12.Alice" becomes "Alice".
                if (newMsg.ToRoleName.Contains("."))
                {
                    newMsg.ToRoleName = newMsg.ToRoleName.Substring(newMsg.ToRoleName.IndexOf('.') + 1);
                }
            }

            if (newMsg.sSpeakerName != null)
            {
                if (newMsg.sSpeakerName.Contains("."))
                {
                    newMsg.sSpeakerName = newMsg.sSpeakerName.Substring(newMsg.sSpeakerName.IndexOf('.') + 1);
                }
            }

            // 转换表情显示为客户端格式
            newMsg.Content = GetEmojiStr(msg.Content);
            newMsg.SpeakIdentity = 0;


            newMsg.LuckyText = msg.LuckyText;
            newMsg.QQVip = msg.QQVip;
            newMsg.openid = msg.OpenID;
            newMsg.headIconURL = msg.HeadIconURL;


            newMsg.strVoiceFileID = msg.strVoiceFileID;
            // fVoiceLength receives the whole-second length that SpriteSendChat rounded up.
            newMsg.fVoiceLength = msg.nVoiceLength;
            newMsg.Fashion2Data = msg.Fashion2Data;
            newMsg.bIsVoice = ((msg.ChatType == (int)ChatType.Voice));

            newMsg.occupation = msg.Occupation;
            newMsg.roleSex = msg.RoleSex;
            newMsg.combatForce = msg.CombatForce;
            newMsg.vipLevel = msg.vipLevel;
            newMsg.SpeakZoneID = msg.FromRoleZoneID;
            newMsg.ListenZoneID = msg.ToRoleZoneID;

            newMsg.LegionIndex = msg.LegionIndex;
            newMsg.LegionPosition = msg.LegionPosition;
            // ChatSendTime is in milliseconds, and multiplying by 10000 gives DateTime ticks;
            // GetIsFriendChatMsg and the delete methods divide by 10000 to get milliseconds back.
            newMsg.dateTime = new DateTime(msg.ChatSendTime * 10000);

            newMsg.SourceLanguage = msg.SourceLanguage;

            //解析角色ID=自己实际改成自己的名字
            if (newMsg.ID == Global.Data.roleData.RoleID && newMsg.eChatType != 0)
            {
                // The player's own messages show the current role name instead of the name on the
                // wire, except on channel value 0.
                newMsg.sSpeakerName = Global.Data.roleData.RoleName;
            }

            #region 避免没有战盟标记
            if (type == ENUM_ChatChannel.Faction && msg.FromRoleID <= 0)
            {
                // A Faction message with no real sender gets the ZM_DaGuanJia text as its speaker.
                newMsg.sSpeakerName =  Global.GetLang("ZM_DaGuanJia");
            }
            #endregion

            #region 通知红包的效果
            //通知红包的效果
            if (msg.ChatIndex == (int)ENUM_ChatChannel.Faction && msg.FromRoleID == -100)
            {
                // For Faction messages from FromRoleID -100, the text has the form
                // "money,count|money,count#goods,count|goods,count", and each pair becomes an
                // image plus link text. For example, "1,100#5001,2" gives one money entry of type
                // 1 with 100 and goods 5001 x2. The result replaces the content only while quiz
                // data and its question row exist.
                string Content = msg.Content;
                Debug.LogError("______" + Content);
                string awardTipsFormat = Global.GetLang("FirstAwardTips");
                string awardText = "";
                if (!string.IsNullOrEmpty(Content))
                {
                    string[] splits = Content.Split('#');
                    if (splits.Length >= 1 && !string.IsNullOrEmpty(splits[0]))
                    {
                        string[] moneyTypeLists = splits[0].Split('|');
                        for (int i = 0; i < moneyTypeLists.Length; i++)
                        {
                            string[] intMoneyType = moneyTypeLists[i].Split(',');
                            MoneyTypes moneyType = (MoneyTypes)int.Parse(intMoneyType[0]);
                            int moneyNum = int.Parse(intMoneyType[1]);
                            GoodsData itemdata = new GoodsData();
                            itemdata.GoodsID = UIHelper.GetGoodIDByCurrencyType(moneyType);
                            itemdata.GCount = moneyNum;
                            awardText = awardText + GetTextColoeByGoodsIDHTMLWithImage(itemdata, string.Format("imageid{0}", i), itemdata.GCount);
                        }

                    }
                    if (splits.Length >= 2 && !string.IsNullOrEmpty(splits[1]))
                    {
                        string[] itemTypeLists = splits[1].Split('|');
                        for (int i = 0; i < itemTypeLists.Length; i++)
                        {
                            string[] itemTypeIDAndNum = itemTypeLists[i].Split(',');
                            GoodsData itemdata = new GoodsData();
                            itemdata.GoodsID = int.Parse(itemTypeIDAndNum[0]);
                            itemdata.GCount = int.Parse(itemTypeIDAndNum[1]);
                            awardText = awardText + GetTextColoeByGoodsIDHTMLWithImage(itemdata, string.Format("imageid{0}", i), itemdata.GCount);
                        }

                    }
                    if (ChatModule.Instance.CurDaTiInfodata != null)
                    {
                        ZM_QuestionVO question = ConfigVO<ZM_QuestionVO>.Instance.GetData(ChatModule.Instance.CurDaTiInfodata.QuestionID);

                        if (question != null)
                            newMsg.Content = string.Format(awardTipsFormat, msg.FromRoleName, awardText, question.GetRightAnswer_Language());
                    }
                }
            }
            #endregion

            //跨服频道转换
            if (msg.ChatIndex == (int)ENUM_ChatChannel.KuaFuChannel)
            {
                if (showNum == 2)
                {
                    newMsg.eChatType = ENUM_ChatChannel.Faction;
                }
                else if (showNum == 3)
                {
                    newMsg.eChatType = ENUM_ChatChannel.Map;
                }
                else if (showNum == 4)
                {
                    newMsg.eChatType = ENUM_ChatChannel.LegionChat;
                }
                else if (showNum == 5)
                {
                    newMsg.eChatType = ENUM_ChatChannel.World;
                }
            }

            // A Faction message with value 4 set in MessageShowType, the value of
            // ChatMessageShowTypes.ShowPrivateList, moves to FactionBox, which GetboolSetting
            // treats as always notifying.
            if(newMsg.eChatType==ENUM_ChatChannel.Faction  &&  ChatMessageShowType.HasState(newMsg.MessageShowType,4))
            {
                newMsg.eChatType = ENUM_ChatChannel.FactionBox;
            }

            return newMsg;
        }
        #endregion

        #region 获取聊天频道红点提示
        /// <summary>
        /// World gives REDPACKET_WORLD; every other channel, Faction included, gives
        /// REDPACKET_BANGHUI.
        /// </summary>
        public static RedPacketTypes GetRedPacketType(ENUM_ChatChannel channel)
        {
            switch (channel)
            {
                case ENUM_ChatChannel.World:
                    return RedPacketTypes.REDPACKET_WORLD;
                case ENUM_ChatChannel.Faction:
                    return RedPacketTypes.REDPACKET_BANGHUI;
            }
            return RedPacketTypes.REDPACKET_BANGHUI;
        }
        #endregion

        #region 判断聊天消息中的[@:@]
        /// <summary>
        /// 判断聊天消息中的[@:@]
        /// </summary>
        /// <returns></returns>
        public bool ChatAtName(string text)
        {
            // Looks for mentions inside each ']'-delimited piece: the text after the first '@' up
            // to the next '@' must contain the player's formatted name. For "[@:Bob@]hi" the
            // pieces are "[@:Bob@" and "hi", and the first yields ":Bob", which matches a role
            // formatted as Bob.
            string[] texts = text.Split(']');
            for (int i = 0; i < texts.Length; i++)
            {
                int at = texts[i].IndexOf('@');
                if (at != -1)
                {
                    texts[i] = texts[i].Split('@')[1];
                    if (texts[i].Contains(Global.FormatRoleName(Global.Data.roleData)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 获取消息时间
        /// <summary>
        /// 获取消息时间
        /// </summary>
        /// <param name="dataTimt"></param>
        /// <returns></returns>
        public string GetTimeString(DateTime dataTimt)
        {
            // Worked trace with today as day 100, a Tuesday. Day 95, a Thursday (weekDay 4), meets
            // 95 <= 96 and shows the date format. Day 98, a Sunday (7), fails 98 <= 93 but meets
            // 98 <= 98 and shows the weekday name. Day 99, a Monday (1), meets 99 <= 99 and shows
            // the date. Day 100 reaches the final branch and shows only HH:mm.
            string timeText = "";
            DateTime nowDateTime = Global.GetCorrectDateTime();
            int nowDayOfYear = nowDateTime.DayOfYear;//今年的第几天
            int dataTimtDay = dataTimt.DayOfYear;
            int nowYear = nowDateTime.Year;
            int dataTimtYear = dataTimt.Year;

            // weekDay comes from the message's own date, Monday 1 through Saturday 6, with Sunday
            // moved from 0 to 7.
            int weekDay = (dataTimt.DayOfWeek == DayOfWeek.Sunday ? (int)DayOfWeek.Sunday + 7 : (int)dataTimt.DayOfWeek); //周几？

            // A message from another calendar year shows the weekday name plus the full date and
            // time, however recent it is.
            if (nowYear == dataTimtYear)
            {
                if (dataTimtDay <= (nowDayOfYear - weekDay))
                {
                    //本周之前
                    timeText = dataTimt.ToString(Global.GetLang("STR_101853")) + " " + dataTimt.ToString("HH:mm");
                }
                else if (dataTimtDay <= (nowDayOfYear - 2))
                {  
                    //本周内
                    timeText = GetWeekString(dataTimt.DayOfWeek) + " " + dataTimt.ToString("HH:mm");
                }
                else
                {
                    if (dataTimtDay == (nowDayOfYear - 1))
                    {
                        //昨天
                        timeText =  Global.GetLang("STR_101854") + dataTimt.ToString("HH:mm");
                    }
                    else
                    {
                        //今天
                        timeText = dataTimt.ToString("HH:mm");
                    }
                }
            }
            else
            {
                //以前
                timeText = GetWeekString(dataTimt.DayOfWeek) + dataTimt.ToString("yyyy-MM-dd HH:mm");
            }

            return timeText;
        }
        #endregion

        #region 获得星期
        /// <summary>
        /// Localized weekday name from the language table.
        /// </summary>
        public string GetWeekString(DayOfWeek nEndWeek)
        {
            string mWeekday = string.Empty;
            switch (nEndWeek)
            {
                case DayOfWeek.Sunday:
                    mWeekday = Global.GetLang("STR_101855"); break;
                case DayOfWeek.Monday:
                    mWeekday = Global.GetLang("STR_101856"); break;
                case DayOfWeek.Tuesday:
                    mWeekday = Global.GetLang("STR_101857"); break;
                case DayOfWeek.Wednesday:
                    mWeekday = Global.GetLang("STR_101858"); break;
                case DayOfWeek.Thursday:
                    mWeekday = Global.GetLang("STR_101859"); break;
                case DayOfWeek.Friday:
                    mWeekday = Global.GetLang("STR_101860"); break;
                case DayOfWeek.Saturday:
                    mWeekday = Global.GetLang("STR_101861"); break;
            }
            return mWeekday;
        }
        #endregion

        #region 获取最后提醒消息

        public ChatMsg GetLastAtMsg()
        {
            // Pops read entries off the end until an unread mention is found, so the list shrinks
            // as mentions are read. It returns null once the list is empty, and removes nothing
            // when the last entry is unread.
            while (AtMsgList.Count != 0)
            {
                if (!AtMsgList[AtMsgList.Count - 1].IsATRead)
                {
                    return AtMsgList[AtMsgList.Count - 1];
                }
                else
                {
                    AtMsgList.RemoveAt(AtMsgList.Count - 1);
                }
                
            }
            return null;
        }
        #endregion

        #region 获取未读数量
        /// <summary>
        /// 获取未读数量
        /// </summary>
        /// <param name="eNUM_ChatChannel"></param>
        /// <returns></returns>
        public int GetNotReadCount(ENUM_ChatChannel eNUM_ChatChannel)
        {
            // Counts unread messages in one channel; a channel with no list gives 0.
            List<ChatMsg> list = GetList(eNUM_ChatChannel);
            if (list == null)
            {
                return 0;
            }
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsRead)
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region AT未读数量
        /// <summary>
        /// Gets the AT not read count.
        /// </summary>
        /// <returns>The AT not read count.</returns>
        /// <param name="eNUM_ChatChannel">E num chat channel.</param>
        public int GetATNotReadCount(ENUM_ChatChannel eNUM_ChatChannel)
        {
            // Same count for unread mentions.
            List<ChatMsg> list = GetList(eNUM_ChatChannel);
            if (list == null)
            {
                return 0;
            }
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsATRead)
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region 获取最后提示信息列表
        /// <summary>
        /// Collects up to NeedCount previewed messages from World2, whose channel has its
        /// MainChannel bit set. It scans newest first but inserts at the front, so the result reads
        /// oldest to newest. With NeedCount 3 and eligible A, B, C, D in that order, it returns [B,
        /// C, D].
        /// </summary>
        public List<ChatMsg> GetLastThreeMessage(int NeedCount=3)
        {
            List<ChatMsg> msgs = m_lChatMsgList[(int)ENUM_ChatChannel.World2];
            List<ChatMsg> showmsgs = new List<ChatMsg>();
            int showCount = 0;

            for (int i = msgs.Count - 1; i >= 0; i--)
            {
                if (!msgs[i].Preview) continue;

                if (GetboolSetting(msgs[i].eChatType,ChatConfigOperate.MainChannel))
                {
                    showmsgs.Insert(0, msgs[i]);
                    showCount++;
                }

                if (showCount >= NeedCount)
                {  
                    return showmsgs;
                }
            }

            return showmsgs;
        }
        #endregion

        #region 设置设定
        /// <summary>
        /// Sets bit Index when n is 1 and clears it when n is 0; any other n returns Num unchanged.
        /// Num 5 (binary 101) with Index 1 and n 1 gives 7, and Num 5 with Index 0 and n 0 gives 4.
        /// </summary>
        public int SetIndex(int Num, int Index, int n)
        {
            if(n==1) {
                Num = Num| (1 << Index);
                }
            else if(n==0){
                Num = Num& ~(1 << Index);
            }
            return Num;
        }

        /// <summary>
        /// Tests the channel's bit in the mask chosen by chatConfigOperate, so channel value 3 with
        /// a mask of 8 returns true. ZhanQuTrumpet shares Trumpet's bit, FactionBox always
        /// notifies, and an operation outside the switch tests a mask of 0 and returns false.
        /// </summary>
        public bool GetboolSetting(ENUM_ChatChannel eNUM_ChatChannel, ChatConfigOperate chatConfigOperate)
        {
            if (eNUM_ChatChannel == ENUM_ChatChannel.ZhanQuTrumpet)
            {
                eNUM_ChatChannel = ENUM_ChatChannel.Trumpet;
            }
            if (eNUM_ChatChannel == ENUM_ChatChannel.FactionBox && chatConfigOperate == ChatConfigOperate.MessageNotify)
            {
                return true;
            }
            int channelMask = 0;
            switch (chatConfigOperate)
            {
                case ChatConfigOperate.Voice:
                    channelMask = CURchatConfigData.voicenotify; break;
                case ChatConfigOperate.Barrage:
                    channelMask = CURchatConfigData.barragenotify; break;
                case ChatConfigOperate.MessageNotify:
                    channelMask = CURchatConfigData.messagenotify; break;
                case ChatConfigOperate.TargetMessageNotify:
                    channelMask = CURchatConfigData.targetmessagenotify; break;
                case ChatConfigOperate.MainChannel:
                    channelMask = CURchatConfigData.mainchannel; break;
                case ChatConfigOperate.System:
                    channelMask = CURchatConfigData.systemnotify; break;
            }
            int n = (int)eNUM_ChatChannel;

            if ((channelMask & (1 << n)) == (1 << n))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Changes one channel bit locally and sends the whole resulting mask for that operation.
        /// The local copy changes at once, without waiting for CMD_USER_CHAT_CONFIG.
        /// </summary>
        public void SetboolSetting(ENUM_ChatChannel eNUM_ChatChannel, ChatConfigOperate chatConfigOperate, bool IsCheck)
        {
            if (eNUM_ChatChannel == ENUM_ChatChannel.ZhanQuTrumpet)
            {
                eNUM_ChatChannel = ENUM_ChatChannel.Trumpet;
            }
            int Index = (int)eNUM_ChatChannel;
            int n = IsCheck ? 1 : 0;
            int channelMask = 0;
            switch (chatConfigOperate)
            {
                case ChatConfigOperate.Voice:
                    
                        CURchatConfigData.voicenotify = SetIndex(CURchatConfigData.voicenotify, Index, n);
                        channelMask = CURchatConfigData.voicenotify; 
                        break;
                case ChatConfigOperate.Barrage:
                    
                        CURchatConfigData.barragenotify = SetIndex(CURchatConfigData.barragenotify, Index, n);
                        channelMask = CURchatConfigData.barragenotify; 
                        break;
                case ChatConfigOperate.MessageNotify:
                    
                        CURchatConfigData.messagenotify = SetIndex(CURchatConfigData.messagenotify, Index, n);
                        channelMask = CURchatConfigData.messagenotify; 
                        break;
                case ChatConfigOperate.TargetMessageNotify:
                    
                        CURchatConfigData.targetmessagenotify = SetIndex(CURchatConfigData.targetmessagenotify, Index, n);
                        channelMask = CURchatConfigData.targetmessagenotify; 
                        break;
                case ChatConfigOperate.MainChannel:
                    
                        CURchatConfigData.mainchannel = SetIndex(CURchatConfigData.mainchannel, Index, n);
                        channelMask = CURchatConfigData.mainchannel; 
                        break;
                case ChatConfigOperate.System:
                        // systemnotify is a 16-bit field, so the result is cast back to short.
                        CURchatConfigData.systemnotify = (short)SetIndex(CURchatConfigData.systemnotify, Index,n);
                        channelMask = CURchatConfigData.systemnotify; 
                    break;
            }
            RequestChatConfig(chatConfigOperate, channelMask);
        }


        /// <summary>
        /// Replaces the whole local settings object with the server's copy; a packet that fails to
        /// parse leaves the old one.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_USER_CHAT_CONFIG)]
        public static void CMD_USER_CHAT_CONFIG(SocketConnectEventArgs e)
        {
            ChatConfigData result = DataHelperEx.BytesToObject<ChatConfigData>(e.bytesData, 0, e.bytesData.Length);
            if (result != null)
            {
                ModuleManager.Instance.GetUILogic<ChatModule>().CURchatConfigData = result;
                Debug.LogError(string.Format("CURchatConfigData  {0} {1}  {2}  {3}   {4}   {5} ", result.voicenotify, result.barragenotify, result.messagenotify, result.targetmessagenotify, result.systemnotify ,result.mainchannel));
            }
        }

        /// <summary>
        /// Sends one operation code and its full mask under CMD_UPDATE_CHAT_CONFIG; no reply is
        /// awaited here.
        /// </summary>
        public void RequestChatConfig(ChatConfigOperate configOperate, int Num)
        {
            UpdateChatConfig useData = new UpdateChatConfig();

            useData.roleId = Global.Data.RoleID;
            useData.configOperate = (int)configOperate;
            useData.num = Num;
            Debug.LogError(string.Format("CURchatConfigData RequestChatConfig {0} {1}  ", useData.configOperate, useData.num));
            byte[] bytesData = DataHelper.ObjectToBytes<UpdateChatConfig>(useData);
            TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_UPDATE_CHAT_CONFIG);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }
        #endregion

        //领取物品列表
        public List<GoodsData> GetAwardGoodsList(AwardDataSet awardData)
        {
            // Flattens an award into goods entries in this order: money converted to its
            // currency's goods ID, prestige entries, then the award's own goods. Long amounts are
            // cast to int.
            List<GoodsData> goodsData = new List<GoodsData>();
            //添加数据
            if (awardData.mMoneyItems != null)
            {
                Dictionary<int, long>.Enumerator iter = awardData.mMoneyItems.GetEnumerator();
                while (iter.MoveNext())
                {
                    MoneyTypes moneyType = (MoneyTypes)iter.Current.Key;
                    long amount = iter.Current.Value;
                    GoodsData itemdata = new GoodsData();
                    itemdata.GoodsID = UIHelper.GetGoodIDByCurrencyType(moneyType);
                    itemdata.GCount = (int)amount;
                    goodsData.Add(itemdata);
                }
            }

            if (awardData.mPrestigeItems != null)
            {
                Dictionary<int, int>.Enumerator iter = awardData.mPrestigeItems.GetEnumerator();
                while (iter.MoveNext())
                {
                    int index = iter.Current.Key;
                    long amount = iter.Current.Value;
                    GoodsData itemdata = new GoodsData();
                    // Every prestige entry uses this fixed goods ID whatever its key, so two
                    // prestige entries appear as two items with the same ID.
                    itemdata.GoodsID = 120000;//声望物品代码
                    itemdata.GCount = (int)amount;
                    goodsData.Add(itemdata);
                }
            }


            if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
                goodsData.AddRange(awardData.mGoodsDatas);

            return goodsData;
        }

        /// <summary>
        /// Posts one System message per award entry, but only when the System channel's System bit
        /// is set; messages go through AddMsg without preview.
        /// </summary>
        public void AddAwardMsg(AwardDataSet awardData)
        {

            //系统提示
            if (!GetboolSetting(ENUM_ChatChannel.System, ChatConfigOperate.System))
            {
                return;
            }

            List<GoodsData> goodsData = GetAwardGoodsList(awardData);

            int expIdentifier = UIHelper.GetGoodIDByCurrencyType(MoneyTypes.Exp);
            //物品信息逐个显示
            for (int i = 0; i < goodsData.Count; i++)
            {
                string content = string.Empty;

                // For Reason 1 with ShowExpValue above 0, an exp entry whose count is 0 shows
                // ShowExpValue instead. Under the same condition, any exp entry gets the extra
                // ExpLimitSystemText line.
                if (expIdentifier == goodsData[i].GoodsID && goodsData[i].GCount == 0 && awardData.Reason == 1 && awardData.ShowExpValue > 0)
                    goodsData[i].GCount = (int)awardData.ShowExpValue;

                content = Global.GetLang("STR_101862");
                string reason = string.IsNullOrEmpty(awardData.AwardSourceName) ? "" : string.Format("{0}", awardData.AwardSourceName);
                content += GetTextColoeByGoodsIDHTMLWithImage(goodsData[i], string.Format("imageid{0}", 0), goodsData[i].GCount) + reason;

                //增加系统文本消息
                if (expIdentifier == goodsData[i].GoodsID && awardData.Reason == 1 && awardData.ShowExpValue > 0)
                {
                    content = content + "\n" + Global.GetLang("ExpLimitSystemText");
                }

                ChatMsg msg = new ChatMsg(0, ENUM_ChatChannel.System);
                msg.Content = content;
                msg.Preview = false;
                AddMsg(msg, false);
            }
        }

        #region 添加系统提示
        public void AddSystemMessage(string Content)
        {
            // Only the exact empty string is ignored. AddMsg is then called with its default
            // Preview of true, so the preview event still fires.
            if (Content == "") { return; }

            ChatMsg msg = new ChatMsg(0, ENUM_ChatChannel.System);
            msg.Preview = false;
            msg.Danmu = false;
            msg.Content = Content;
            AddMsg(msg);
        }
        #endregion

        #region 添加本频道聊天
        /// <summary>
        /// Adds a local Map-channel line stamped with the corrected local time. For NPC speakers,
        /// id is the NPC config ID, and the name and head image come from NPCInfoVO.
        /// </summary>
        public void AddCurrentMessage(long id, string Content, ChatRoleType roleType)
        {
            if (Content == "") { return; }
            ChatMsg msg = new ChatMsg(id, ENUM_ChatChannel.Map);
            msg.Preview = false;
            msg.Danmu = false;
            msg.Content = Content;
            msg.eRoleType = roleType;
            // Uses the same millisecond-to-ticks conversion as CreateChatMsg.
            msg.dateTime = new DateTime(Global.GetCorrectLocalTime() * 10000);
            if (roleType == ChatRoleType.Npc)
            {
                NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData((int)id);
                msg.sSpeakerName = vo.SName_Language();
                msg.headIconURL = vo.PicCode;
                msg.HeadIconIsTexture = true;
            }

            AddMsg(msg);
        }
        #endregion

        #region 解析
        //<a id="TMHyperlink" HyperLinkStr="coo_1|100_50" style="Green">坐标</>
        public static string GetHyperlinkStr(string HyperLinkStr, string Hyperlinkstyle, string TextStyle, string ShowStr)
        {
            // Leaves out textstyle when it equals the link style or is empty. ("P", "Green",
            // "Green", "Here") gives <a id="TMHyperlink" HyperLinkStr="P" style="Green">Here</>.
            if (Hyperlinkstyle == TextStyle || string.IsNullOrEmpty(TextStyle))
            {
                return string.Format("<a id=\"TMHyperlink\" HyperLinkStr=\"{0}\" style=\"{1}\">{2}</>", HyperLinkStr, Hyperlinkstyle, ShowStr);
            }
            else
            {
                return string.Format("<a id=\"TMHyperlink\" HyperLinkStr=\"{0}\" style=\"{1}\" textstyle=\"{2}\">{3}</>", HyperLinkStr, Hyperlinkstyle, TextStyle, ShowStr);
            }
        }

        /// <summary>
        /// Turns each [/...] tag into an emoji element whose id is the config PreName and whose
        /// Duration is Time in milliseconds: Text "[/smile]" with PreName p and Time 1.5 turns
        /// "hi[/smile]" into hi plus an element with id p and Duration 1500. An unknown tag loses
        /// its brackets, and a "[/" with no later ']' stops processing. Null gives an empty string.
        /// </summary>
        public static string GetEmojiStr(string text)
        {
            if (text == null)
                return "";
            // The loop ends because each pass removes the "[/" it found, either by replacement or
            // by stripping.
            while (text.IndexOf("[/") != -1)
            {
                int start = text.IndexOf("[/");
                //去掉前面正常的字节
                string pre = text.Substring(0, start);
                //去掉前缀
                text = text.Remove(0, start);
                int end = text.IndexOf(']');
                if (end == -1)
                {
                    text = pre + text;
                    Debug.LogError("parse emoji syntax error " + text, true);
                    return text;
                }
                string preid = text.Substring(0, end + 1);
                bool match = false;
                Dictionary<int, ChatEmojiVO>.Enumerator iter = ConfigVO<ChatEmojiVO>.Instance.GetEnumerator();
                while (iter.MoveNext())
                {
                    ChatEmojiVO vo = iter.Current.Value;
                    if (preid == vo.Text)
                    {
                        string newText = string.Format("<emoji id=\"{0}\" Duration=\"{1}\"></>", vo.PreName, ((int)(vo.Time * 1000)).ToString());
                        // Replace swaps every copy of this tag in the remainder at once, so
                        // repeats are handled in one pass.
                        text = text.Replace(preid, newText);
                        match = true;

                    }

                }
                if (!match)
                {
                    text = text.Remove(end, 1);
                    text = text.Remove(0, 2);//去掉前缀后面再加回来
                    Debug.LogError("failed to match emoji tag " + preid + " remove tag " + text, true);
                }

                text = pre + text;
            }
            return text;
        }

        /// <summary>
        /// Does nothing when the target is on the current map within 100 units on both axes.
        /// Otherwise a non-normal current map refuses. ShuiJingHuanJing targets path-find on the
        /// same map or transfer only to the map for the role's level. Other targets refuse while
        /// the role has a bound NPC, then move cross-server for KuaFu maps or path-find otherwise.
        /// </summary>
        public static void RunChangeMapLogic(int mapCode, Point pt, int mapInstID)
        {
            if (Global.Data.roleData.MapCode == mapCode &&
                Math.Abs(pt.X - GameInstance.Game.GameScene.Leader.Coordinate.X) <= 100 &&
                Math.Abs(pt.Y - GameInstance.Game.GameScene.Leader.Coordinate.Y) <= 100)
            {
                //在同一个地图同并且10格内不提示
            }
            else
            {
                if (ConfigMap.GetMapType(Global.Data.roleData.MapCode) != MapTypes.Normal)
                {
                    Super.HintMainText("CantFindPath");
                    return;
                }

                if (AldaRix.GameCore.MapGameModeUtil.GetMapSceneUIClass(mapCode) == MapGameMode.ShuiJingHuanJing)
                {
                    if (mapCode == Global.Data.roleData.MapCode)
                    {
                        GameInstance.Game.GameScene.AutoFindRoad(mapCode, pt, null, ExtActionTypes.EXTACTION_ATTACKENEMY, mapInstID);
                    }
                    else
                    {
                        if (SJHJHotfixGameInterface.GetLevelMapCode(Global.Data.roleData.Level) == mapCode)
                        {
                            GameInstance.Game.SpriteMapConversion(-1, mapCode, pt.X, pt.Y, -1, 1, mapInstID);
                        }
                        else
                        {
                            Super.HintMainText("SJHJCantFollow");
                        }
                    }
                }
                else
                {
                    //如果当前角色身上绑定了服务端Npc，则不传送
                    if (Global.Data.roleData.BindNpcID > 0)
                    {
                        Super.HintMainText("InteractNpc_1");
                        return;
                    }

                    if (Global.IsKuaFuMap(mapCode))
                    {
                        Global.ChangeToKuaFuServerMap(mapCode, true, pt, ExtActionTypes.EXTACTION_NONE, mapInstID);
                    }
                    else
                    {
                        GameInstance.Game.GameScene.AutoFindRoad(mapCode, pt, null, ExtActionTypes.EXTACTION_NONE, mapInstID);
                    }
                }
            }
        }

        public void OnChangeParallelInGameEvent(EventObject obj)
        {
            // Unregisters itself first so it runs once per request. It then reads the saved link
            // in the same map|instance|x|y order onLinkClicked uses and moves the player.
            UIEventCenter.Instance.UnRegisterObserver(EventType.RequestChangeParallelInGameEvent, Instance.OnChangeParallelInGameEvent);
            string[] args = Instance.requestChangeParllelLinkText.Split('_');
            requestChangeParllelLinkText = null;
            string[] arg = args[1].Split('|');
            int mapCode = Convert.ToInt32(arg[0]);
            int mapInstID = Convert.ToInt32(arg[1]);
            Point pt;
            pt.X = Convert.ToInt32(arg[2]);
            pt.Y = Convert.ToInt32(arg[3]);
            RunChangeMapLogic(mapCode, pt, mapInstID);
        }

        //超链格式为：<a id="TMHyperlink" HyperLinkStr="coo_1|100_50" style="Green">坐标</>
        public static void onLinkClicked(string linkText, ChatMsg chatMsg = null)
        {
            // Routes a click by the first matching keyword. Matching is by substring, so order
            // matters: a link containing Map anywhere takes the map branch, and ZMDarkArmyTeam
            // must be tested before ZMDarkArmy. RoleID links do nothing here.
            string[] args = null;
            if (linkText.IndexOf("RoleID") != -1)
            {
            }
            //如果是坐标
            else if (linkText.IndexOf("Map") != -1)
            {
                Instance.requestChangeParllelLinkText = null;
                //格式为<a HyperLinkStr="_1_100_50" Hyperlinkstyle="Green" TextStyle="end">坐标</a>
                //同地图不同分线时先切换分线
                args = linkText.Split('_');
                // For ｛Map_1001|2|300|400_End｝｛-｝, args[1] is 1001|2|300|400, meaning map 1001,
                // instance 2 and point (300, 400).
                string[] arg = args[1].Split('|');
                int mapCode = Convert.ToInt32(arg[0]);
                int mapInstID = Convert.ToInt32(arg[1]);
                Point pt;
                pt.X = Convert.ToInt32(arg[2]);
                pt.Y = Convert.ToInt32(arg[3]);
                // Same map on another parallel instance: the link is saved, and the move continues
                // in OnChangeParallelInGameEvent once RequestChangeParallelInGameEvent fires.
                if ((Global.Data.roleData.MapCode == mapCode) && (mapInstID != Global.Data.roleData.MapInstID))
                {
                    Instance.requestChangeParllelLinkText = linkText;
                    UIEventCenter.Instance.RegisterObserver(EventType.RequestChangeParallelInGameEvent, Instance.OnChangeParallelInGameEvent);
                    ParallelGameInterface.RequestCMD_PARALLEL_CHANGE(mapInstID);
                }
                else
                    RunChangeMapLogic(mapCode, pt, mapInstID);
            }
            //战盟援助信息
            else if (linkText.IndexOf("CallZhanMengHelpMsg") != -1)
            {
                Instance.requestChangeParllelLinkText = null;
                //_teamMapCode|posX|poasY|otherMapInstID|worldBossInstanceID|roleID|monsterConfigID
                args = linkText.Split('_');
                // Fields follow CreateChatMsg's help link: map, x, y, instance, boss instance,
                // role ID and monster config ID.
                string[] arg = args[1].Split('|');
                int mapCode = Convert.ToInt32(arg[0]);
                Point pt = new Point();

                string _PosName = string.Format("{0:d2}", pt.X / 100) + "," + string.Format("{0:d2}", pt.Y / 100);
                string PosName = string.Format("『" + _PosName + "』");
                pt.X = Convert.ToInt32(arg[1]);
                pt.Y = Convert.ToInt32(arg[2]);
                int mapInstID = Convert.ToInt32(arg[3]);
                long WorldBossInstanceID = Convert.ToInt64(arg[4]);
                long killerRoleID = Convert.ToInt64(arg[5]);
                int monsterConfigID = Convert.ToInt32(arg[6]);
                WorldBossHotfixGameInterface.OnClickHelpMsg(mapCode,mapInstID, pt, WorldBossInstanceID, killerRoleID, monsterConfigID);
            }
            //配方分享
            else if (linkText.IndexOf("Formula") != -1)
            {
                Debug.Log("Formula Link");
                args = linkText.Split('_');
                // Formula links carry the formula ID after the first '_'. Nothing opens when
                // ProduceModule says the role or production level cannot use the formula.
                int formulaId = System.Convert.ToInt32(args[1]);
                int playerLevel = Global.Data.roleData.Level;
                ProduceModule produceModule = ModuleManager.Instance.GetUILogic<ProduceModule>();
                int productLevel = produceModule.currLevel.level;
                if (!ProduceModule.CanActiveFormula(formulaId, playerLevel, productLevel))
                {
                    return;
                }
                UIViewManager.Instance.SafeOpenWindow(UIViewID.ProduceAward, delegate (UIView viewm)
                {
                    ProduceAwardView mView = (viewm as ProduceAwardView);
                    mView.SetSharedData(formulaId);
                });
            }
            else if (linkText.IndexOf("TeamZhengZhao") != -1)
            {
                args = linkText.Split('_');
                // This is the TeamZhengZhao payload written by CreateChatMsg; args[0] is the
                // keyword with its leading brace. A team ID of 0 or less does nothing.
                long teamID = System.Convert.ToInt64(args[1]);
                int teamTargetType = System.Convert.ToInt32(args[2]);
                int minLevel = System.Convert.ToInt32(args[3]);
                int maxLevel = System.Convert.ToInt32(args[4]);
                int mapCode = System.Convert.ToInt32(args[5]);
                bool IsFromCopyFriendLink = false;

                if (args.Length > 6)
                {
                    IsFromCopyFriendLink = System.Convert.ToInt32(args[6]) == 1;
                }

                if (teamID > 0)
                {
                    TeamHotfixGameInterface.RequestJoinTeamQueryDialog(IsFromCopyFriendLink, () =>
                    {
                    }, teamID, true, teamTargetType, minLevel, maxLevel, mapCode, true);
                }
            }
            else
            {
                // The hotfix handler gets first refusal; when it returns true nothing else runs.
                if (ChatHotfixGameInterface.onLinkClicked(linkText, chatMsg))
                    return;
                //超链时，判断是否是荣耀卡牌
                if (linkText.Contains("RongYaoCard"))
                {
                    // RongYaoCard links need more than six '|' fields: item ID, owner name, total
                    // kills, recent kill, strongest kill and its combat power. Optional name,count
                    // pairs follow, and pairs without exactly two parts are skipped.
                    args = linkText.Split('|');
                    if (args.Length > 6)
                    {
                        int itemid = args[1].SafeConvertToInt32();
                        GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(itemid);
                        if (goodVo != null)
                        {
                            GoodsData goodsData = new GoodsData();
                            goodsData.GoodsID = itemid;
                            goodsData.GCount = 1;
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTip, delegate (UIView viewm)
                            {
                                GoodTipView mView = (viewm as GoodTipView);
                                mView.Init(goodsData, GoodsOwnerTypes.OtherRole, UIViewID.None);
                            });
                            ZhanQuPK_GloryreCord RongYaoCardData = new ZhanQuPK_GloryreCord();
                            RongYaoCardData.RoleName = args[2];
                            RongYaoCardData.TotalKillCount = args[3].SafeConvertToInt32();
                            RongYaoCardData.RecentlyKilled = args[4];
                            RongYaoCardData.PowerfulKilled = args[5];
                            RongYaoCardData.PowerfulKilledCombatForce = args[6].SafeConvertToInt32();
                            RongYaoCardData.TopThree = new List<ZhanQuPK_GloryreCord_Detail>();
                            if (args.Length > 7)
                            {
                                for (int i = 7; i < args.Length; i++)
                                {
                                    string[] tempArgs = args[i].Split(',');
                                    if (tempArgs.Length == 2)
                                    {
                                        ZhanQuPK_GloryreCord_Detail topthree = new ZhanQuPK_GloryreCord_Detail();
                                        topthree.RoleName = tempArgs[0];
                                        topthree.Count = tempArgs[1].SafeConvertToInt32();
                                        RongYaoCardData.TopThree.Add(topthree);
                                    }
                                }                                                               
                            }
                            UIEventCenter.Instance.Execute(EventType.RongYaoCard, RongYaoCardData);

                        }
                    }
                }
                else if (linkText.IndexOf("ZanMen_Welcome") != -1)
                {
                    args = linkText.Split('|');
                    if (args.Length > 1)
                    {
                        // ZanMen_Welcome carries the new member's role ID; clicking one's own
                        // welcome link does nothing.
                        long selfRoleID = args[1].SafeConvertToInt64();
                        if (selfRoleID == Global.Data.RoleID)
                        {
                            return;
                        }
                        Instance.RequestSendZM_Welcome(selfRoleID);
                    }
                }
                else if (linkText.IndexOf("ZanMen_DaTiPaiHang") != -1)
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.Chat_DatiPaiHang, true);
                }
                else if (linkText.IndexOf("ZMDarkArmyTeam") != -1)
                {
                    args = linkText.Split('|');
                    if (args.Length > 1)
                    {
                        // The ID after '|' is passed to RequestJoinTeam.
                        long selfRoleID = args[1].SafeConvertToInt64();
                        TeamHotfixGameInterface.RequestJoinTeam(selfRoleID, false);//以队长组队
                    }
                }
                else if (linkText.IndexOf("ZMDarkArmy") != -1)
                {
                    ZhanMengHotfixGameInterface.EnterZhanMengLingDi();
                }
                else
                {

                    // The remaining links are goods links. After braces and '-' are removed, the
                    // fields are goods ID, DB ID and role ID, then either an optional type name
                    // or, with more than four fields, forge level, zhuling level, category and
                    // '|'-separated enchant id,value pairs.
                    linkText = linkText.Replace("｛", "");
                    linkText = linkText.Replace("｝", "");
                    linkText = linkText.Replace("-", "");
                    args = linkText.Split('_');
                    string MapCode = args[0];
                    if (MapCode == "-1") return;// 没地图链接，解析结束
                    string GoodsDBId = args[1];
                    string RoleID = args[2];

                    string GoodsName = null;
                    if (args.Length == 4)
                    {
                        GoodsName = args[3];
                    }

                    // Cleared on every goods click and filled only for the long equipment form, so
                    // a tip opened afterwards sees the data of the last clicked link.
                    ChatEquipData = null;
                    if (args.Length > 4)
                    {
                        RoleEquipData _ChatEquipData = new RoleEquipData();
                        _ChatEquipData.nRoleID = int.Parse(RoleID);
                        _ChatEquipData.byForge_lv = byte.Parse(args[3]);
                        _ChatEquipData.byZhuling_lv = byte.Parse(args[4]);
                        _ChatEquipData.nCategory = int.Parse(args[5]);
                        if (args[6] != "0")
                        {
                            string[] enchantEntries = args[6].Split('|');
                            for (int i = 0; i < enchantEntries.Length; i++)
                            {
                                if (enchantEntries[i] == "")
                                {
                                    continue;
                                }
                                string[]  enchantPair = enchantEntries[i].Split(',');
                                if(_ChatEquipData.enchant_props == null){
                                    _ChatEquipData.enchant_props = new Dictionary<int, double>();
                                }
                                // When an enchant ID repeats, the last value wins.
                                if(_ChatEquipData.enchant_props.ContainsKey(int.Parse(enchantPair[0]))){
                                    _ChatEquipData.enchant_props[int.Parse(enchantPair[0])] = double.Parse(enchantPair[1]);
                                }else{
                                    _ChatEquipData.enchant_props.Add(int.Parse(enchantPair[0]), double.Parse(enchantPair[1]));
                                }
                            }
                        }

                        //点击装备链接时保存装备数据
                        ChatEquipData = _ChatEquipData;
                    }

                    // A four-field link with a type name opens no tip here. Otherwise unparsable
                    // IDs become -1, and ChatGoodsShowTip ignores DB IDs of 0 or less.
                    if (GoodsName == null)
                    {
                        long goodsDbId;
                        if (!long.TryParse(GoodsDBId, out goodsDbId))
                        {
                            goodsDbId = -1;
                        }

                        long roleID;
                        if (!long.TryParse(RoleID, out roleID))
                        {
                            roleID = -1;
                        }
                        
                       ModuleManager.Instance.GetUILogic<ChatModule>().ChatGoodsShowTip(goodsDbId, roleID);
                    }
                }

            }
        }
        #endregion

        #region //点击物品获取物品列表
        public void SpriteGetGoodsByDbID(long roleID, long goodsDbID)
        {
            TCPClient client = GameInstance.Game.GameClient;
            GetChatGoodsMsgReq Goods = new GetChatGoodsMsgReq();
            Goods.GoodsDbID = goodsDbID;
            // Only the DB ID goes into the request; the reply arrives in CMD_SPR_GETGOODSBYDBID.
            byte[] bytesData = DataHelperEx.ObjectToBytes<GetChatGoodsMsgReq>(Goods);
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_GETGOODSBYDBID));
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GETGOODSBYDBID)]
        public static void CMD_SPR_GETGOODSBYDBID(SocketConnectEventArgs e)
        {
            // A failed parse and a reply without goods both show the same STR_101863 hint.
            GetChatGoodsMsgRsp Goods = DataHelperEx.BytesToObject<GetChatGoodsMsgRsp>(e.bytesData, 0, e.bytesData.Length);
            if (Goods != null)
            {

                GoodsData data = Goods.GoodsData;
                if (data == null)
                {                   
                    Super.HintMainText(Global.GetLang("STR_101863"));
                }
                else
                {
                    ModuleManager.Instance.GetUILogic<ChatModule>().GoodsOcc = Goods.occId;
                    ModuleManager.Instance.GetUILogic<ChatModule>().ShowTipView(data);
                }

            }
            else
            {                         
                Super.HintMainText(Global.GetLang("STR_101863"));
            }
        }

        /// <summary>
        /// The player's own items are looked up locally in bag, equipment, store, warehouse and gem
        /// containers, in that order. Anything not found locally, and any other role's item, is
        /// requested from the server.
        /// </summary>
        public void ChatGoodsShowTip(long goodsDbID = -1, long roleID = -1)
        {
            if (goodsDbID <= 0 )
                return;
            GoodsData goodsData = null;
            if (roleID == Global.Data.roleData.RoleID)
            {          
                goodsData = GoodsManager.GetGoodsDataByDbID(goodsDbID, (int)BagType.Bag);
                if (goodsData == null)
                {
                    goodsData = GoodsManager.GetGoodsDataByDbID(goodsDbID, (int)BagType.Equip);
                }
                if (goodsData == null)
                {
                    goodsData = GoodsManager.GetGoodsDataByDbID(goodsDbID, (int)BagType.Store);
                }
                if (goodsData == null)
                {
                    goodsData = GoodsManager.GetGoodsDataByDbID(goodsDbID, (int)BagType.Warehouse);
                }
                if (goodsData == null)
                {
                    goodsData = GoodsManager.GetGoodsDataByDbID(goodsDbID, (int)BagType.Gem);
                }
                if (goodsData == null)
                {
                    SpriteGetGoodsByDbID(roleID, goodsDbID);
                    return;
                }
            }
            else
            {
                SpriteGetGoodsByDbID(roleID, goodsDbID);
                return;
            }
            ShowTipView(goodsData);
        }

        /// <summary>
        /// Closes any open tip of the same kind before opening, so a second click replaces the item
        /// shown. Equipment uses EquipTipView and everything else GoodTipView, both with the menu
        /// buttons hidden.
        /// </summary>
        public void ShowTipView(GoodsData data)
        {

            GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if (GoodsManager.IsEquip(goodsVO))
            {
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
                UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, delegate (UIView viewm)
                {
                    EquipTipView mView = (viewm as EquipTipView);
                    mView.Init(data, GoodsOwnerTypes.ChatGoods, UIViewID.ChatPanal);
                    mView.HideMenuBtn();
                });
            }
            else
            {
                UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
                UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTip, delegate (UIView viewm)
                {
                    GoodTipView mView = (viewm as GoodTipView);
                    mView.Init(data, GoodsOwnerTypes.ChatGoods, UIViewID.ChatPanal);
                    mView.HideMenuBtn();
                });
            }               
        }


        #endregion

        /// <summary>
        /// Replaces each [title] in typed text with a colored link for the matching attached goods.
        /// ChatStringLeft works on the pieces with a shared copy of data and removes each match, so
        /// two [Sword] tags need two Sword entries. Each piece is trimmed before joining, so spaces
        /// next to a ']' boundary are dropped.
        /// </summary>
        public static string ChatStringIn(string text, List<GoodsData> data)
        {
            if (data == null || data.Count <= 0)
            {
                return text;
            }
            string _left = "[";
            string _right = "]";
            string textend = "";

            int start = text.IndexOf(_left);
            if (start == -1) return text;
            start = text.IndexOf(_right);
            if (start == -1) return text;
            string[] texts = text.Split(']');

            List<GoodsData> dataTemp = new List<GoodsData>(data);
            for (int i = 0; i < texts.Length; i++)
            {
                textend += ChatStringLeft(texts[i],dataTemp).Trim();
            }

            return textend;
        }
        //[a]
        public static string ChatStringLeft(string text, List<GoodsData> data)
        {
            string _left = "[";
            string textend = "";
            int leftIndex = text.IndexOf(_left);
            if (leftIndex == -1)
                return text;
            textend += text.Substring(0, leftIndex);
            int rightIndex = text.Length - leftIndex;

            string innserText = text.Substring(leftIndex + 1, rightIndex - 1);

            GoodsData nedObj = null;
            for (int i = 0; i < data.Count; i++)
            {
                GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(data[i].GoodsID);
                if (goodsVO == null) continue;
                string title = goodsVO.Title_Language;
                string rrright = "]";
                if (title.IndexOf(_left) != -1)
                {
                    int rrightIndex = title.IndexOf(rrright);
                    title = title.Substring(rrightIndex + 1);
                }

                if (innserText == title)
                {
                    nedObj = data[i];
                    data.RemoveAt(i);
                    break;
                }
            }

            string textAdd = "";
            if (nedObj != null)
            {
                textAdd = GetTextColoeByGoodsIDHTML(nedObj);
            }
            else
            {
                textAdd = "[" + innserText + "]";
            }
            textend += textAdd;
            return textend;
        }

        /// <summary>
        /// Replaces each 『...』 coordinate with the single link stored in zuobiaoInfo, so every
        /// coordinate in one text becomes the same link. Text lacking either mark is returned
        /// unchanged.
        /// </summary>
        public static string ChatStringInCoo(string text)
        {

            string _left = "『";
            string _right = "』";
            string textend = "";

            int start = text.IndexOf(_left);
            if (start == -1) return text;
            start = text.IndexOf(_right);
            if (start == -1) return text;
            string[] texts = text.Split('』');
            for (int i = 0; i < texts.Length; i++)
            {
                textend += ChatStringLeftCoo(texts[i]).Trim();
            }

            return textend;
        }
        //[a]
        public static string ChatStringLeftCoo(string text)
        {
            string _left = "『";
            string textend = "";
            int leftIndex = text.IndexOf(_left);
            if (leftIndex == -1)
                return text;
            textend += text.Substring(0, leftIndex);
            string textAdd = ModuleManager.Instance.GetUILogic<ChatModule>().zuobiaoInfo;
            textend += textAdd;
            return textend;
        }

        #region 获取Goods超文本
        /// <summary>
        /// Builds a colored goods link. The configured kill-card item gets a RongYaoCard link with
        /// the current role's name; other items get ｛goodsID_dbID_roleID｝ plus an optional _type.
        /// Both forms use the current role's data.
        /// </summary>
        public static string GetTextColoeByGoodsIDHTML(GoodsData goodsData, string defaultColor = null, string type=null)
        {
            if (goodsData == null)
                return "";
            string renmColor = "{FFFFFF}";
            string GoodsName = "[" + GoodVOLogic.GetGoodsNameByID(goodsData.GoodsID)+"]";
            renmColor = GoodsManager.GetGoodsColorRich(goodsData.GoodsID);


            string tooltipstr = "";
            if (KuaFuConst.Config.GetIntData("WarZone_KillCardItem") == goodsData.GoodsID)
            {
               tooltipstr = "RongYaoCard"+"|"+goodsData.GoodsID + "|" + Global.Data.roleData.RoleName;
            }
            else
            {
                if (type == null)
                {
                    tooltipstr = "｛" + goodsData.GoodsID + "_" + goodsData.Id + "_" + Global.Data.roleData.RoleID + "｝" + "｛-｝";
                }
                else
                {
                    tooltipstr = "｛" + goodsData.GoodsID + "_" + goodsData.Id + "_" + Global.Data.roleData.RoleID + "_" + type + "｝" + "｛-｝";
                }
            }
           
            string Target =   GetHyperlinkStr(tooltipstr, renmColor, renmColor, GoodsName);
            return Target;          
        }
        #endregion

        #region //超链字符串内容的显示字符串
        /// <summary>
        /// Pulls the shown text from one tag. For &lt;a ... style="Green"&gt;Name&lt;/&gt; it drops
        /// the first '&lt;' and removes "/&gt;", which leaves "&lt;/&gt;" as "&lt;". It then
        /// returns what lies between the first '&gt;' and the next '&lt;', which is Name. Text
        /// without both markers comes back unchanged.
        /// </summary>
        public static string GetShowTextByHyperLink(string text)
        {
            if (text.Contains("<") && text.Contains("/>"))
            {
                text = text.Remove(0, 1);
                text = text.Replace("/>", "");
                int start = text.IndexOf(">");
                int end = text.IndexOf("<");
                if (end != -1 && start != -1)
                    return text.Substring(start + 1, end - start - 1);
            }
            else
            {
                return text;
            }
            return text;
        }
        #endregion

        #region 获取一个超链字符串或者面情的文本长度.
        /// <summary>
        /// Display length used against the send limit: an image counts 1, an emoji counts
        /// GetChatEmojiTextNum, and anything else counts its visible characters.
        /// </summary>
        public static int GetShowTextLengthByHyperLink(string text)
        {
            if (text.Contains("<img") && text.Contains("/>"))
            {
                return 1;
            }
            else if (text.Contains("<emoji") && text.Contains("/>"))
            {
                return ChatModule.GetChatEmojiTextNum();
            }
            else
            {
                return GetShowTextByHyperLink(text).Length;
            }
        }
        #endregion

        #region 获取指定长度的字符，去除超链并且返回
        /// <summary>
        /// Cuts rich text to len display units without breaking tags. It splits the text into plain
        /// runs and whole tags, each tag running from '&lt;' to the next "/&gt;", then adds pieces
        /// while they fit; only a plain run may be cut partway. With emoji worth 2 and len 7,
        /// "hello" (5) and an emoji (7) fit, and a following "world" adds nothing.
        /// </summary>
        public static string GetClearLengthText(string text, int len)
        {
            List<string> textsplits = new System.Collections.Generic.List<string>();
            while (text.IndexOf("<") != -1)
            {
                int pretextnum = text.IndexOf("<");
                int sufftextnum = text.IndexOf("/>", pretextnum);
                if (sufftextnum != -1)
                {
                    if (pretextnum != 0)
                    {
                        textsplits.Add(text.Substring(0, pretextnum));
                    }
                    textsplits.Add(text.Substring(pretextnum, sufftextnum - pretextnum + 2));
                    text = text.Remove(0, sufftextnum + 2);
                }
                else { break; }
            }
            if (text.Length > 0)
            {
                textsplits.Add(text);
            }
            string clearText = "";
            int CurrentLen = 0;
            for (int i = 0; i < textsplits.Count; i++)
            {
                if ((CurrentLen + ChatModule.GetShowTextLengthByHyperLink(textsplits[i])) <= len)
                {
                    clearText += textsplits[i];
                    CurrentLen += ChatModule.GetShowTextLengthByHyperLink(textsplits[i]);
                }
                else
                {
                    if ((!textsplits[i].Contains("<")) && (!textsplits[i].Contains("/>")))
                    {
                        clearText = clearText + textsplits[i].Substring(0, len - CurrentLen);
                        break;
                    }
                    else break;
                }
            }
            return clearText;
        }
        #endregion

        #region 与其他模块交互数据
        /// <summary>
        /// 当前打开的其共模块带过来的字符串，用于发送
        /// </summary>
        public string m_sharedFormulaShowStr = "";

        public string m_sharedFormulaLinkStr = "";
        public string SharedFormulaLinkStr
        {
            get
            {
                return m_sharedFormulaLinkStr;
            }
        }

        /// <summary>
        /// Stores the display and link strings handed over by another module for the next send;
        /// GetSharedFormulaLink takes them.
        /// </summary>
        public void SetSharedFormula(string showStr, string linkStr)
        {
            m_sharedFormulaShowStr = showStr;
            m_sharedFormulaLinkStr = linkStr;
            Debug.Log("m_sharedFormulaLinkStr: " + m_sharedFormulaLinkStr);
        }

        public bool HasSharedFormula()
        {
            // Only the display string is checked, and GetSharedFormulaLink clears only that one.
            // After one take this returns false, while SharedFormulaLinkStr still holds the old
            // link.
            return m_sharedFormulaShowStr != "";
        }

        /// <summary>
        /// 获取其他模块带过来的字符串
        /// </summary>
        /// <returns></returns>
        public string GetSharedFormulaLink(ref string linkStr)
        {
            string returnstr = m_sharedFormulaShowStr;
            linkStr = m_sharedFormulaLinkStr;
            m_sharedFormulaShowStr = "";
            return returnstr;
        }
        #endregion

        #region 获取Goods图片文本
        /// <summary>
        /// Image tag followed by a goods link. A num above 0 appends "x" and the count, so "Name"
        /// with 5 gives "Namex5". The DB ID in the link is fixed at 0, and the text style is the
        /// color plus "Text", which differs from the link style, so GetHyperlinkStr writes a
        /// textstyle attribute.
        /// </summary>
        public static string GetTextColoeByGoodsIDHTMLWithImage(GoodsData goodsData, string ImageID, int num = 0)
        {
            if (goodsData == null)
                return "";
            string renmColor = "{FFFFFF}";

            string GoodsName = GoodVOLogic.GetGoodsNameByID(goodsData.GoodsID);

            if (num > 0)
            {
                GoodsName = GoodsName + "x" + num.ToString();
            }

            renmColor = GoodsManager.GetGoodsColorRich(goodsData.GoodsID);           
            string tooltipstr = "";

            tooltipstr = "｛" + goodsData.GoodsID + "_0_" + Global.Data.roleData.RoleID + "｝" + "｛-｝";

            string ImgStr = string.Format("<img id=\"{0}\"></>", ImageID);

            string Target = ImgStr +   GetHyperlinkStr(tooltipstr, renmColor, renmColor + "Text", GoodsName);
            return Target;
        }
        #endregion

        /// <summary>
        /// Image URL for the first ｛...｝ payload in a message, taken from the goods ID in its first
        /// '_' field. Map links and a first field of -1 give an empty string.
        /// </summary>
        public static string ParseImagePath(string ContentMsgtext)
        {
            string ImagePath = string.Empty;
            if (ContentMsgtext != null)
            {
                int start = ContentMsgtext.IndexOf('｛');
                int end = ContentMsgtext.IndexOf('｝');
                if (start != -1 && end != -1 && end > start && ContentMsgtext.IndexOf("Map") == -1)
                {
                    string Contentsss = ContentMsgtext.Substring(start + 1, end - start);
                    string[] CheckID = Contentsss.Split('_');
                    string GoodsDBId = CheckID[0];
                    if (GoodsDBId == "-1") return ImagePath;// 没图片ID，解析结束
                    ImagePath = UIHelper.GetImageUrlByGoodID(LibExt.SafeToInt32(GoodsDBId));
                }
            }
           
            return ImagePath;
        }

        #region 一次性获取所有的图片
        /// <summary>
        /// Returns one entry per ｛...｝｛-｝ link, in order, with an empty string where there is no
        /// image. Each pass removes end - start + 4 characters: the ｛...｝ segment (end - start + 1)
        /// plus the three-character ｛-｝ that follows it.
        /// </summary>
        public static List<string> ParseImagePathList(string ContentMsgtext)
        {
            List<string> ImagePathList = new List<string>();
            if (string.IsNullOrEmpty(ContentMsgtext))
            {
                return ImagePathList;
            }
            while (ContentMsgtext.IndexOf('｝') != -1)
            {
                string ImagePath = string.Empty;
                int start = ContentMsgtext.IndexOf('｛');
                int end = ContentMsgtext.IndexOf('｝');

                string Contentsss = ContentMsgtext.Substring(start, (end - start + 4));
                ContentMsgtext = ContentMsgtext.Remove(start, (end - start + 4));
                if (start != -1 && end != -1 && end > start && Contentsss.IndexOf("Map") == -1)
                {
                    string ContentsssNew = Contentsss.Substring(1, Contentsss.Length - 1);

                    string[] CheckID = ContentsssNew.Split('_');
                    string GoodsDBId = CheckID[0];
                    if (GoodsDBId != "-1")
                    {
                        ImagePath = UIHelper.GetImageUrlByGoodID(LibExt.SafeToInt32(GoodsDBId));
                    }
                }
                ImagePathList.Add(ImagePath);
            }
            return ImagePathList;
        }
        #endregion

        #region 处理滚动条和节点聊天文字长度不相同的问题
        /// <summary>
        /// 计算去除超链标记（｛｝或{}括起的内容）后的字符长度，空字符串返回-1
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int GetFileterStringLenght(string str)
        {
            // Length without brace-enclosed link payloads, counting ASCII and full-width braces
            // alike. For "ab｛xy｝cd" the two braces and xy count 4, so 8 - 4 gives 4; an empty
            // string gives -1.
            if (0 >= str.Length)
            {
                return -1;
            }
            int value = 0;
            bool IsHyperlink = false;
            int SizeHyperlink = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == 0xFF5B || str[i] == '{')
                {
                    IsHyperlink = true;
                }
                if (str[i] == 0xFF5D || str[i] == '}')
                {
                    SizeHyperlink++;
                    IsHyperlink = false;
                }
                else if (IsHyperlink)
                {
                    SizeHyperlink++;
                }
            }
            value = str.Length;
            value -= SizeHyperlink;
            return value;
        }
        #endregion

        #region 获取去除Hyperlink的字符
        /// <summary>
        /// Returns a message's visible text with each &lt;a ...&gt; link reduced to its shown text,
        /// and records side data along the way. A Map link rebuilds zuobiaoInfo for the player's
        /// current map and instance with the link's x and y. An AchievementShare link is kept in
        /// CommonLinkStr. A goods link for an item the player holds raises ChatAddGood.
        /// </summary>
        public static string GetClearTextByHyperLink(string text)
        {
            List<string> textsplits = new System.Collections.Generic.List<string>();
            while (text.IndexOf("<a") != -1)
            {
                int pretextnum = text.IndexOf("<a");
                // As in GetClearLengthText, this search starts at the "<a" just found.
                int sufftextnum = text.IndexOf("/>", pretextnum);
                if (sufftextnum != -1)
                {
                    if (pretextnum != 0)
                    {
                        textsplits.Add(text.Substring(0, pretextnum));
                    }
                    textsplits.Add(text.Substring(pretextnum, sufftextnum - pretextnum + 2));
                    text = text.Remove(0, sufftextnum + 2);
                }
                else { break; }
            }
            if (text.Length > 0)
            {
                textsplits.Add(text);
            }
            string clearText = "";
            for (int i = 0; i < textsplits.Count; i++)
            {
                if (textsplits[i].Contains("<a") && textsplits[i].Contains("/>"))
                {
                    clearText = clearText + GetShowTextByHyperLink(textsplits[i]);
                    string[] args = null;
                    if (textsplits[i].IndexOf("Map") != -1)
                    {
                        args = textsplits[i].Split('_');
                        string[] arg = args[1].Split('|');
                        Point pt;
                        pt.X = Convert.ToInt32(arg[2]);
                        pt.Y = Convert.ToInt32(arg[3]);
                        int mapInstID = Convert.ToInt32(arg[0]);

                        //｛Map_地图编号|实例编号|x坐标|y坐标_End｝｛-｝
                        string tooltipstr = "｛" + "Map" + "_" + Global.Data.roleData.MapCode + "|" + Global.Data.roleData.MapInstID + "|" + pt.X + "|" + pt.Y + "_" + "End" + "｝" + "｛-｝";
                        string colorstr = "MapPositon";
                        ModuleManager.Instance.GetUILogic<ChatModule>().zuobiaoInfo = GetHyperlinkStr(tooltipstr, colorstr, colorstr, GetShowTextByHyperLink(textsplits[i]));
                    }
                    else if(textsplits[i].IndexOf("AchievementShare")!=-1)
                    {
                        args = textsplits[i].Split('_');

                        ModuleManager.Instance.GetUILogic<ChatModule>().CommonLinkStr = textsplits[i];
                    }
                    else if(textsplits[i].IndexOf("｛-｝") != -1)
                    {
                        string data = textsplits[i];
                        data = data.Replace("｛", "");
                        data = data.Replace("｝", "");
                        data = data.Replace("-", "");
                        args = data.Split('_');
                        //物品类型判断
                        if (args.Length < 3)
                        {
                            continue;
                        }

                        string GoodsType = args[0];
                        //物品查询判断   
                        string GoodsDBId = args[1];
                        string RoleID = args[2];

                        long goodsDbId;
                        if (!long.TryParse(GoodsDBId, out goodsDbId))
                        {
                            goodsDbId = -1;
                        }

                        // Searches only the player's own containers, in the same order as
                        // ChatGoodsShowTip; an unparsable DB ID was already turned into -1.
                        GoodsData linkedGoodsData = GoodsManager.GetGoodsDataByDbID(goodsDbId, (int)BagType.Bag);

                        if (linkedGoodsData == null)
                        {
                            linkedGoodsData = GoodsManager.GetGoodsDataByDbID(goodsDbId, (int)BagType.Equip);
                        }
                        if (linkedGoodsData == null)
                        {
                            linkedGoodsData = GoodsManager.GetGoodsDataByDbID(goodsDbId, (int)BagType.Store);
                        }
                        if (linkedGoodsData == null)
                        {
                            linkedGoodsData = GoodsManager.GetGoodsDataByDbID(goodsDbId, (int)BagType.Warehouse);
                        }
                        if (linkedGoodsData == null)
                        {
                            linkedGoodsData = GoodsManager.GetGoodsDataByDbID(goodsDbId, (int)BagType.Gem);
                        }
                        if(linkedGoodsData != null)
                        {
                            UIEventCenter.Instance.Execute(EventType.ChatAddGood,"",false,linkedGoodsData);
                        }
                    }  
                }
                else
                {
                    clearText += textsplits[i];
                }

            }
            return clearText;
        }

        //获取文本长度，空文本返回0
        public static int GetEmojiStrLength(string text)
        {                
            if (text == null) return 0;

            // Plain character count; tags are not discounted here.
            return text.Length;
        }
        #endregion

        #region 发送安全区答对的消息
        /// <summary>
        /// Posts the quiz reward as a Faction message from role ID -103, listing each award entry
        /// with image and link, without preview.
        /// </summary>
        public void AddAnsRightMsg(AwardDataSet awardData)
        {
            //物品信息逐个显示
            List<GoodsData> goodsData = GetAwardGoodsList(awardData);
            ChatMsg msg = new ChatMsg(0, ENUM_ChatChannel.Faction);
            msg.FromRoleId = -103;
            string awardTipsFormat = Global.GetLang("NormalAwardTips");
            string awardText = "";
            for (int i = 0; i < goodsData.Count; i++)
            {
                awardText = awardText + GetTextColoeByGoodsIDHTMLWithImage(goodsData[i], string.Format("imageid{0}", i), goodsData[i].GCount);
            }
            msg.Content = string.Format(awardTipsFormat, awardText);
            AddMsg(msg, false); 
        }
        #endregion

        #region 随机化数
        /// <summary>
        /// Builds a shuffled order of 0 to Length-1: each pass picks from the remaining indices and
        /// removes the pick, so no index repeats. CMD_NTF_BANGHUI_DATI_DATA calls it with 4 for the
        /// answer order.
        /// </summary>
        public static List<int> GetRandomIndex(int Length)
        {
            List<int> lindex = new List<int>();
            for (int i = 0; i < Length; i++)
            {
                lindex.Add(i);
            }
            List<int> ReturnList = new List<int>();
            for (int i = Length - 1; i >= 0; i--)
            {
                int randomNum = ZalbeRia.Random.Range(0, i);
                ReturnList.Add(lindex[randomNum]);
                lindex.RemoveAt(randomNum);
            }
            return ReturnList;
        }
        #endregion

        #region 答题界面
        //长时间未选择时间切换

        public long InOneWaitErrorTime = 0;
        /// <summary>
        /// Lazily reads Question_WrongTime in seconds and keeps it in milliseconds; a stored value
        /// of 0 or less causes a re-read.
        /// </summary>
        public long OneWaitErrorTime
        {
            get
            {
                if (InOneWaitErrorTime <= 0)
                {
                    InOneWaitErrorTime = UnifiedConfig.SpecialPara.GetIntData("Question_WrongTime") * 1000;
                }
                return InOneWaitErrorTime;
            }
            set
            {
                InOneWaitErrorTime = value;
            }
        }
        public long waitErrorTime = 0;

        public string waitErrorTimeAns = "";

        public bool IsRight = false;

        public bool mIsInAnser = false;

        /// <summary>
        /// End time of the quiz ranking display. Update closes the module once this time has
        /// passed, and -1 closes it on the next tick.
        /// </summary>
        long PaiHangEndTick = -1;
        //是否正在答题中
        public bool GetIsInAnserTime()
        {
            // Answer matching needs the in-quiz flag, quiz data with a nonzero question ID, and a
            // map that is not KuaFu.
            return mIsInAnser && ChatModule.Instance.CurDaTiInfodata != null && ChatModule.Instance.CurDaTiInfodata.QuestionID != 0 && Global.IsKuaFuMap()==false;
        }

        /// <summary>
        /// Seconds left, rounded up by adding 1 after integer division, so 2500 ms left gives 3 and
        /// exactly 2000 ms also gives 3. An end time already past gives "0".
        /// </summary>
        public static string GetRemainSec(long EndTime)
        {
            if (EndTime > TimeManager.GetCorrectLocalTime())
            {
                return ((EndTime - TimeManager.GetCorrectLocalTime()) / 1000 + 1).ToString();
            }
            else
            {
                return "0";
            }

        }


        #region 答题准备
        [NetworkCallback(TCPGameServerCmds.CMD_NTF_BANGHUI_DATI_READY)]
        public static void CMD_NTF_BANGHUI_DATI_READY(SocketConnectEventArgs e)
        {
            ZhanMengDaTiReadyNtfData data = DataHelperEx.BytesToObject<ZhanMengDaTiReadyNtfData>(e.bytesData, 0, e.bytesData.Length);
            if (data != null)
            {
                // The ready window opens only in the normal map scene mode; elsewhere the notice
                // is dropped.
                if (AldaRix.GameCore.MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal)
                {
                    AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.Chat_DatiReady, true, data.StartTicks);
                }
               
            }
        }
        #endregion

        #region 请求答题
        //发送请求
        public void RequestCMD_SPR_BANGHUI_DATI_REQUEST()
        {
            ZhanMengDaTiQuestionReq requst = new ZhanMengDaTiQuestionReq();
            requst.RoleID = Global.Data.RoleID;

            byte[] bytesData = DataHelper.ObjectToBytes<ZhanMengDaTiQuestionReq>(requst);
            TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_BANGHUI_DATI_REQUEST);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BANGHUI_DATI_REQUEST)]
        public static void CMD_SPR_BANGHUI_DATI_REQUEST(SocketConnectEventArgs e)
        {
            ZhanMengDaTiQuestionRsp rsp = DataHelperEx.BytesToObject<ZhanMengDaTiQuestionRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {

            }
        }
        #endregion

        #region 同步战盟答题Server数据
        [NetworkCallback(TCPGameServerCmds.CMD_NTF_BANGHUI_DATI_DATA)]
        public static void CMD_NTF_BANGHUI_DATI_DATA(SocketConnectEventArgs e)
        {
            ZhanMengDaTiNtfData rsp = DataHelperEx.BytesToObject<ZhanMengDaTiNtfData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                // An EndTicks of 0 ends the quiz and clears the data, the flag and the red dot;
                // any other value keeps the quiz active.
                if (rsp.EndTicks != 0)
                {
                    Debug.LogError("ChatModule.Instance.mIsInAnser" + ChatModule.Instance.mIsInAnser);
                    // The red dot is set only when the quiz starts, and only lit in the normal
                    // scene mode.
                    if (!ChatModule.Instance.mIsInAnser)
                    {
                        ChatModule.Instance.mIsInAnser = true;
                        RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTi, AldaRix.GameCore.MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal);
                    }
                    // A new question ID resets answer state and reshuffles the four answer
                    // positions, while repeated packets for the same question change nothing. The
                    // refresh event fires only while the question is still open.
                    if (ChatModule.Instance.CurDaTiInfodata == null || ChatModule.Instance.CurDaTiInfodata.QuestionID != rsp.QuestionID)
                    {
                        Debug.LogError("__!__!__" + rsp.QuestionID);
                        ChatModule.Instance.CurDaTiInfodata = rsp;
                        ChatModule.Instance.CurDaTiInfodata.Index = ChatModule.GetRandomIndex(4);
                        ChatModule.Instance.waitErrorTime = 0;
                        ChatModule.Instance.IsRight = false;
                        if (TimeManager.GetCorrectLocalTime() < rsp.EndTicks)
                        {
                            UIEventCenter.Instance.Execute(EventType.ChatZMDTRefresh);
                        }
                    }

                }
                else
                {
                    ChatModule.Instance.CurDaTiInfodata = null;
                    ChatModule.Instance.mIsInAnser = false;
                    RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTi, false);
                }

            }
        }
        #endregion

        #region 发送战盟答题数据
        /// <summary>
        /// Sends the question ID with the raw typed text; the result arrives in
        /// CMD_SPR_BANGHUI_DATI_ANSWER.
        /// </summary>
        public void RequestCMD_SPR_BANGHUI_DATI_ANSWER(int quesID, string ans)
        {
            ZhanMengDaTiAnswerReq request = new ZhanMengDaTiAnswerReq();
            request.QstID = quesID;
            request.Anwser = ans;

            byte[] bytesData = DataHelper.ObjectToBytes<ZhanMengDaTiAnswerReq>(request);
            TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_BANGHUI_DATI_ANSWER);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BANGHUI_DATI_ANSWER)]
        public static void CMD_SPR_BANGHUI_DATI_ANSWER(SocketConnectEventArgs e)
        {
            ZhanMengDaTiAnswerRsp rsp = DataHelperEx.BytesToObject<ZhanMengDaTiAnswerRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                // Only a correct answer posts the reward message; an error code shows the standard
                // hint.
                if (rsp.ErrorCode == (int)ZhanMengDaTiAnswerError.SUCCESS)
                {
                    if (rsp.IsRight == (int)ZhanMengDaTiAnswerType.RIGHT)
                    {
                        Instance.AddAnsRightMsg(rsp.awardData);
                    }
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_BANGHUI_DATI_ANSWER, rsp.ErrorCode);
                }
            }
        }
        #endregion

        #region 结束排行榜
        [NetworkCallback(TCPGameServerCmds.CMD_NTF_BANGHUI_DATI_END_PAIHANGBANG)]
        public static void CMD_NTF_BANGHUI_DATI_END_PAIHANGBANG(SocketConnectEventArgs e)
        {
            ZhanMengDaTiPaiHangBangEndNtfData data = DataHelperEx.BytesToObject<ZhanMengDaTiPaiHangBangEndNtfData>(e.bytesData, 0, e.bytesData.Length);
            if (data != null)
            {
                // A ranking still open lights its red dot, records the end time and opens the
                // module's UI logic so Update can close it then. An expired ranking only turns the
                // dot off.
                if (data.EndTicks >= TimeManager.GetCorrectLocalTime())
                {
                    RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTiPaiHang, true);
                    Instance.PaiHangEndTick = data.EndTicks;
                    ModuleManager.Instance.OpenUILogic<ChatModule>();
                }
                else
                {
                    RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTiPaiHang, false);
                }
            }
        }
        /// <summary>
        /// Sends an empty request; the list arrives in CMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST.
        /// </summary>
        public void RequestCMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST()
        {
            CommonRequestData ReqeustData = new CommonRequestData();

            byte[] bytesData = DataHelper.ObjectToBytes<CommonRequestData>(ReqeustData);
            TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST)]
        public static void CMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST(SocketConnectEventArgs e)
        {
            ZhanMengDaTiPaiHangBangDataRsp rsp = DataHelperEx.BytesToObject<ZhanMengDaTiPaiHangBangDataRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                if (rsp.ErrorCode == (int)ZhanMengDaTiAnswerError.SUCCESS)
                {
                    Debug.LogError("ChatModule.Instance.ZhanMengDaTiPaiHangBangDataList   " + rsp.list.IsNullOrEmpty());
                    // Stores the list as received and asks the ranking view to refresh.
                    Instance.ZhanMengDaTiPaiHangBangDataList = rsp.list;
                    UIEventCenter.Instance.Execute(EventType.ChatZMDTRefreshPaiHang);
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST, rsp.ErrorCode);
                }
            }
        }

        public List<ZhanMengDaTiPaiHangBangData> ZhanMengDaTiPaiHangBangDataList = null;
        #endregion
         
        #region 欢迎战盟成员
        /// <summary>
        /// Asks the server to welcome joinRoleID. On success ReciveZM_Welcome posts a welcome line
        /// in the Faction channel as the player.
        /// </summary>
        public void RequestSendZM_Welcome(long joinRoleID)
        {
            CSBangHuiHelloNewMemberReq ReqeustData = new CSBangHuiHelloNewMemberReq();
            ReqeustData.roleId = Global.Data.RoleID;
            ReqeustData.newMemberID = joinRoleID;
            byte[] bytesData = DataHelper.ObjectToBytes<CSBangHuiHelloNewMemberReq>(ReqeustData);
            TCPOutPacket tcpOutPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (ushort)TCPGameServerCmds.CMD_SPR_BANGHUI_HELLO_NEWMEMBER);
            GameInstance.Game.GameClient.SendData(tcpOutPacket);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BANGHUI_HELLO_NEWMEMBER)]
        public static void ReciveZM_Welcome(SocketConnectEventArgs e)
        {
            SCBangHuiHelloNewMemberRsp reponse = DataHelperEx.BytesToObject<SCBangHuiHelloNewMemberRsp>(e.bytesData, 0, e.bytesData.Length);
            if (reponse != null)
            {
                if (reponse.errCode == (int)ZhanMengDaTiAnswerError.SUCCESS)
                {
                    // Picks one of the numbered ZM_HuanYing language entries.
                    int welcomeIndex = ZalbeRia.Random.Range(1,7);
                    //欢迎$teamer$加入$bhname$
                    string welcomeText = Global.GetLang(string.Format("ZM_HuanYing{0}", welcomeIndex));
                    ChatModule instance = ModuleManager.Instance.GetUILogic<ChatModule>();
                    instance.SpriteSendChat((int)ENUM_ChatChannel.Faction, Global.Data.roleData.RoleName, "", welcomeText);
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_BANGHUI_HELLO_NEWMEMBER, reponse.errCode);
                }
            }
        }
        #endregion
        #endregion

        #region 聊天频道窗口参数设置
        /// <summary>
        /// Keeps Update running while the screen is locked, so the ranking timeout still closes the
        /// module.
        /// </summary>
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }


        /// <summary>
        /// Keeps the module open only while a ranking end time is set and not yet past.
        /// </summary>
        public override void  Update()
        {
            if (PaiHangEndTick > 0)
            {
                if (PaiHangEndTick < TimeManager.GetCorrectLocalTime())
                {
                    ModuleManager.Instance.CloseUILogic(typeof(ChatModule));
                }
            }
            else
            {
                ModuleManager.Instance.CloseUILogic(typeof(ChatModule));
            }
        }
        #endregion

        #region 聊天频道窗口参数设置

        /// <summary>
        /// Any close clears the ranking end time and its red dot.
        /// </summary>
        protected override void InternalClose()
        {
            base.InternalClose();
            PaiHangEndTick = -1;
            RedDotModule.Instance.SetRedDotActive(RedDotId.ZMDaTiPaiHang, false);
        }
        #endregion

        #region 语音
        //语音本地路径
        public static string GetVoiceLocalPath
        {
            get
            {
                // Rotating file names under Record, Voice0.file to Voice9.file, chosen by VoiceID.
                return string.Format("{0}/Record/Voice{1}.file", Application.persistentDataPath, VoiceID);
            }
        }

        //大喇叭语音本地路径
        public static string GetTrumpetVoiceLocalPath
        {
            get
            {
                // Fixed file name used for trumpet voice.
                return string.Format("{0}/Record/Voice{1}.file", Application.persistentDataPath, "Trumpet");
            }
        }

        //发送一条录好的语音
        private void SendRecordingData(RecordingData data, string text)
        {
            // Trumpet recordings are not sent here. The data is parked in WaitSendLaba and an
            // event asks the UI to finish the send. Other channels go out as voice chat with the
            // given text.
            if (data.SendChannel == ENUM_ChatChannel.Trumpet)
            {
                WaitSendLaba = data;
                UIEventCenter.Instance.Execute(EventType.ChatYunYinLaBaSend);
            }
            else
            {
                SpriteSendChat((int)data.SendChannel, Global.Data.roleData.RoleName, "", text, ChatType.Voice, ChatMsgState.Normal, data.FileID, data.Length, data.toRoleID, data.toGroupID);
            }
        }

        //语音上传成功
        public void OnGVoiceUploadSuccess(string path, string id)
        {
            Debug.LogError("C#__TMGVoice_OnGVoiceUploadSuccess__SpriteSendChat__" + path + "___" + id);
            // Matches the upload by local path, stores the SDK file ID and length, and sends at
            // once with the ChatVoiceShield text in place of a transcript.
            for (int i = 0; i < WaitSendList.Count; i++)
            {
                RecordingData data = WaitSendList[i];
                Debug.LogError(data.LocalPath + "__________________________");
                if (data.LocalPath == path)
                {
                    data.FileID = id;
                    data.Length = ZalbeRia.SDKInterface.Instance.GetFileLength(path);
                    SendRecordingData(data, Global.GetLang("ChatVoiceShield"));
                    WaitSendList.RemoveAt(i);
                }
            }
            // After each callback, a player in a voice room goes back to real-time mode once
            // nothing is pending.
            if (IsInRoom && WaitSendList.Count == 0)
            {
                SetMode(ZalbeRia.Mode.kModeRealTime);
            }
        }

        //语音转文字成功
        public void OnGVoiceSpeechToTextSuccess(string id, string Resule)
        {
            Debug.LogError("C#__TMGVoice_OnGVoiceSpeechToTextSuccess__SpriteSendChat__" + id + "___" + Resule);
            for (int i = 0; i < WaitSendList.Count; i++)
            {
                RecordingData data = WaitSendList[i];
                // Handles the transcript for a file ID, replacing the literal NULL with
                // ChatTips10. The entry is sent and removed only when CanSendToServer allows;
                // otherwise it keeps waiting. Only the first matching entry is handled.
                if (data.FileID == id)
                {
                    data.SpeechToText = Resule == "NULL" ? Global.GetLang("ChatTips10") : Resule;
                    if (data.CanSendToServer())
                    {
                        SendRecordingData(data, data.SpeechToText);
                        WaitSendList.RemoveAt(i);
                    }
                    break;
                }
            }
            if (IsInRoom && WaitSendList.Count == 0)
            {
                SetMode(ZalbeRia.Mode.kModeRealTime);
            }
        }

        //流式语音转文字成功
        public void OnGVoiceStreamSpeechToTextSuccess(string path, string Resule)
        {
            Debug.LogError("C#__TMGVoice_OnGVoiceSpeechToTextSuccess__SpriteSendChat__" + path + "___" + Resule);
            for (int i = 0; i < WaitSendList.Count; i++)
            {
                RecordingData data = WaitSendList[i];
                // Streaming variant, matched by local path, with the same transcript and send
                // rules.
                if (data.LocalPath == path)
                {
                    data.SpeechToText = Resule == "NULL" ? Global.GetLang("ChatTips10") : Resule;
                    if (data.CanSendToServer())
                    {
                        SendRecordingData(data, data.SpeechToText);
                        WaitSendList.RemoveAt(i);
                    }
                    break;
                }
            }
            if (IsInRoom && WaitSendList.Count == 0)
            {
                SetMode(ZalbeRia.Mode.kModeRealTime);
            }
        }

        //语音播放完成
        public void OnGVoicePlaySuccess()
        {
            Debug.LogError("C#__TMGVoice_OnGVoicePlaySuccess__");
            // In a voice room, the end of playback restores real-time mode and drops the queue;
            // otherwise the next queued message plays.
            if (IsInRoom)
            {
                StopPlayVoice(true, true);
                SetMode(ZalbeRia.Mode.kModeRealTime);
                WaitPlayList.Clear();
            }
            else
            {
                StopPlayVoice(false, false);
                if (WaitPlayList.Count > 0)
                {
                    ChatMsg nextMsg = WaitPlayList.Dequeue();
                    PlayVoice(nextMsg);
                }
            }
        }

        //停止播放语音
        public void StopPlayVoice(bool CallStop = true, bool ResetMode = false)
        {
            // The SDK stop is called only when requested and something is playing, but the state
            // is reset in every case. Background audio comes back unless room mode is being
            // restored.
            if (CallStop && IsPlayingVoice)
            {
                ZalbeRia.SDKInterface.Instance.StopPlayFile();
            }
            IsPlayingVoice = false;
            PlayingVoiceMsg = null;
            if (ResetMode && IsInRoom)
            {
                SetMode(ZalbeRia.Mode.kModeRealTime);
            }
            else
            {
                PlayBG();
            }
            UIEventCenter.Instance.Execute(EventType.ChatYunYinStop);
        }

        //播放语音
        public void PlayVoice(ChatMsg chatMsg, bool Auto = true)
        {
            // Playback is refused while recording, and the message is not queued in that case.
            if (IsinRecording)
            {
                return;
            }
            // Stopping first resets the previous message and restores background audio, which
            // StopBG below mutes again.
            StopPlayVoice(true, false);
            SetMode(ZalbeRia.Mode.kModeRSTT);
            IsPlayingVoice = true;
            PlayingVoiceMsg = chatMsg;
            chatMsg.IsVoiceListen = true;
            VoiceBeginPlayTime = TimeManager.GetCorrectLocalTime();
            ZalbeRia.SDKInterface.Instance.PlayRecordedFile(chatMsg.strVoiceFileID);
            UIEventCenter.Instance.Execute(EventType.ChatYunYinPlay);
            Debug.LogError("C#__TMGVoice_PlayRecordedFile__" + chatMsg.strVoiceFileID);
            StopBG();
            //手动播放时清空待播放列表
            if (!Auto)
            {
                // A manual play clears the queue, so automatic playback does not carry on after
                // it.
                WaitPlayList.Clear();
            }
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.UpdateVoiceRecordModule", "RequestUpdateVoiceRecord");
        }

        //恢复背景音
        public void PlayBG()
        {
            // In a voice room with IsCantPlayBG set, background audio stays muted.
            if (IsInRoom && IsCantPlayBG)
                return;
            TMAudioManager.Instance.MuteVolume(false);
        }

        //静音背景音
        public void StopBG()
        {
            TMAudioManager.Instance.MuteVolume(true);
        }

        //上传录好的语音
        public void UploadRecordingVoice()
        {
            // Nothing is queued without a current recording. Otherwise the recording waits in
            // WaitSendList for the SDK callbacks, and VoiceID moves on so the next recording gets
            // a different file name.
            if (CurRecordingData == null)
                return;
            SetMode(ZalbeRia.Mode.kModeRSTT);
            WaitSendList.Add(CurRecordingData);
            VoiceID++;
            if (VoiceID >= 10)
            {
                VoiceID = 0;
            }
            CurRecordingData = null;
        }

        //开始录音
        public void StartRecordingVoice(ENUM_ChatChannel InSendChannel, long IntoRoleID, long IntoGroupID)
        {
            // Without microphone permission, the first refusal only sets the ShouQuan_1
            // preference, and later refusals also show the hint. Every refusal opens the
            // authorization window and requests permission, and recording does not start.
            if (!ZalbeRia.Application.GetPhonePermission(0, true))
            {
                //没有麦克风权限，首次之后给出提示
                if (ZalbeRia.PlayerPrefs.GetInt("ShouQuan_1", 0) != 0)
                {
                    Super.HintMainText("ShouQuan_1");
                }
                else
                {
                    ZalbeRia.PlayerPrefs.SetInt("ShouQuan_1", 1);
                }
                UIViewManager.Instance.OpenWindow(UIViewID.Authorization, true, ZalbeRia.EPermissionType.EMicrophone.ToString());
                ZalbeRia.Application.AcquirePermissions(0);
                return;
            }
            SetMode(ZalbeRia.Mode.kModeRSTT);
            // While this is set, CMD_SPR_CHAT queues incoming voice and PlayVoice refuses, until
            // StopRecordingVoice or CancelRecordingVoice clears it.
            IsinRecording = true;
            CurRecordingData = new RecordingData(InSendChannel, IntoRoleID, IntoGroupID);
            ZalbeRia.SDKInterface.Instance.StartRecording(CurRecordingData.LocalPath);
        }

        //结束录音
        public void StopRecordingVoice()
        {
            // Stopping and cancelling both leave CurRecordingData in place; StartRecordingVoice
            // replaces it on the next recording.
            IsinRecording = false;
            ZalbeRia.SDKInterface.Instance.StopRecording();
            if (IsInRoom)
            {
                SetMode(ZalbeRia.Mode.kModeRealTime);
            }
        }

        //取消录音
        public void CancelRecordingVoice()
        {
            IsinRecording = false;
            ZalbeRia.SDKInterface.Instance.CancelRecording();
            if (IsInRoom)
            {
                SetMode(ZalbeRia.Mode.kModeRealTime);
            }
        }

        public void SetMode(ZalbeRia.Mode mode)
        {
            // Every voice mode switch in this module passes through here to the SDK.
            ZalbeRia.SDKInterface.Instance.SetMode(mode);
        }
        #endregion

        #region 清除某角色的聊天消息
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CLEARCHATTALK)]
        public static void CMD_SPR_CLEARCHATTALK(SocketConnectEventArgs e)
        {
            // Removes every message sent by the role from all channel lists and from AtMsgList,
            // walking backwards so RemoveAt skips nothing. It then tells the chat views to refresh
            // and to delete that role's lines; local history files are not touched.
            ClearChatTalk data = DataHelperEx.BytesToObject<ClearChatTalk>(e.bytesData, 0, e.bytesData.Length);
            if (data == null)
            {
                return;
            }
            long roleID = data.nRoleId;
            foreach (KeyValuePair<int, List<ChatMsg>> pair in Instance.m_lChatMsgList)
            {
                List<ChatMsg> list = pair.Value;
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].FromRoleId == roleID)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            for (int i = Instance.AtMsgList.Count - 1; i >= 0; i--)
            {
                if (Instance.AtMsgList[i].FromRoleId == roleID)
                {
                    Instance.AtMsgList.RemoveAt(i);
                }
            }
            UIEventCenter.Instance.Execute((int)UIEventIDHotfix.ChatMessageRefresh);
            UIEventCenter.Instance.Execute((int)UIEventIDHotfix.ChatMessageDelete, roleID);
            Debug.LogError(string.Format("ChatMessageDelete roleID {0}", roleID));
        }
        #endregion
    }
}
