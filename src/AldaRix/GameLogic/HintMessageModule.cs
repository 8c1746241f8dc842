/*
 * Queues hint prompts and enforces per-type "do not show again" windows. addHintMessage checks the
 * suppression table, then opens the HintMessage view or sends it AddHintMessage, and stores the
 * prompt in listAllData with at most one entry per type. Each Update runs the yes or no callback
 * of every prompt whose countdown has ended, records suppression when its toggle was selected, and
 * drops it. After any drop it re-sends the newest remaining prompt. OnResetData empties both the
 * list and the table.
 */
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    public class HintMessageModule : LogicModuleBase
    {
        public const int MAX_SHOW_SIZE = 1;
        public static HintMessageModule Instance { get { return ModuleManager.Instance.GetUILogic<HintMessageModule>(); } }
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
            if (listAllData.Count <= 0)
            {
                return;
            }
            bool bShowNext = false;
            // Removing at i and stepping i back keeps the scan from skipping the entry that slides
            // into slot i.
            for (int i = 0; i < listAllData.Count; i++)
            {
                HintMessageData data = listAllData[i];
                if (Time.milliseconds >= data.CloseMilliseconds)
                {
                    // Which callback an expired countdown runs is chosen per prompt by
                    // SmallTimeFinishIsRunYesEvent.
                    if (data.SmallTimeFinishIsRunYesEvent)
                    {
                        Global.SafeRunAction(data.actYes);
                    }
                    else
                    {
                        Global.SafeRunAction(data.actNo);
                    }
                    // A selected toggle suppresses this type for data.ignoreTime seconds from now.
                    if (data!=null && data.IsSelectToggle)
                    {
                        AddNoShowTick((int)data.messageType,data.ignoreTime);
                    }
                    listAllData.RemoveAt(i);
                    i--;
                    bShowNext = true;
                }
            }
            // The view is told about the next prompt only when something expired, so quiet frames
            // raise no event.
            if (bShowNext)
            {
                if (listAllData.Count > 0)
                {
                    ShowNextMessage();
                }
            }
        }

        public void RemoveData(HintMessageData data)
        {
            if (data == null || listAllData==null || listAllData.Count<=0)
            {
                return;
            }

            listAllData.Remove(data);
        }

        /// <summary>
        /// Any earlier prompt of the same type is replaced and the new one goes last. For example,
        /// [A(type 1), B(type 2)] plus C(type 1) gives [B, C], and that last entry is what
        /// ShowNextMessage shows.
        /// </summary>
        public void addData(HintMessageData data)
        {
            if (data == null)
            {
                return;
            }
            if (listAllData == null)
            {
                listAllData = new List<HintMessageData>();
            }

            HintMessageType type = data.messageType;
            for (int i = 0; i < listAllData.Count;i++)
            {
                HintMessageData messageData = listAllData[i];
                if (messageData.messageType == type)
                {
                    listAllData.Remove(messageData);
                    i--;
                }
            }
            listAllData.Add(data);
        }

        public Dictionary<int, int> dictNoShowTick = new Dictionary<int, int>();

        public List<HintMessageData> listAllData = new List<HintMessageData>();

        /// <summary>
        /// Stores an absolute end tick and overwrites any previous one. At 1000 ms with ignoreTime
        /// 3600, the type is suppressed until 3601000.
        /// </summary>
        public void AddNoShowTick(int messageType,int ignoreTime)
        {
            dictNoShowTick[messageType] = Time.milliseconds + ignoreTime * 1000;
        }

        public void ShowNextMessage()
        {
            if (listAllData == null || listAllData.Count <= 0)
            {
                return;
            }
            // The last entry is the newest, because addData always appends.
            HintMessageData poolData = listAllData[listAllData.Count - 1];
            if (poolData == null)
            {
                return;
            }
            UIView mView = UIViewManager.Instance.GetView(UIViewID.HintMessage);
            if (mView == null)//没有就打开
            {
                UIViewManager.Instance.OpenWindow(UIViewID.HintMessage, true, poolData);
            }
            else
            {
                // Passes true as the extra argument, where addHintMessage passes false for a fresh
                // prompt.
                UIEventCenter.Instance.Execute(EventType.AddHintMessage, poolData,true);
            }
        }

        /// <summary>
        /// Only reads the table; an expired entry stays until addHintMessage removes it.
        /// </summary>
        public bool IsInIngrLongTime(HintMessageType boxType)
        {
            int endTick;
            if (dictNoShowTick.TryGetValue((int)boxType, out endTick))
            {
                if (Time.milliseconds < endTick)
                {
                    return true;
                }
            }
            return false;
        }

        public void addHintMessage(HintMessageData data)
        {
            if (data == null)
            {
                return;
            }
            bool canShow = true;
            int endTick;
            // Expired suppression is cleared lazily here. While suppression is active the prompt
            // is dropped, and with AutoAgree its yes callback runs at once instead.
            if (dictNoShowTick.TryGetValue((int)data.messageType, out endTick))
            {
                if (Time.milliseconds >= endTick)
                {
                    dictNoShowTick.Remove((int)data.messageType);
                }
                else
                {
                    canShow = false;
                    if (data.toggleEvent == HintMessageToggleEvent.AutoAgree)
                    {
                        Global.SafeRunAction(data.actYes); //直接执行确定
                    }
                }
            }
            if (canShow)
            {
                UIView mView = UIViewManager.Instance.GetView(UIViewID.HintMessage);
                if (mView == null)//没有就打开
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.HintMessage, true, data);
                }
                else
                {
                    UIEventCenter.Instance.Execute(EventType.AddHintMessage, data, false);
                }

                // The view is opened or notified before the prompt is queued. The countdown in
                // Update only covers queued prompts.
                addData(data);
            }
            
        }

        public static void AddHintMessage(HintMessageData data)
        {
            if (data == null) return;
            Instance.addHintMessage(data);
        }

        /// <summary>
        /// Builds a sample prompt of the given type with a 10-second countdown that runs its yes
        /// callback, a visible toggle and a one-hour suppression. It then routes the prompt through
        /// AddHintMessage.
        /// </summary>
        public static void Test(HintMessageType messageType)
        {
            HintMessageData data = new HintMessageData();
            data.messageType = messageType;
            data.toggleEvent = HintMessageToggleEvent.NoShow; //记住下次不提示，具体的自动选择在逻辑里判断 OnToggleValueEvent(bool bSelect)
            data.title = string.Format(Global.GetLang("Team_Invitation"), Global.GetLang("STR_101681") + messageType.ToString());
            data.dest = string.Format(Global.GetLang("STR_101682"), SettingMapVOLogic.GetMapNameByCode(10));
            data.smallText = Global.GetLang("STR_101683");
            data.IsShowToggle = true;
            data.IsSelectToggle = false;
            data.SetShowTime(10, true);
            data.ignoreTime = 60 * 60;
            data.actYes = () =>
            {
                Debug.LogError("执行确定事件");
            };
            data.actNo = () =>
            {
                Debug.LogError("执行取消事件");
            };
            AddHintMessage(data);
        }
        protected override void InternalClose()
        {
            base.InternalClose();
        }

        /// <summary>
        /// Clearing both collections on returning to login drops pending prompts without running
        /// their callbacks and ends every suppression.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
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
}
