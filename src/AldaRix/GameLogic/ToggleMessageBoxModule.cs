/*
 * Queues timed toggle message boxes and remembers, per message type, until when that type must not
 * be shown again. addToggleMessageBoxMessage first checks that suppression map. A suppressed
 * message never reaches the view, and for AutoRunAction messages its long-time action runs
 * instead. A shown message either opens the ToggleMessageBox view with the data or is sent to the
 * already open view through an event, and is then kept in listAllData. Update fires each kept
 * message's close action once its deadline passes and drops it, while the view calls RemoveData
 * and AddNoShowTick when a button is clicked.
 */
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class ToggleMessageBoxModule : LogicModuleBase
    {
        /// <summary>
        /// 最多显示 多少个
        /// </summary>
        public const int MAX_SHOW_SIZE = 1;
        /// <summary>
        /// 记录动态数据 某些 消息类型 不再显示的 计时时间
        /// </summary>
        public Dictionary<int, int> dictNoShowTick = new Dictionary<int, int>();


        /// <summary>
        /// 收集所有 正在展示的 数据
        /// </summary>
        public List<ToggleMessageBoxData> listAllData = new List<ToggleMessageBoxData>();


        public static ToggleMessageBoxModule Instance
        {
            get
            {
                return ModuleManager.Instance.GetUILogic<ToggleMessageBoxModule>();
            }
        }

        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);
        }
        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }
        public override void Update()
        {
            if (listAllData.Count <= 0) return;
            //检查定时关闭
            for (int i = 0; i < listAllData.Count; ++i)
            {
                var tmpItemData = listAllData[i];
                // The deadline comes from ToggleMessageBoxData.SetShowTime; data whose show time
                // was never set has a zero deadline and counts as expired on the first pass
                // whenever Time.milliseconds is non-negative.
                if (Time.milliseconds >= tmpItemData.CloseMilliseconds)
                {
                    Global.SafeRunAction(tmpItemData.GetCloseAutoRunAction());
                    // Decrementing i after RemoveAt keeps the loop from skipping the element that
                    // shifted into slot i.
                    listAllData.RemoveAt(i);
                    --i;
                }
            }
        }
        public void RemoveData(ToggleMessageBoxData data)
        {
            if (data == null || listAllData == null || listAllData.Count <= 0) return;
            listAllData.Remove(data);
        }
        /// <summary>
        /// 设置 给予的类型的数据 静止 显示的时间
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="ignoreTime">单位秒</param>
        public void AddNoShowTick(int messageType, int ignoreTime)
        {
            // Overwrites any earlier deadline for the type; ignoreTime is in seconds, so at
            // Time.milliseconds 10000 an ignoreTime of 3600 gives 3610000.
            dictNoShowTick[messageType] = Time.milliseconds + ignoreTime * 1000;
        }
        public void RemoveNoShowTickByMessageType(ToggleMessageBoxType messageType)
        {
            int messageTypeInt = (int)messageType;
            // The entry is removed only when it exists, so the log line fires only when a
            // suppression was actually cleared.
            if (dictNoShowTick.ContainsKey(messageTypeInt))
            {
                Debug.LogError("玩家离开队伍，清除自动同意进行战斗的状态 666");
                dictNoShowTick.Remove(messageTypeInt);
            }
        }



        public bool currentInFightIsInAutoAgree() {
            int showTick;
            // True only while a WasTeamFight suppression entry exists and its deadline is still
            // ahead; an expired entry is left in the map and reads as false.
            if (dictNoShowTick.TryGetValue((int)ToggleMessageBoxType.WasTeamFight, out showTick))//当前正在 队长发起战斗
            {
                if (Time.milliseconds >= showTick)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
                return false;
        }

        public static bool CurrentInFightIsInAutoAgree() {
            var ret = Instance.currentInFightIsInAutoAgree();
            Debug.LogError("当前进入战斗 是否处于自动 同意阶段:" + ret);
            return ret;
        }




        /// <summary>
        /// 是否此 弹窗 不展示 某个弹窗类型
        /// </summary>
        /// <param name="boxType"></param>
        /// <returns></returns>
        public bool IsInIngrLongTime(ToggleMessageBoxType boxType)
        {
            int showTick;
            // Same deadline test as currentInFightIsInAutoAgree, applied to any type; unlike
            // addToggleMessageBoxMessage it never removes an expired entry.
            if (dictNoShowTick.TryGetValue((int)boxType, out showTick))
            {
                if (Time.milliseconds < showTick)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 添加一个提示消息
        /// 自动展示出来
        /// 按照顺序排队
        /// </summary>
        /// <param name="data"></param>
        public void addToggleMessageBoxMessage(ToggleMessageBoxData data)
        {
            if (data == null) return;
            //检查是否已经需要屏蔽此类型的弹窗
            bool isShow = true;
            int showTick;
            if (dictNoShowTick.TryGetValue((int)data.messageType, out showTick))
            {
                // An expired entry is deleted on sight and the message goes on to be shown.
                if (Time.milliseconds >= showTick)
                {
                    dictNoShowTick.Remove((int)data.messageType);
                }
                else
                {
                    isShow = false;
                    if (data.toggleEvent == ToggleMessageBoxToggleEvent.AutoRunAction)
                    {
                        // A suppressed AutoRunAction message answers itself: the action whose slot
                        // carries longTimeAutoRunEventType runs without anything being shown, for
                        // example Agree in Test.
                        Global.SafeRunAction(data.GetLongTimeAutoRunAction());
                    }
                }
            }
            if (isShow == false) return;


            //-----------------------可以排队显示个性数据-------------------------
            UIView view = UIViewManager.Instance.GetView(UIViewID.ToggleMessageBox);
            if (view == null)
            {
                // The first message is passed as an open parameter; later ones reach the open view
                // through the AddToggleMessageBoxMessage event, which replaces its current
                // content.
                UIViewManager.Instance.OpenWindow(UIViewID.ToggleMessageBox, true, data);
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.AddToggleMessageBoxMessage, data);
            }
            // The eviction happens after the view was handed the new data, so with the limit of 1,
            // listAllData ends up holding only the newest message.
            if (listAllData.Count >= ToggleMessageBoxModule.MAX_SHOW_SIZE)
            {//最多同时展示 几条同样的弹窗
                listAllData.RemoveAt(0);
            }
            listAllData.Add(data);
        }
        public static void AddToggleMessageBoxMessage(ToggleMessageBoxData data)
        {
            if (data == null) return;
            Instance.addToggleMessageBoxMessage(data);
        }
        /// <summary>
        /// Sample team-fight invitation: button 0 refuses and button 1 agrees, and the box closes
        /// after 10 seconds, running the refuse action. If the toggle is checked when a button is
        /// clicked, the type is suppressed for 3600 seconds, and each later invitation in that time
        /// is agreed to automatically.
        /// </summary>
        public static void Test(string strTitle = "") {
            ToggleMessageBoxData data = new ToggleMessageBoxData();
            data.messageType = ToggleMessageBoxType.WasTeamFight;
            data.toggleEvent = ToggleMessageBoxToggleEvent.AutoRunAction;
            data.title = string.Format(Global.GetLang("Team_Invitation"), Global.GetLang("STR_102072")+ strTitle);
            data.toggleText = Global.GetLang("STR_102073");
            data.IsSelectToggle = false;
            data.IsShowToggle = true;
            data.SetShowTime(10);
            data.ignoreTime = 3600;
            data.btnText = new string[2] { Global.GetLang("STR_102074"), Global.GetLang("STR_102075")};
            data.actEvent = new System.Action[2];
            data.actEvent[1] = () =>
            {//"同意"
                Debug.LogError("执行同意事件");
            };
            data.actEvent[0] = () =>
            {//"拒绝"
                Debug.LogError("执行拒绝事件");
            };
            data.btnEventType = new ToggleMessageBoxBtnEventType[2];
            data.btnEventType[0] = ToggleMessageBoxBtnEventType.Refuse;
            data.btnEventType[1] = ToggleMessageBoxBtnEventType.Agree;
            data.longTimeAutoRunEventType = ToggleMessageBoxBtnEventType.Agree;
            data.closeAutoRunEventType = ToggleMessageBoxBtnEventType.Refuse;
            AddToggleMessageBoxMessage(data);
        }
        protected override void InternalClose()
        {
            base.InternalClose();
        }
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            // Clearing both collections drops every suppression and every pending message; the
            // pending close actions are not run.
            if (dictNoShowTick != null)
            {
                dictNoShowTick.Clear();
            }
            if (listAllData != null)
            {
                listAllData.Clear();
            }
        }
    }

    /// <summary>
    /// Describes one message box. btnText, actEvent and btnEventType are parallel arrays indexed by
    /// button slot, and the two auto-run event types pick a slot by searching btnEventType.
    /// </summary>
    public class ToggleMessageBoxData {
        public ToggleMessageBoxType messageType;
        public ToggleMessageBoxToggleEvent toggleEvent;
        public string title;
        /// <summary>
        ///  toggleBtn 是否 选中选中
        /// </summary>
        public bool IsSelectToggle;
        /// <summary>
        /// toggleBtn 是否显示
        /// </summary>
        public bool IsShowToggle;
        /// <summary>
        /// toggle 的文本
        /// </summary>
        public string toggleText;


        #region 时间类型
        public int _startMilliseconds;
        public int _closeMilliseconds;
        public int _showTimeMillisecond;
        /// <summary>
        /// 单位秒
        /// </summary>
        public int ignoreTime;
        #endregion

        public string[] btnText=null;
        public System.Action[] actEvent=null;
        public ToggleMessageBoxBtnEventType[] btnEventType=null;

        /// <summary>
        /// 当 toggle 脏 的 情况下 触发
        /// </summary>
        public ToggleMessageBoxBtnEventType longTimeAutoRunEventType;

        /// <summary>
        /// 当 弹窗 倒计时时间结束后 自动关闭 触发
        /// </summary>
        public ToggleMessageBoxBtnEventType closeAutoRunEventType;

        /// <summary>
        /// 秒
        /// </summary>
        /// <param name="time"></param>
        public void SetShowTime(int time) {
            // All three values are in milliseconds: SetShowTime(10) at Time.milliseconds 2000
            // gives start 2000, close 12000 and length 10000.
            _startMilliseconds = Time.milliseconds;
            _closeMilliseconds = Time.milliseconds + time * 1000;
            _showTimeMillisecond = time * 1000;
        }
        public float GetTimeProgress() {
            if (_showTimeMillisecond <= 0) return 0;

            // Not clamped, so it exceeds 1 once the deadline passes; with the values above,
            // Time.milliseconds 6000 gives 0.4.
            return (Time.milliseconds - _startMilliseconds) / ((float)_showTimeMillisecond);
        }
        public int GetRemainingTime()
        {
            // Integer division truncates, so 2500 ms left reads as 2 seconds; negative results are
            // clamped to 0.
            int remTime=(_closeMilliseconds - Time.milliseconds) / 1000;
            if (remTime < 0)
            {
                remTime = 0;
            }
            return remTime;
        }
        /// <summary>
        /// 关闭自己的 时间戳
        /// </summary>
        public int CloseMilliseconds { get { return _closeMilliseconds; } }

        public int GetEventIndex(ToggleMessageBoxBtnEventType eventType) {

            // Returns the first slot whose event type matches, or -1 when none matches or the
            // array is absent.
            if (btnEventType == null || btnEventType.Length == 0) return -1;
            for (int i = 0; i < btnEventType.Length; i++) {
                if (btnEventType[i] == eventType) {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 获取长时间 自动触发 的事件   没有 或 没找到 返回 null
        /// </summary>
        public System.Action GetLongTimeAutoRunAction() {

            var index = GetEventIndex(longTimeAutoRunEventType);
           
            // The index found in btnEventType is also bounds-checked against actEvent, since the
            // two arrays are sized separately.
            if (actEvent != null && index >= 0  && index < actEvent.Length) {
                return actEvent[index];
            }
            return null;
        }

        /// <summary>
        ///  获取 定时器 关闭的时候 自动触发 的 事件 没有 或 没找到 返回 null
        /// </summary>
        /// <returns></returns>
        public System.Action GetCloseAutoRunAction() {
            var index = GetEventIndex(closeAutoRunEventType);

            if (actEvent != null && index >= 0 && index < actEvent.Length) {
                return actEvent[index];
            }
            return null;
        }
    }
}
