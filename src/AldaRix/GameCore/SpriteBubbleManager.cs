/*
 * Shows speech bubbles above characters or any transform, one per ID, optionally plays an NPC
 * voice cue, and hides each bubble when its time runs out. Both ShowBubbleChat overloads take a
 * ChatInfoObj from a small pool or instantiate the prefab, attach it, and record it in
 * mActiveHeadInfos under its ID. Update must be called every frame. It collects expired, destroyed
 * or orphaned bubbles into mTempRemoveList and removes them afterwards, returning up to
 * ChatInfoPoolSize records to the pool and destroying the rest. All state is static, so every
 * caller shares the same bubbles, voice list and global show flag.
 */
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Audio;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 角色冒泡管理器
    /// </summary>
    public class SpriteBubbleManager
    {
        /// <summary>
        /// Holds one bubble: its key, its expiry time in Time.milliseconds, its text, and the
        /// widget parts, which are looked up once at creation so that reuse from the pool needs no
        /// further searches.
        /// </summary>
        public class ChatInfoObj
        {
            public long roleID;
            public int hideTime;
            public string content;
            public GameObject obj;
            public TMWidgetComponent widgetComponent;
            public PELLAREX.RichTextBlock contentText;

            static int infoCount = 0;
            /// <summary>
            /// Instantiates the bubble prefab and caches its widget component and the "Content"
            /// rich text. The as cast leaves contentText null if that widget is not a
            /// RichTextBlock.
            /// </summary>
            public static ChatInfoObj GetNew()
            {
                var info = new ChatInfoObj();
                info.obj = GameObject.InstantiatePrefab("/Game/Prefabs/NpcBubbleChat.NpcBubbleChat_C", false);
                infoCount++;

                info.widgetComponent = info.obj.GetComponent<TMWidgetComponent>();

                info.contentText = info.widgetComponent.FindWidgetByName("Content") as PELLAREX.RichTextBlock;
                return info;
            }
        }

        // chatInfo的对象池最大值
        public static int ChatInfoPoolSize = 4;
        // 屏蔽泡泡的NPC列表，Key为任务ID，Value为NPC列表
        static Dictionary<int, List<int>> mBubbleBlackList = null;
        /// <summary>
        /// Built on first access and then cached. If the main task ID is not positive at that
        /// moment, the cached table stays empty. The config value holds '|'-separated entries of
        /// the form "taskID;npcID,npcID...". For example, "101;5,6|102;7" gives {101: [5, 6], 102:
        /// [7]}. Entries without exactly two ';' parts are skipped, and a repeated task ID makes
        /// Dictionary.Add throw.
        /// </summary>
        static Dictionary<int, List<int>> BubbleBlackList
        {
            get
            {
                if(mBubbleBlackList == null)
                {
                    mBubbleBlackList = new Dictionary<int, List<int>>();
                    var taskID = NpcBehiviorLogic.GetMainDoingTask();
                    if(taskID > 0)
                    {
                        var val = UnifiedConfig.SpecialPara.GetStringData("MainTask_NoNpcPaoPao");                  
                        var idList = TMTools.ParseStringArray(val, '|');
                        if(idList!=null)
                        {
                            for(int i = 0; i < idList.Length; ++i)
                            {
                                var pairs = TMTools.ParseStringArray(idList[i], ';');
                                if(pairs!=null && pairs.Length == 2)
                                {
                                    var key = LibExt.SafeToInt32(pairs[0], 0);
                                    string[] vals = TMTools.ParseStringArray(pairs[1], ',');
                                    if(vals!=null)
                                    {
                                        var value = new List<int>();
                                        for (int n = 0; n < vals.Length; ++n)
                                        {
                                            value.Add(LibExt.SafeToInt32(vals[n],0));
                                        }
                                        mBubbleBlackList.Add(key, value);
                                    }
                                }
                            }
                        }
                    }
                }
                return mBubbleBlackList;
            }
        }

        /// <summary>
        /// 显示角色头顶气泡
        /// </summary>
        /// <param name="sprite">角色</param>
        /// <param name="content">内容</param>
        /// <param name="showTime">显示时间（毫秒），须大于0</param>
        /// <param name="voice">播放语音，只对NPC生效</param>
        /// <Remark>同一个角色只会显示一个气泡</Remark>
        public static void ShowBubbleChat(GSprite sprite, string content, int showTime, string voice = null)
        {
            // Rejects null sprites, a missing root transform (the bubble would have nowhere to
            // attach) and a non-positive showTime (the bubble would expire at once).
            if (sprite == null || ((sprite.RootTrans == null || showTime <= 0 )))
                return;
            // NPCs listed for the current main task get no bubble at all, and no voice either.
            if (InBubbleBlackList(sprite.ExtensionID))
                return;
            // While bubbles are globally hidden, requests are dropped rather than queued.
            if (!IsShowAllBubble)
                return;

            ChatInfoObj chatInfo;
            // An existing bubble for this role only has its text replaced; its expiry time and
            // position stay as they were.
            if (mActiveHeadInfos.TryGetValue(sprite.RoleID, out chatInfo))
            {
                if (!chatInfo.obj)
                {
                    mActiveHeadInfos.Remove(sprite.RoleID);
                }
                else
                {
                    // content is a format string whose {0} becomes the player's role name. Braces
                    // that do not form a valid placeholder make string.Format throw.
                    SetContent(chatInfo, string.Format(content,Global.Data.RoleName));
                }
            }
            else
            {
                string formattedContent = string.Format(content,Global.Data.RoleName);
                ChatInfoObj info = GetChatInfo();
                mActiveHeadInfos.Add(sprite.RoleID, info);

                info.roleID = sprite.RoleID;
                info.hideTime = Time.milliseconds + showTime;
                // The content is formatted with the player's role name, and the formatted string
                // is both stored and displayed.
                info.content = formattedContent;
                info.obj.cachedTransform.AttachTo(sprite.RootTrans, EAttachMethod.SnapToTarget);
                // Height is measured along local Z: the body height plus a fixed 55 units above
                // the root.
                info.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight + 55);
                info.widgetComponent.SetVisible(true, false);

                SetContent(info, formattedContent);

                VisibleBubble++;

                // Voice plays only for NPCs, and only after mNextPlayVoiceTime, which
                // StopAllBubbleVoice can push forward.
                if (sprite.SpriteType == GSpriteTypes.NPC
                    && Time.milliseconds > mNextPlayVoiceTime)
                {
                    // Voice is skipped while an NPC dialog is open or an NPC talk line is playing,
                    // so a bubble voice never overlaps either one.
                    if (!string.IsNullOrEmpty(voice) && !GameInstance.LocalData.IsOpenNpcDialog
                        && !TMAudioManager.Instance.IsPlayNPCTalkLine())
                    {
                        // A cached cue plays immediately. Otherwise the cue is loaded
                        // asynchronously and played from the load callback.
                        if (CriAtomStatics.IsCueCached(voice))
                        {
                            int bubbleVoiceId = TMAudioManager.PlayCue2DSync(voice, 1f);
                            // The list is created with capacity 8 and this check runs before every
                            // Add, so at most 8 cue players are tracked. With 8 already tracked,
                            // the oldest (index 0) is stopped and dropped first.
                            if (mBubbleVoiceList.Count >= mBubbleVoiceList.Capacity)
                            {
                                CriAtomStatics.StopCuePlayer(mBubbleVoiceList[0]);
                                mBubbleVoiceList.RemoveAt(0);
                            }
                            mBubbleVoiceList.Add(bubbleVoiceId);
                        }
                        else
                        {
                            // Only one voice load may be pending. A newer bubble cancels the older
                            // request, so two voices do not start when both loads finish.
                            if(mVoiceAsyncHandler != 0)
                            {
                                AssetManager.StopLoadAsset(mVoiceAsyncHandler);
                            }

                            mVoiceAsyncHandler = AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath(voice), (success) =>
                            {
                                // Cleared first, whether or not loading succeeded, so that
                                // StopAllBubbleVoice and later calls see no pending load.
                                mVoiceAsyncHandler = 0;
                                if (success)
                                {
                                    int bubbleVoiceId = TMAudioManager.PlayCue2DSync(voice, 1f);
                                    if (mBubbleVoiceList.Count >= mBubbleVoiceList.Capacity)
                                    {
                                        CriAtomStatics.StopCuePlayer(mBubbleVoiceList[0]);
                                        mBubbleVoiceList.RemoveAt(0);
                                    }
                                    mBubbleVoiceList.Add(bubbleVoiceId);
                                }
                            }, 0);
                        }
                    }                    

                    // The NPC table ID is the role ID minus this fixed base. The NPC's offset then
                    // shifts the bubble, element 1 along X and element 0 along Z, whether or not a
                    // voice played.
                    int npcTableID = (int)(sprite.RoleID - 2130706432L);
                    var npc = NPCInfoVO.GetVO(npcTableID);
                    if (npc != null)
                    {
                        info.obj.cachedTransform.localPosition += new Vector3(npc.NpcBubbleOffset[1], 0, npc.NpcBubbleOffset[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Stops every tracked bubble voice and cancels a pending load. A positive
        /// inNoBubbleVoiceTime also blocks new bubble voices for that many milliseconds; the
        /// default -1 leaves the block time unchanged.
        /// </summary>
        public static void StopAllBubbleVoice(int inNoBubbleVoiceTime = -1)
        {
            if(inNoBubbleVoiceTime > 0)
            {
                mNextPlayVoiceTime = Time.milliseconds + inNoBubbleVoiceTime;
            }

            if (mVoiceAsyncHandler != 0)
            {
                AssetManager.StopLoadAsset(mVoiceAsyncHandler);
                mVoiceAsyncHandler = 0;
            }

            if (mBubbleVoiceList.Count <= 0)
                return;
            for (int i = 0; i < mBubbleVoiceList.Count; ++i)
            {
                CriAtomStatics.StopCuePlayer(mBubbleVoiceList[i]);
            }
            mBubbleVoiceList.Clear();
        }

        /// <summary>
        /// Variant for any transform. The caller supplies the attach offset and the key; there is
        /// no blacklist check, name formatting or voice, and rotation is reset. Returns false only
        /// when bubbles are globally hidden. Update never checks non-positive ids against sprites,
        /// so those bubbles go away only by timeout, by destruction or through RemoveBubble.
        /// </summary>
        public static bool ShowBubbleChat(Transform rootTransform, Vector3 offset, long id, string content, int showTime)
        {
            if (!IsShowAllBubble)
                return false;
            ChatInfoObj chatInfo;
            if(mActiveHeadInfos.TryGetValue(id, out chatInfo))
            {
                if(!chatInfo.obj)
                {
                    mActiveHeadInfos.Remove(id);
                }
                else
                {
                    // As in the sprite overload, reuse only swaps the text and keeps the old
                    // expiry time.
                    SetContent(chatInfo, content);
                    return true;
                }
            }
            ChatInfoObj info = GetChatInfo();
            info.roleID = id;
            info.hideTime = Time.milliseconds + showTime;
            info.content = content;
            info.obj.cachedTransform.AttachTo(rootTransform, EAttachMethod.SnapToTarget);
            info.obj.cachedTransform.localPosition = offset;
            info.obj.cachedTransform.localEulerAngles = Vector3.zero;
            info.widgetComponent.SetVisible(true, false);

            SetContent(info, content);

            VisibleBubble++;
            mActiveHeadInfos.Add(id, info);
            return true;
        }

        /// <summary>
        /// Does nothing while bubbles are hidden, so expired bubbles stay until bubbles are shown
        /// again and are removed on the next call after that.
        /// </summary>
        public static void Update()
        {
            if (!IsShowAllBubble)
                return;
            // Entries are only collected here, because removing from a Dictionary while
            // enumerating it would throw.
            var iter = mActiveHeadInfos.GetEnumerator();
            while (iter.MoveNext())
            {
                var chatInfo = iter.Current.Value;
                if (Time.milliseconds >= chatInfo.hideTime || !chatInfo.obj)
                {
                    mTempRemoveList.Add(chatInfo);
                    continue;
                }

                // Positive keys are treated as sprite role IDs. A missing sprite, or one with
                // VLife at or below zero, loses its bubble.
                if (iter.Current.Key > 0)
                {
                    GSprite sprite = ObjectsManager.FindSprite(iter.Current.Key);
                    if (sprite == null || sprite.VLife <= 0)
                    {
                        mTempRemoveList.Add(chatInfo);
                        continue;
                    }
                }
            }

            if (mTempRemoveList.Count > 0)
            {
                for (int index = 0; index < mTempRemoveList.Count; ++index)
                {
                    var chatInfo = mTempRemoveList[index];
                    // Skips entries already removed, because Remove returns false for them, such
                    // as a bubble queued both by RemoveBubble and by this loop.
                    if(chatInfo == null || !mActiveHeadInfos.Remove(chatInfo.roleID))
                    {
                        continue;
                    }
                    // Up to ChatInfoPoolSize (4) records are kept hidden and detached for reuse.
                    // Any records beyond that have their object destroyed.
                    if (mHeadInfoPool.Count < ChatInfoPoolSize)
                    {
                        ReleaseChatInfo(chatInfo);
                        mHeadInfoPool.Add(chatInfo);
                    }
                    else
                    {
                        chatInfo.obj.Destroy();
                    }
                }

                mTempRemoveList.Clear();
            }
        }

        public static void SetContent(ChatInfoObj info, string content)
        {
            info.contentText.text = content;
        }

        /// <summary>
        /// Takes records from the end of the pool and discards any whose object or widget is gone.
        /// It instantiates a new prefab only when no usable record remains. Pooled widgets are made
        /// visible here, and the callers set them visible again after attaching.
        /// </summary>
        public static ChatInfoObj GetChatInfo()
        {
            ChatInfoObj ret = null;
            while (mHeadInfoPool.Count > 0)
            {
                ret = mHeadInfoPool[mHeadInfoPool.Count - 1];
                mHeadInfoPool.RemoveAt(mHeadInfoPool.Count - 1);

                if (ret != null && ret.obj != null && ret.widgetComponent != null)
                {
                    ret.widgetComponent.SetVisible(true, false);
                    return ret;
                }
                else
                {
                    ret = null;
                    continue;
                }
            }

            if (ret == null)
            {
                ret = ChatInfoObj.GetNew();
            }

            return ret;
        }

        /// <summary>
        /// Changes the widget visibility of active bubbles only when the flag actually changes.
        /// Pooled bubbles stay hidden.
        /// </summary>
        public static void ShowAllBubble(bool show)
        {
            if (show != IsShowAllBubble)
            {
                var iter = mActiveHeadInfos.GetEnumerator();
                while (iter.MoveNext())
                {
                    var chatInfo = iter.Current.Value;
                    if( chatInfo.widgetComponent) chatInfo.widgetComponent.SetVisible(show, false);
                }
            }

            IsShowAllBubble = show;
        }

        /// <summary>
        /// Only queues the bubble. It is removed, then pooled or destroyed, on the next Update that
        /// runs while bubbles are shown.
        /// </summary>
        public static void RemoveBubble(long IDRoleID)
        {
            ChatInfoObj chatInfo = null;
            mActiveHeadInfos.TryGetValue(IDRoleID, out chatInfo);
            if(chatInfo != null)
            {
                mTempRemoveList.Add(chatInfo);
            }
        }

        /// <summary>
        /// Forgets the pooled records without destroying their objects and lifts any voice block.
        /// Active bubbles are left untouched.
        /// </summary>
        public static void Clear()
        {
            mHeadInfoPool.Clear();
            mNextPlayVoiceTime = 0;
        }

        /// <summary>
        /// Hides the widget and detaches it, so a pooled bubble no longer follows its last target.
        /// VisibleBubble is decremented only if the widget was visible.
        /// </summary>
        public static void ReleaseChatInfo(ChatInfoObj chatInfo)
        {
            if (!chatInfo.obj || !chatInfo.widgetComponent)
                return;
            if (chatInfo.widgetComponent.visible)
            {
                chatInfo.widgetComponent.SetVisible(false, false);
                VisibleBubble--;
            }
            if (chatInfo.obj.cachedTransform != null)
            {
                chatInfo.obj.cachedTransform.Detach();
            }
        }

        /// <summary>
        /// The current main task is read on each call, so the NPC list that applies changes as the
        /// task changes, although the table itself is fixed after its first build.
        /// </summary>
        private static bool InBubbleBlackList(int npcID)
        {
            if (BubbleBlackList != null)
            {
                int taskID = NpcBehiviorLogic.GetMainDoingTask();
                List<int> blackList = null;
                if (BubbleBlackList.TryGetValue(taskID, out blackList))
                {
                    return blackList.Contains(npcID);
                }
            }
            return false;
        }

        /// <summary>
        /// Active bubbles keyed by role ID or by the caller's id. Each key has at most one bubble.
        /// </summary>
        static Dictionary<long, ChatInfoObj> mActiveHeadInfos = new Dictionary<long, ChatInfoObj>();

        static List<ChatInfoObj> mHeadInfoPool = new List<ChatInfoObj>(8);

        static List<ChatInfoObj> mTempRemoveList = new List<ChatInfoObj>(8);

        static List<int> mBubbleVoiceList = new List<int>(8);

        /// <summary>
        /// Handle of the pending voice load; 0 means no load is pending.
        /// </summary>
        static long mVoiceAsyncHandler = 0;

        /// <summary>
        /// Incremented for each new bubble and decremented when a visible one is released.
        /// </summary>
        static int VisibleBubble = 0;

        static bool IsShowAllBubble = true;

        /// <summary>
        /// Time in Time.milliseconds before which no new bubble voice starts.
        /// </summary>
        static int mNextPlayVoiceTime = 0;
    }
}
