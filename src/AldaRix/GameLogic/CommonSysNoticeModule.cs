/*
 * Turns server bulletin and goods-award packets into system notices. Each notice is a MsgInfo
 * placed on a shared static queue and echoed to the chat module. ShowSysNotice gives each message
 * a client priority from its server priority and its sender, queues it, and opens the ComSysNotice
 * window. GetNextMsg then discards the message that is playing and any with priority 0, and picks
 * the queued message with the highest client priority. All queue state is static and is shared by
 * every caller; reconnecting or resetting data empties it.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using AldaRix.Network;
    using AldaRix.SDKManagement;
    using Server.Data;
    using Server.Tools;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using ZalbeRia;

    public class CommonSysNoticeModule : LogicModuleBase
    {
        /// <summary>
        /// Counter for MsgInfo IDs, incremented for each queued notice so that GetNextMsg can tell
        /// the current message apart by ID.
        /// </summary>
        public static int IDer = 0;
        public static int MAX_MSG = 20;
        /// <summary>
        /// ID and server priority of the message last returned by GetNextMsg; -1 matches no ID,
        /// because IDs start at 0.
        /// </summary>
        public static int CurPlayID = -1;
        public static int CurPlayPriority = 0;
        public static List<MsgInfo> MsgList = new List<MsgInfo>();
        /// <summary>
        /// Scratch list for GetNextMsg, so MsgList is not changed while it is scanned.
        /// </summary>
        public static List<MsgInfo> DelList = new List<MsgInfo>();

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BULLETINMSG)]
        public static void CMD_SPR_BULLETINMSG(SocketConnectEventArgs e)
        {
            Server.Data.BulletinMsgData bulletinMsgData = DataHelper.BytesToObject<Server.Data.BulletinMsgData>(e.bytesData, 0, e.bytesData.Length);
            // A bulletin whose trimmed text is "0" is dropped, as is one with MsgType 0.
            if (bulletinMsgData != null && Global.StringTrim(bulletinMsgData.BulletinText) != "0")
            {
                if (bulletinMsgData.MsgType != 0)
                {
                    if (bulletinMsgData.MsgType == 1 || bulletinMsgData.MsgType == 4)
                    {
                        // Type 1 bulletins are shown only when the Bulletin system is open; type 4
                        // skips that gate.
                        if (!SystemOpen.IsGongNengOpend(SystemOpenID.Bulletin, false, false, false) && 4 != bulletinMsgData.MsgType)
                        {
                            return;
                        }
                        MsgInfo msgInfo = new MsgInfo();
                        msgInfo.ID = IDer++;
                        msgInfo.MsgType = (MsgWithGoodsType)bulletinMsgData.MsgType;
                        msgInfo.Priority = bulletinMsgData.Priority;
                        msgInfo.Content = bulletinMsgData.BulletinText;
                        msgInfo.SrcRoleID = bulletinMsgData.SrcRoleID;
                        // Text of the form "A#12#B" becomes A, then the name of server 12, then
                        // ".", then B; anything that does not split into exactly three parts, or
                        // whose middle part does not convert to a positive ID, is left as is.
                        if (msgInfo.Content.Contains("#"))
                        {
                            string[] serverNameArr = msgInfo.Content.Split('#');
                            if (serverNameArr != null && serverNameArr.Length == 3)
                            {
                                int serverID = ConvertExt.SafeConvertToInt32(serverNameArr[1]);
                                if (serverID > 0)
                                {
                                    msgInfo.Content = serverNameArr[0] + IServerListService.Instance.GetServerName(serverID) + "." + serverNameArr[2];
                                }
                            }
                        }
                        CommonSysNoticeModule.ShowSysNotice(msgInfo);
                        ModuleManager.Instance.GetUILogic<ChatModule>().AddSystemMessage(msgInfo.Content);
                    }
                    else if (bulletinMsgData.MsgType == 2)
                    {
                        // Type 2 text goes to the AddictionWarn window rather than to the notice
                        // queue.
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.AddictionWarn, delegate(UIView args)
                        {
                            AddictionWarnView view = args as AddictionWarnView;
                            view.ServerData(bulletinMsgData.BulletinText);
                        }, true, new object[0]);
                    }
                    else if (bulletinMsgData.MsgType == 3)
                    {
                        // Type 3 bulletins reach only the chat log, not the scrolling notice.
                        ModuleManager.Instance.GetUILogic<ChatModule>().AddSystemMessage(bulletinMsgData.BulletinText);
                    }
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GOODSSYSTEMNOTICE)]
        public static void CMD_SPR_GOODSSYSTEMNOTICERespond(SocketConnectEventArgs e)
        {
            Server.Data.NotifyMsgWithGoodsData notifyMsgWithGoodsData = DataHelper.BytesToObject<Server.Data.NotifyMsgWithGoodsData>(e.bytesData, 0, e.bytesData.Length);
            if (notifyMsgWithGoodsData != null)
            {
                MsgInfo msgInfo = new MsgInfo();
                // SrcRoleID is left at 0 here, so ShowSysNotice does not treat goods notices as
                // the player's own.
                msgInfo.MsgType = (MsgWithGoodsType)notifyMsgWithGoodsData.index;
                msgInfo.Priority = notifyMsgWithGoodsData.priority;
                msgInfo.ID = IDer++;
                switch ((MsgWithGoodsType)notifyMsgWithGoodsData.index)
                {
                    case MsgWithGoodsType.BroadcastInfos:
                        {
                            msgInfo.Content = notifyMsgWithGoodsData.text;
                            CommonSysNoticeModule.ShowSysNotice(msgInfo);
                            ModuleManager.Instance.GetUILogic<ChatModule>().AddSystemMessage(msgInfo.Content);
                            break;
                        }
                    case MsgWithGoodsType.GoodsAwards:
                        {
                            List<GoodsData> dataList = notifyMsgWithGoodsData.goodsDataList;
                            if (dataList != null && dataList.Count > 0)
                            {
                                // Entries with the same GoodsID are merged by adding their counts
                                // into the first GoodsData seen, so the received objects are
                                // changed in place; for example, two entries of counts 3 and 2
                                // yield one entry of 5.
                                Dictionary<int, GoodsData> dictOfList = new Dictionary<int, GoodsData>();
                                for (int i = 0; i < dataList.Count; i++)
                                {
                                    if (dictOfList.ContainsKey(dataList[i].GoodsID))
                                    {
                                        dictOfList[dataList[i].GoodsID].GCount += dataList[i].GCount;
                                    }
                                    else
                                    {
                                        dictOfList.Add(dataList[i].GoodsID, dataList[i]);
                                    }
                                }
                                StringBuilder goodsText = new StringBuilder();
                                int tag = 0;
                                Dictionary<int, GoodsData>.Enumerator enumerator = dictOfList.GetEnumerator();
                                while (enumerator.MoveNext())
                                {
                                    GoodsData item = enumerator.Current.Value;
                                    // The tag gives each image its own id (imageid0, imageid1, …)
                                    // and decides where the "、" separators go, so that none
                                    // follows the last item.
                                    string altas = ChatModule.GetTextColoeByGoodsIDHTMLWithImage(item, "imageid" + tag, item.GCount);
                                    goodsText.Append(altas);
                                    if (tag != dictOfList.Count - 1)
                                    {
                                        goodsText.Append("、");
                                    }
                                    tag++;
                                }
                                // The server text is a format string: {0} is param1, prefixed by
                                // the server name and "." when serverID is positive, and {1} is
                                // the joined goods text.
                                msgInfo.Content = string.Format(notifyMsgWithGoodsData.text, (notifyMsgWithGoodsData.serverID <= 0) ? notifyMsgWithGoodsData.param1 : (IServerListService.Instance.GetServerName(notifyMsgWithGoodsData.serverID) + "." + notifyMsgWithGoodsData.param1), goodsText.ToString());
                                CommonSysNoticeModule.ShowSysNotice(msgInfo);
                                ModuleManager.Instance.GetUILogic<ChatModule>().AddSystemMessage(msgInfo.Content);
                                dictOfList.Clear();
                            }
                            else
                            {
                                Debug.LogError("CMD_SPR_GOODSSYSTEMNOTICERespond ERROR dataList == null or dataList.Count == 0 : ", false, false);
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The queue is static, so it is emptied here by hand to drop notices from the previous
        /// connection.
        /// </summary>
        public override void OnReconnect()
        {
            base.OnReconnect();
            MsgList.Clear();
            DelList.Clear();
        }

        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            MsgList.Clear();
            DelList.Clear();
        }

        public static MsgInfo GetNextMsg()
        {
            MsgInfo result;
            // Clears out the message that was playing and any with server priority 0 before
            // choosing the next one.
            for (int i = 0; i < CommonSysNoticeModule.MsgList.Count; i++)
            {
                if (CommonSysNoticeModule.MsgList[i].ID == CommonSysNoticeModule.CurPlayID || CommonSysNoticeModule.MsgList[i].Priority == 0)
                {
                    CommonSysNoticeModule.DelList.Add(CommonSysNoticeModule.MsgList[i]);
                }
            }
            for (int j = 0; j < CommonSysNoticeModule.DelList.Count; j++)
            {
                CommonSysNoticeModule.MsgList.Remove(CommonSysNoticeModule.DelList[j]);
            }
            CommonSysNoticeModule.DelList.Clear();
            result = null;
            if (CommonSysNoticeModule.MsgList.Count > 0)
            {
                // Scans client priorities from 4 down to 1 and takes the first match in list
                // order; for example, with client priorities [1, 3, 3], the earlier of the two 3s
                // is chosen. A message whose ClientPriority is outside 1–4 is never returned.
                for (int p = 4; p >= 1; p--)
                {
                    MsgInfo msgInfo = CommonSysNoticeModule.MsgList.Find(delegate(MsgInfo x)
                    {
                        return x.ClientPriority == p;
                    });
                    if (msgInfo != null)
                    {
                        result = msgInfo;
                        break;
                    }
                }
            }
            if (result != null)
            {
                CommonSysNoticeModule.CurPlayPriority = result.Priority;
                CommonSysNoticeModule.CurPlayID = result.ID;
            }
            return result;
        }

        public static void ShowSysNotice(MsgInfo msg)
        {
            // Notices that arrive while the game is paused are discarded, not deferred.
            if (GameInstance.LocalData.IsInPauseing)
            {
                return;
            }
            if (msg != null)
            {
                // The player's own Normal or Importent messages get client priority 3, above the 1
                // or 2 used for others; Force always gets 4, and any other server priority leaves
                // ClientPriority at 0.
                switch ((NoticeType)msg.Priority)
                {
                    case NoticeType.Normal:
                        if (msg.SrcRoleID == Global.Data.RoleID)
                        {
                            msg.ClientPriority = 3;
                        }
                        else
                        {
                            msg.ClientPriority = 1;
                        }
                        break;
                    case NoticeType.Importent:
                        if (msg.SrcRoleID == Global.Data.RoleID)
                        {
                            msg.ClientPriority = 3;
                        }
                        else
                        {
                            msg.ClientPriority = 2;
                        }
                        break;
                    case NoticeType.Force:
                        msg.ClientPriority = 4;
                        break;
                }
                // Priority-1 messages are dropped once the queue already holds more than 20
                // entries, so this path lets the queue reach 21 at most; other priorities are
                // always queued.
                if (msg.Priority == 1)
                {
                    if (CommonSysNoticeModule.MsgList.Count > 20)
                    {
                        return;
                    }
                    msg.AddTime = TimeManager.GetCorrectLocalTime();
                    CommonSysNoticeModule.MsgList.Add(msg);
                }
                else
                {
                    msg.AddTime = TimeManager.GetCorrectLocalTime();
                    CommonSysNoticeModule.MsgList.Add(msg);
                    switch ((NoticeType)msg.Priority)
                    {
                        case NoticeType.Importent:
                            break;
                        case NoticeType.Force:
                            // Force messages also raise ChangeContent so that an open notice view
                            // can switch to them.
                            UIEventCenter.Instance.Execute(EventType.ChangeContent, new object[0]);
                            break;
                    }
                }
                // The window is opened for each accepted message, including ones added to an
                // already populated queue.
                UIViewManager.Instance.OpenWindow(UIViewID.ComSysNotice, true, new object[0]);
            }
        }
    }
}
