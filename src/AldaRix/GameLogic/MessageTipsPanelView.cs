/*
 * Two UI views. MessageTipsPanelView keeps a pool of six tip widgets. It reads messages from one
 * of two queues owned by MessageTipModule, chosen by its ViewID. Each frame it moves active tips
 * upward, fades and recycles them, and starts a new tip from the queue when there is room. The
 * scene and full-game instances coordinate through events: enabling one asks the other to switch
 * off, and disabling one asks the other to switch on. NpcFirstShowUIView fills an NPC intro panel
 * from a NpcFirstShowVO, reveals its close button after the record's delay, and relays the
 * ResetNPCChuChang event to ErrorCallback.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class MessageTipsPanelView : UIView
    {
        public MessageTipModule mModule;

        /// <summary>
        /// Holds the module's own queue instance, so each Dequeue here consumes that module's
        /// messages.
        /// </summary>
        public Queue<MsgTipData> mMsgDataQueue = null;

        /// <summary>
        /// Tip items only move between these two lists. None are created after OnOpen.
        /// </summary>
        public List<MessageTipItem> mInactiveMsgTipItems = new List<MessageTipItem>();
        public List<MessageTipItem> mActiveMsgTipItems = new List<MessageTipItem>();

        /// <summary>
        /// Tips move by decreasing y, from BEGIN toward END. These fields and MAX_TIP_VIEW_COUNT
        /// are overwritten on every enabled update, so the initial values only hold until the first
        /// update.
        /// </summary>
        public Vector2 BEGIN_POSITOIN = new Vector2(0, 220);
        public Vector2 END_POSITOIN = new Vector2(0, 100);
        public int MAX_TIP_VIEW_COUNT = 3; // 最大坚持显示3条
        public const int ONE_LINE_HEIGHT = 40;
        /// <summary>
        /// Rise speed in position units per second, used only while messages are still queued.
        /// </summary>
        public int GO_SPEED = 100;

        public bool mIsEnabled = false;

        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/CommonUI/MessageTipsPanel", false, false);
            AddToViewport();

            mModule = ModuleManager.Instance.GetUILogic<MessageTipModule>();

            // The scene panel reads MsgDataQueue. Any other ViewID reads FullGameMsgDataQueue.
            if (this.ViewID == (int)UIViewID.SCENE_MESSAGE_TIP_PANEL)
                mMsgDataQueue = mModule.MsgDataQueue;
            else
                mMsgDataQueue = mModule.FullGameMsgDataQueue;

            // The pool size is fixed at six, above either cap of two or three active tips.
            for (int i = 0; i < 6; i++)
            {
                var widget = mMainWindow.GetWidgetByName(string.Format("MessageTips_{0}", i)) as PrefabWidget;
                mInactiveMsgTipItems.Add(new MessageTipItem(widget));
            }

            RegisterUIEvent(EventType.SwitchOffActiveTipPanel, HandleSwitchOffTipPanelEvent);
            RegisterUIEvent(EventType.SwitchOnActiveTipPanel, HandleSwitchOnTipPanelEvent);
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        protected override void OnClose()
        {

        }

        protected override void OnVisible()
        {
            // Enables only when messages are waiting. Enabling also broadcasts SwitchOff to the
            // other panel.
            SetPanelEnabled(mMsgDataQueue.Count > 0);
        }

        protected override void OnInvisible()
        {
            SetPanelEnabled(false);
        }

        protected override void OnUpdate()
        {
            if (!mIsEnabled)
                return;

            // 组队模式显示两条
            MapGameMode mode = AldaRix.GameFramework.GameInstance.Game.GameScene.MapModeReadOnly;
            // Demon mode uses a shorter track (170 to 90) and at most two tips. Other modes use
            // 220 to 100 and three. The mode is rechecked every frame.
            if (mode == MapGameMode.Demon)
            {
                BEGIN_POSITOIN = new Vector2(0, 170);
                END_POSITOIN = new Vector2(0, 90);
                MAX_TIP_VIEW_COUNT = 2;
            }
            else
            {
                BEGIN_POSITOIN = new Vector2(0, 220);
                END_POSITOIN = new Vector2(0, 100);
                MAX_TIP_VIEW_COUNT = 3;
            }

            // 更新现存的消息框
            for (int i = mActiveMsgTipItems.Count - 1; i >= 0; i--)
            {
                MessageTipItem tipItem = mActiveMsgTipItems[i];
                Vector2 currMainSlotPosition = tipItem.MainWidget.slotPosition;
                // With a backlog, tips rise steadily and are recycled at END. With an empty queue,
                // each tip holds its slot until its own timer runs out.
                if (mMsgDataQueue.Count > 0)
                {
                    // 如果消息框未消失完毕
                    if (currMainSlotPosition.y - END_POSITOIN.y > 2)
                    {
                        // 必须一直上升
                        currMainSlotPosition -= new Vector2(0, Time.deltaTime * GO_SPEED);
                        tipItem.MainWidget.slotPosition = currMainSlotPosition;

                        // Over the last line height before END the row fades out. With END.y =
                        // 100, at y = 120 the alpha is (120 - 100) / 40 = 0.5.
                        if (currMainSlotPosition.y < END_POSITOIN.y + ONE_LINE_HEIGHT - 5)
                        {
                            // The fade band starts below END.y + 35, which is 135 normally and 125
                            // in Demon mode. Alpha therefore starts near 0.875 rather than 1. The
                            // item's timer is not advanced inside the band.
                            tipItem.SetAlpha((currMainSlotPosition.y - END_POSITOIN.y) / ONE_LINE_HEIGHT);
                        }
                        else
                        {
                            tipItem.Update(Time.deltaTime);
                        }
                    }
                    else
                    {
                        tipItem.HideWidget();
                        mInactiveMsgTipItems.Add(tipItem);
                        mActiveMsgTipItems.RemoveAt(i);
                    }

                }
                else
                {
                    // 如果消息框未消失完毕
                    if (tipItem.ElapsedTime <= MessageTipItem.TotalTime)
                    {
                        tipItem.Update(Time.deltaTime);

                        // The newest tip (last in the list) targets BEGIN.y, and each older tip
                        // sits one line higher. With three tips, index 0 targets 220 - 40*2 = 140.
                        // Tips close that gap by one line every FadeInTime seconds.
                        if (currMainSlotPosition.y - (BEGIN_POSITOIN.y - ONE_LINE_HEIGHT * (mActiveMsgTipItems.Count - 1 - i)) > 2)
                        {
                            tipItem.MainWidget.slotPosition = currMainSlotPosition - new Vector2(0, Time.deltaTime * (ONE_LINE_HEIGHT / MessageTipItem.FadeInTime));
                        }
                    }
                    else
                    {
                        tipItem.HideWidget();
                        mInactiveMsgTipItems.Add(tipItem);
                        mActiveMsgTipItems.RemoveAt(i);
                    }
                }

            }

            // 看是否可以来一发新的消息
            if (mMsgDataQueue.Count > 0 && mActiveMsgTipItems.Count < MAX_TIP_VIEW_COUNT
                && (mActiveMsgTipItems.Count == 0 || 
                BEGIN_POSITOIN.y - mActiveMsgTipItems[mActiveMsgTipItems.Count - 1].MainWidget.slotPosition.y > ONE_LINE_HEIGHT))
            {
                var msgTipData = mMsgDataQueue.Dequeue();
                if (mInactiveMsgTipItems.Count > 0)
                {
                    int preIndex = mInactiveMsgTipItems.Count - 1;
                    var tipItem = mInactiveMsgTipItems[preIndex];
                    mInactiveMsgTipItems.RemoveAt(preIndex);
                    mActiveMsgTipItems.Add(tipItem);
                    // A reused item restarts at BEGIN, has its parameters reset, and then gets the
                    // message.
                    tipItem.MainWidget.slotPosition = BEGIN_POSITOIN;
                    tipItem.InitParams();
                    tipItem.SetData(msgTipData);
                }
            }

            // Once nothing is active or queued, the panel disables itself. That broadcasts
            // SwitchOn so the other panel can take over.
            if (mActiveMsgTipItems.Count == 0 && mMsgDataQueue.Count == 0)
            {
                SetPanelEnabled(false);
            }
        }

        public void SetPanelEnabled(bool enabled)
        {
            // This early return stops the event exchange from looping. When A enables, it sends
            // SwitchOff to B, and B then sends SwitchOn back. A is already enabled, so its handler
            // returns.
            if (mIsEnabled == enabled)
                return;
            mIsEnabled = enabled;
            if (!enabled)
            {
                // 隐藏掉现有widget
                if (mActiveMsgTipItems.Count > 0)
                {
                    for (int i = 0; i < mActiveMsgTipItems.Count; i++)
                    {
                        // 如果是处于启动状态，则重新加回队列
                        if (mActiveMsgTipItems[i].ElapsedTime <= 0.3f)
                            mMsgDataQueue.Enqueue(mActiveMsgTipItems[i].MsgData);

                        mActiveMsgTipItems[i].HideWidget();
                    }
                    mInactiveMsgTipItems.AddRange(mActiveMsgTipItems);
                    mActiveMsgTipItems.Clear();
                }
                // The event names the other panel. From the scene panel it targets the full-game
                // panel, and from any other panel it targets the scene panel.
                UIEventCenter.Instance.Execute(EventType.SwitchOnActiveTipPanel, (int)(ViewID == (int)UIViewID.SCENE_MESSAGE_TIP_PANEL ? UIViewID.FULL_GAME_MESSAGE_TIP_PANEL : UIViewID.SCENE_MESSAGE_TIP_PANEL));
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.SwitchOffActiveTipPanel, (int)(ViewID == (int)UIViewID.SCENE_MESSAGE_TIP_PANEL ? UIViewID.FULL_GAME_MESSAGE_TIP_PANEL : UIViewID.SCENE_MESSAGE_TIP_PANEL));
            }
        }

        public void HandleSwitchOnTipPanelEvent(EventObject e)
        {
            // The event is ignored if this panel is already enabled, hidden, or has nothing
            // queued. The event object is assumed to be a DefaultEventObject whose first parameter
            // is a view id.
            if (mIsEnabled || !IsVisible || mMsgDataQueue.Count == 0)
                return;
            DefaultEventObject kEvent = e as DefaultEventObject;
            if ((int)kEvent.Param[0] != ViewID)
                return;

            SetPanelEnabled(true);
        }

        public void HandleSwitchOffTipPanelEvent(EventObject e)
        {
            if (!mIsEnabled)
                return;
            DefaultEventObject kEvent = e as DefaultEventObject;
            // Only switches off when the event names this panel's own ViewID.
            if ((int)kEvent.Param[0] == ViewID)
            {
                SetPanelEnabled(false);
            }
        }
	}

    public class NpcFirstShowUIView : UIView
    {
        protected internal override void OnOpen(params object[] parameters)
        {
			// The observer is registered when the view opens and removed in OnClose.
			UIEventCenter.Instance.RegisterObserver(EventType.ResetNPCChuChang, ResetNPCChuChang);
            mMainWindow = LoadUI(GetUIPath(),true,true);
            AddToViewport();
            GameInstance.LocalData.IsOpenNpcDialog = true;
            AldaRix.Audio.TMAudioManager.PlayCue2D("UI_NPC_Intro", 1.0f);
            mNpcName = mMainWindow.GetWidgetByName("TMTextBlock_73") as TMTextBlock;
            mTMText_XingGe = mMainWindow.GetWidgetByName("TMText_XingGe1") as TMTextBlock;
            mTMText_XiHuan = mMainWindow.GetWidgetByName("TMText_XiHuan1") as TMTextBlock;
            mTMTextBlock_656 = mMainWindow.GetWidgetByName("TMTextBlock_656") as TMTextBlock;
            mTMTextBlock_657 = mMainWindow.GetWidgetByName("TMTextBlock_657") as TMTextBlock;
            mTMButton_close = mMainWindow.GetWidgetByName("TMButton_close") as TMButton;
            // The close handler closes this view by its NPCChuChang id, then calls CloseCallback
            // if it is set.
            mTMButton_close.OnClick = () => 
            {
                UIViewManager.Instance.CloseWindow(UIViewID.NPCChuChang);
                if(CloseCallback != null)
                {
                    CloseCallback();
                }
            };
            // The button ignores hits, and text 657 stays collapsed, until the delayed callback
            // below makes both visible.
            mTMButton_close.Visibility = UIVisibility.HitTestInvisible;

            mTMTextBlock_657.Visibility = UIVisibility.Collapsed;

            // Must be a NpcFirstShowVO. A null or other type makes the next line throw.
            mNpcFirstShowVO = parameters[0] as NpcFirstShowVO;
            UIHelper.DelayInvoke(mNpcFirstShowVO.Time,(a, b) => 
            {
                if (mTMButton_close != null)
                {
                    mTMButton_close.Visibility = UIVisibility.Visible;
                }

                if (mTMTextBlock_657 != null)
                {
                    mTMTextBlock_657.Visibility = UIVisibility.Visible;
                }
            }, false);
            // Word1 to Word4 fill the name, XingGe, XiHuan and 656 texts in that order.
            mNpcName.text = mNpcFirstShowVO.Word1;
            mTMText_XingGe.text = mNpcFirstShowVO.Word2;
            mTMText_XiHuan.text = mNpcFirstShowVO.Word3;
            mTMTextBlock_656.text = mNpcFirstShowVO.Word4;
        }

		/// <summary>
		/// Both callbacks are set by whoever opens this view. Either may be left null.
		/// </summary>
		public System.Action CloseCallback = null;
		public System.Action ErrorCallback = null;
        public TMTextBlock mNpcName;
        public TMTextBlock mTMText_XingGe;
        public TMTextBlock mTMText_XiHuan;
        public TMTextBlock mTMTextBlock_656;
        public TMTextBlock mTMTextBlock_657;
        public TMButton mTMButton_close;
        public NpcFirstShowVO mNpcFirstShowVO;

        public override string GetUIPath()
        {
            return "/Game/UI/NPCTalkUI/NPCChuChang";
        }

		public void ResetNPCChuChang(EventObject vArgs)
		{
			// Only forwards the reset event to ErrorCallback. It does not close the view itself.
			if(this.ErrorCallback != null)
			{
				this.ErrorCallback();
			}
		}

        protected override void OnClose()
        {
			UIEventCenter.Instance.UnRegisterObserver(EventType.ResetNPCChuChang, ResetNPCChuChang);
        }
    }
}
