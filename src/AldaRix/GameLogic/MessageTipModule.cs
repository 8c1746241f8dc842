/*
 * Collects tip messages for two tip windows and drives a separate fly-in animated tip panel. Text
 * and item-image tips go into one of two queues, picked by the showOnFullGame flag. Each such call
 * opens the matching window, enqueues a MsgTipData and raises SwitchOnActiveTipPanel with that
 * window's id. Animated tips skip the queues and go straight to a cached AniMessageTipsPanelView,
 * which is opened on first use and dropped in InternalClose. A countdown set by SetAniTipsDeactive
 * and ticked down in Update blocks animated tips until it reaches zero or below.
 */
#region using
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;

#endregion


namespace AldaRix.GameLogic
{
    /*------------------------------------------------------------------------------
    * 说明: 信息提示模块，页面主要显示富文本+道具图片
    ------------------------------------------------------------------------------*/
    public class MessageTipModule : LogicModuleBase
    {

        /// <summary>
        /// Seconds left during which ShowAniTipMessage ignores calls; any value at or below zero,
        /// such as the starting -1, lets animated tips through.
        /// </summary>
        public float mAniTipsDeactiveTimer = -1;

        /// <summary>
        /// 如果有大于10个消息堆积需要
        /// </summary>
        public Queue<MsgTipData> MsgDataQueue = new Queue<MsgTipData>();
        /// <summary>
        /// Plays the same role as MsgDataQueue but for the MessageTipOnFullGame window; the
        /// showOnFullGame argument picks between the two queues.
        /// </summary>
        public Queue<MsgTipData> FullGameMsgDataQueue = new Queue<MsgTipData>();

        /// <summary>
        /// 飞入飞出的动画消息提示面板
        /// </summary>
        public AniMessageTipsPanelView mAniMessageTipsPanelView;
        
        

        #region overrides

        /// <summary>
        /// 打开系统界面的时候进行初始化
        /// </summary>
        /// <param name="argument">启动参数</param>
        protected internal override void InternalOpen(params object[] argument)
        {
        }

  
        /// <summary>
        /// Returning true asks for Update to keep being called while the screen is locked, so the
        /// blocking countdown keeps running then too.
        /// </summary>
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        public override void Update()
        {
            // The timer counts down by frame time only while it is positive, so it stops at its
            // first value at or below zero; for example, 0.5 with a 0.6 frame ends at -0.1.
            if (mAniTipsDeactiveTimer > 0)
                mAniTipsDeactiveTimer -= Time.deltaTime;
        }

        /// <summary>
        /// 关闭信息提示
        /// </summary>
        protected override void InternalClose()
        {
            // All three tip windows are closed and the cached animated panel is cleared, so the
            // next ShowAniTipMessage opens a fresh one.
            UIViewManager.Instance.CloseWindow(UIViewID.MessageTip);
            UIViewManager.Instance.CloseWindow(UIViewID.MessageTipOnFullGame);
            UIViewManager.Instance.CloseWindow(UIViewID.AniMessageTip);
            mAniMessageTipsPanelView = null;
        }

        #endregion


        /// <summary>
        /// 在登录完成的时候会设置飘的提示为不活跃
        /// </summary>
        public void SetAniTipsDeactive()
        {
            // Starts the blocking period from the AniTipsDeactiveTime config value; a value of
            // zero or less leaves animated tips enabled.
            mAniTipsDeactiveTimer = UnifiedConfig.SpecialPara.GetFloatData("AniTipsDeactiveTime");
        }

        /// <summary>
        /// 飞入飞出的动画消息提示面板
        /// </summary>
        /// <param name="text"></param>
        public void ShowAniTipMessage(string text)
        {
            // While the countdown is still positive the text is thrown away, not held back for
            // later.
            if (mAniTipsDeactiveTimer > 0)
                return;

            if (mAniMessageTipsPanelView == null)
            {
                // On first use the window is opened through a callback; the text is shown once the
                // view exists, and the view is cached so later calls reuse it.
                AldaRix.GameFramework.UIViewManager.Instance.SafeOpenWindow(AldaRix.GameFramework.UIViewID.AniMessageTip, (AldaRix.GameFramework.UIView view) =>
                {
                    mAniMessageTipsPanelView = view as AniMessageTipsPanelView;
                    mAniMessageTipsPanelView.ShowTextTipMessage(text);
                });
            }
            else
            {
                mAniMessageTipsPanelView.ShowTextTipMessage(text);
            }
        }

