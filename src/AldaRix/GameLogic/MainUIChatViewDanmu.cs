/*
 * Shows chat messages as lines of text scrolling right to left across a fixed number of rows.
 * OnOpen works out the visible width in design units, loads row and speed settings from config,
 * and subscribes to new-message and delete events. GetNewMsg filters by level and settings, picks
 * a random row with room and places the new entry at the right edge. OnUpdate places every entry
 * from the time since it was created and removes entries that have left the screen.
 * CurrentDanMuCount tracks how many are live.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class MainUIChatViewDanmu : UIView
    {
        //弹幕的行数
        public int DanmuLineCount = 5;

        //总的弹幕条数
        public int DanmuCount = 20 ;

        //每行的高度
        public int DanmuLineHeight = 100;

        //弹幕速度
        public int DanmuSpeed_n = 200;

        //每行一个延迟
        public int DanmuSpeed_K = 5;

        //弹幕的宽度
        public float DanmuWidth = 1300;

        //每个同一行弹幕之间的间距
        public int DanmuInterval = 100;

        //第一行的Y坐标，为了排版方便
        public int DanmuFirstLine = 0;

        //五行弹幕
        public List<List<DanmuLine>> DanmuList = new List<List<DanmuLine>>();

        /// <summary>
        /// Live entries; raised in GetNewMsg and lowered whenever an entry is removed in OnUpdate
        /// or on delete.
        /// </summary>
        public int CurrentDanMuCount = 0;

        public ChatModule mLogic;

        public CanvasPanel CanvasPanelDanmu;

        public bool mIsMainUI = true;

        protected internal override void OnOpen(params object[] paras)
        {
            this.mLogic = ModuleManager.Instance.GetUILogic<ChatModule>();
            mMainWindow = LoadUI(GetUIPath(), false, false);
            AddToViewport();

            if (paras != null && paras.Length != 0)
            {
                this.mIsMainUI = (bool)paras[0];
                Debug.LogWarning("Open ChatPanal 0 " + mIsMainUI.ToString());
            }

            CanvasPanelDanmu = this.mMainWindow.GetWidgetByName("CanvasPanelDanmu") as CanvasPanel;

            // Rows are built with the default count, before config is read; GetNewMsg rebuilds the
            // list if config asks for more rows.
            for (int i = 0; i < DanmuLineCount; i++)
            {
                DanmuList.Add(new List<DanmuLine>());
            }

            float width = ZalbeRia.Screen.width;
            float height = ZalbeRia.Screen.height;

            //应该是根据三个参数进行判定的，
            //1.屏幕方向，
            //2.宽比例，
            //3.高比例，
            //那么，首先，我们可以假定 横向的尺寸是 1334（固定参数）
            //然后
            //宽度固定的情况下：
            //屏幕自适应模式(比率固定)，游戏区域已经按设计预留/加黑边
            //为同一窗口宽度下的iphone4/3.5寸，应该展示范围为1334*750，关键点在于宽度
            //为同一窗口宽度下的iphone5/4寸，应该展示范围为1334*846，关键点还是宽度
            //也就是说，它的宽度不变，高度可以变化

            //高度固定的情况下：
            //适应高度全拉伸模式(适应分辨率固定)
            //为同一窗口高度下的iphone4/3.5寸，应该展示范围为1334*750，关键点在于宽度
            //当然铁定是横着的，所以这里不用考虑竖的情况
            int widthOn = 1334, heightOn = 750;
            float widthScale = 0f, heightScale = 0f;

            // widthScale is the 750/1334 design aspect, about 0.562; heightScale is the screen's
            // height/width.
            widthScale = (float)heightOn / widthOn;
            heightScale = (float)height / width;

            //如果高度比例大于宽度比例
            if (heightScale > widthScale)
            {
                // Screens no wider than the design keep 1334; e.g. 1920x1080 gives 0.5625 > 0.562.
                this.DanmuWidth =widthOn;
            }
            else
            {
                //当高度比例小于宽度比例，比如 2 小于 2.2 
                this.DanmuWidth = (width * (heightOn / (float)height));
            }

            // Config overrides the field defaults; the row list was already sized with the default
            // row count.
            DanmuLineCount = UnifiedConfig.SpecialPara.GetIntData("DanmuLineCount");
            DanmuCount = UnifiedConfig.SpecialPara.GetIntData("DanmuCount");
            DanmuLineHeight = UnifiedConfig.SpecialPara.GetIntData("DanmuLineHeight");
            DanmuSpeed_n = UnifiedConfig.SpecialPara.GetIntData("DanmuSpeed_n");
            DanmuSpeed_K = UnifiedConfig.SpecialPara.GetIntData("DanmuSpeed_K");
            DanmuInterval = UnifiedConfig.SpecialPara.GetIntData("DanmuInterval");
            DanmuFirstLine = UnifiedConfig.SpecialPara.GetIntData("DanmuFirstLine");

            RegisterUIEvent(EventType.ChatNewMessage, UpdataNewMsg);

            //删除所有当前的消息漂浮窗
            RegisterUIEvent(EventType.ChatMessageDelete, this.OnChatMessageDeleteEvent);
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Chat/MainUIChat_2";
        }

        public void UpdataNewMsg(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            if (eventObj != null)
            {
                // A message is taken from Param[0] only when at least two parameters are present;
                // otherwise the module is asked for the newest message.
                if (eventObj.Param != null && eventObj.Param.Length > 1)
                {
                    ChatMsg chatMsg = eventObj.Param[0] as ChatMsg;
                    GetNewMsg(ENUM_ChatChannel.GeneralChannel, chatMsg);
                }
                else
                {
                    GetNewMsg(ENUM_ChatChannel.GeneralChannel);
                }
            }
        }

        //这个时候，才开始获取新的信息
        public void GetNewMsg(ENUM_ChatChannel eChannelType, ChatMsg chatMsg = null)
        {
            //判断玩家等级
            int levelShow = UnifiedConfig.SpecialPara.GetIntData("LevelShow");
            // Players below the configured level get no scrolling messages at all.
            if (Global.Data.roleData.Level < levelShow)
            {
                return;
            }

            if (chatMsg == null)
            {
                chatMsg = this.mLogic.GetNewMsg(eChannelType);
            }

            //自己设置的弹幕信息，是否打开了弹幕开关，必须设定了该频道，消息本身的Danmu字段必须允许进行弹幕的处理，那么就会生成弹幕
            if (this.mLogic.GetboolSetting(chatMsg.eChatType, ChatConfigOperate.Barrage) == true
                && chatMsg.Danmu == true)
            {
                // Strictly greater, so with DanmuCount 20 a 21st entry is still added and the next
                // one is dropped.
                if (this.CurrentDanMuCount > this.DanmuCount) return;

                DanmuLine danmuLine = new DanmuLine(chatMsg, Global.GetCorrectLocalTime());

                // Rebuilding the rows drops any entries already tracked there.
                if (DanmuList == null || DanmuList.Count < DanmuLineCount)
                {
                    DanmuList = new List<List<DanmuLine>>();
                    for (int i = 0; i < DanmuLineCount; i++)
                    {
                        DanmuList.Add(new List<DanmuLine>());
                    }
                }

                List<int> minDanmu = new List<int>();
                int maxIndex = -1;
                for (int i = 0; i < DanmuLineCount; i++)
                {
                    if (DanmuList[i] == null) DanmuList[i] = new List<DanmuLine>();

                    var b = DanmuList[i].Count;
                    if (DanmuList[i].Count == 0)
                    {
                        minDanmu.Add(i);
                        continue;
                    }

                    // A row is free when its last entry's left edge has moved past DanmuWidth
                    // minus its width minus DanmuInterval; with 1334, 300 and 100, that means x
                    // below 934.
                    if (DanmuList[i][b - 1].PrefabWidget_DanmuLine.slotPosition.x < DanmuWidth - DanmuList[i][b - 1].PrefabWidget_DanmuLine.DesiredSize.x - DanmuInterval)
                    {
                        minDanmu.Add(i);
                        continue;
                    }
                }

                // Picks a random free row; if no row is free, maxIndex stays -1 and the message is
                // dropped.
                if (maxIndex == -1 && minDanmu.Count > 0)
                    maxIndex = minDanmu[ZalbeRia.Random.Range(0, minDanmu.Count)];


                if (maxIndex < 0) return;

                DanmuList[maxIndex].Add(danmuLine);
                CanvasPanelDanmu.AddChild(danmuLine.PrefabWidget_DanmuLine);
                danmuLine.InitImage();
                danmuLine.PrefabWidget_DanmuLine.slotPosition = new Vector2(DanmuWidth, maxIndex * DanmuLineHeight + DanmuFirstLine);
                this.CurrentDanMuCount++;
            }
        }

        //更新每一个弹幕的位置等数据，
        //同时判断是否已经执行完毕，如果执行完毕的话，那么就删除该弹幕，并且将弹幕的个数减少一个
        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (DanmuList == null) return;
            for (int i = 0; i < DanmuList.Count; i++)
            {
                if (DanmuList[i] == null) DanmuList[i] = new List<DanmuLine>();

                for (int j = DanmuList[i].Count - 1; j >= 0; j--)
                {
                    // Speed in units per second grows with text width: width 400, n 200, K 5 gives
                    // (400/200 + 1)*5 = 15.
                    var delayTime = DanmuList[i][j].PrefabWidget_DanmuLine.DesiredSize.x / DanmuSpeed_n + 1;
                    delayTime *= DanmuSpeed_K;
                    DanmuList[i][j].PrefabWidget_DanmuLine.slotSize = DanmuList[i][j].PrefabWidget_DanmuLine.DesiredSize;
                    // Position comes from elapsed time since BeginTime in ms, not from the
                    // previous frame, so a skipped frame does not slow the scroll.
                    DanmuList[i][j].PrefabWidget_DanmuLine.slotPosition = new Vector2(((DanmuList[i][j].BeginTime - Global.GetCorrectLocalTime()) / 1000f) * delayTime + DanmuWidth, DanmuList[i][j].PrefabWidget_DanmuLine.slotPosition.y);
                    // An entry is removed once it is fully past the left edge plus 20 units;
                    // walking j backward keeps RemoveAt from skipping items.
                    if (DanmuList[i][j].PrefabWidget_DanmuLine.slotPosition.x < -1 *
                        (DanmuList[i][j].PrefabWidget_DanmuLine.DesiredSize.x + 20))
                    {
                        CanvasPanelDanmu.RemoveChild(DanmuList[i][j].PrefabWidget_DanmuLine);
                        DanmuList[i].RemoveAt(j);
                        this.CurrentDanMuCount--;
                    }
                }
            }
        }

        protected override void OnVisible()
        {
            base.OnVisible();
        }

        /// <summary>
        /// Param[0] must be a boxed long role id; every entry from that sender is removed from all
        /// rows.
        /// </summary>
        public void OnChatMessageDeleteEvent(EventObject eventObj)
        {
            DefaultEventObject _param = eventObj as DefaultEventObject;
            if (_param != null && _param.Param != null && _param.Param.Length >= 1)
            {
                long fromRoleId = (long)_param.Param[0];

                if (this.DanmuList == null)
                    return;

                for (int i = 0; i < DanmuList.Count; i++)
                {
                    if (DanmuList[i] != null)
                    {
                        for (int j = DanmuList[i].Count - 1; j >= 0; j--)
                        {
                            if (DanmuList[i][j].mchatMsg != null && DanmuList[i][j].mchatMsg.FromRoleId == fromRoleId)
                            {
                                this.CanvasPanelDanmu.RemoveChild(DanmuList[i][j].PrefabWidget_DanmuLine);
                                DanmuList[i].RemoveAt(j);
                                this.CurrentDanMuCount--;
                            }
                        }
                    }
                }
            }
        }
    }
}