        /// <summary>
        /// 传入文本信息进行飘窗提示
        /// 消息过多会丢弃
        /// </summary>
        /// <param name="text">提示文本</param>
        public void ShowTextTipMessage(string text, bool showOnFullGame = false)
        {
            // A text tip is dropped when the chosen queue already holds more than 10 entries, so
            // this method can fill a queue to at most 11; a dropped tip is only logged.
            Queue<MsgTipData> curMsgDataQueue = showOnFullGame ? FullGameMsgDataQueue : MsgDataQueue;
            if (curMsgDataQueue.Count > 10)
            {
                Debug.LogError((showOnFullGame ? "[MsgTipLow]" : "[MsgTipTop]") + " Drop out text msg tip for data queue is full " + text, true, false);
                return;
            }
           

            // The window is opened before the enqueue and the event is raised after it, so the
            // entry is already in the queue when SwitchOnActiveTipPanel fires.
            UIViewManager.Instance.OpenWindow(showOnFullGame ? UIViewID.MessageTipOnFullGame : UIViewID.MessageTip);

            MsgTipData data = new MsgTipData
            {
                messageDataType = MsgTipDataType.Text,
                contentText = text
            };
            curMsgDataQueue.Enqueue(data);

            UIEventCenter.Instance.Execute(EventType.SwitchOnActiveTipPanel, (int)(showOnFullGame ? UIViewID.MessageTipOnFullGame : UIViewID.MessageTip));
        }

        /// <summary>
        /// 传入道具ID，和道具数量，左边可传同时存在的文本信息
        /// 消息过多会丢弃
        /// </summary>
        /// <param name="itemId">道具ID</param>
        /// <param name="itemCount">道具数量</param>//customLeftString左边文本txt
        /// isMaskImage：true图片外框用兰标，false：图片外框用蒙版
        public void ShowTextImageTipMessage0(int itemId, long itemCount, string customLeftString = "", bool showOnFullGame = false, bool isMaskImage = false)
        {
            Queue<MsgTipData> curMsgDataQueue = showOnFullGame ? FullGameMsgDataQueue : MsgDataQueue;
            // Item-image tips use a looser limit on the same queue: they are dropped only above 20
            // entries, so text tips can already be dropped while image tips are still accepted.
            if (curMsgDataQueue.Count > 20)
            {
                Debug.LogError((showOnFullGame ? "[MsgTipTop] Drop out image msg tip for data queue is full " : "[MsgTipLow] Drop out image msg tip for data queue is full ") + " " + itemId, true, false);
                return;
            }

            UIViewManager.Instance.OpenWindow(showOnFullGame ? UIViewID.MessageTipOnFullGame : UIViewID.MessageTip);

            // customLeftString is stored in contentText, the same field text tips use, next to the
            // item id and count.
            MsgTipData data = new MsgTipData();
            data.messageDataType = MsgTipDataType.ImageText;
            data.contentText = customLeftString;
            data.itemId = itemId;
            data.itemCount = itemCount;
            data.isMaskImage = isMaskImage;
            curMsgDataQueue.Enqueue(data);

            UIEventCenter.Instance.Execute(EventType.SwitchOnActiveTipPanel, (int)(showOnFullGame ? UIViewID.MessageTipOnFullGame : UIViewID.MessageTip));
        }
        #region 消息

        public const int MAX_TIP_VIEW_COUNT = 6; // 同时显示的tipview

        public const int SPEED_UP_TIP_COUNT = 1; // 加速滚动消息提示的临界点

        #endregion

    }
}
