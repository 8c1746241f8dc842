/*
 * Keeps a tree of red-dot (notification badge) items keyed by integer id and works out each
 * parent's active flag from its children. Items must be added with AddRedDotItem, parents before
 * children, before handlers can be registered or states set; ids that were never added are ignored
 * or logged. Setting a leaf through SetRedDotActive runs its handlers and then walks up through
 * ChangeItemData, so a parent is active while any child is active. A server message carries packed
 * id/state pairs that are fed into the same path, and OnResetData clears states and handlers on
 * re-login but keeps the tree.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class RedDotModule: LogicModuleBase
    {
        /// <summary>
        /// Looked up through ModuleManager on every access rather than cached, so it returns
        /// whatever module instance is currently registered.
        /// </summary>
        public static RedDotModule Instance //兼容性保留
        {
            get
            {
                RedDotModule instance = ModuleManager.Instance.GetUILogic<RedDotModule>();
                return instance;
            }
        }

        /// <summary>
        /// Single owner of every item; keys are the integer ids, and each id maps to exactly one
        /// item.
        /// </summary>
        public Dictionary<int, RedDotItem> redDotItemDict;


        public RedDotModule()
        {
            redDotItemDict = new Dictionary<int, RedDotItem>();

        }

        /// <summary>
        /// 新加红点信息
        /// </summary>
        public RedDotItem AddRedDotItem(RedDotId _type, RedDotId parent = RedDotId.Root)
        {
            return AddRedDotItem((int)_type, (int)parent);
        }
        public RedDotItem AddRedDotItem(int _type, RedDotId parent = RedDotId.Root)
        {
            return AddRedDotItem(_type, (int)parent);
        }
        /// <summary>
        /// Idempotent per id: a second call with an existing id returns the first item unchanged
        /// and ignores the new parent. A parent of 0 means a top-level item. If the parent id is
        /// not registered yet, the item still gets stored but is left without a parent.
        /// </summary>
        public RedDotItem AddRedDotItem(int type, int parent = 0)
        {
            RedDotItem _redDotItem = null;
            if (redDotItemDict.TryGetValue(type, out _redDotItem))
            {
                return _redDotItem;
            }

            _redDotItem = new RedDotItem();
            _redDotItem.type = type;
            redDotItemDict.Add(type, _redDotItem);

            #region  添加父级的子列表
            if (parent != 0)
            {
                AddChildItem(parent, _redDotItem);
            }
            #endregion

            return _redDotItem;

        }
        /// <summary>
        /// Parent is assigned before the duplicate check, so the link is set even when a child of
        /// the same type is already listed. Children stay unique by type, which keeps the parent's
        /// active scan from counting one id twice. An unknown parent id does nothing.
        /// </summary>
        public void AddChildItem(int parent, RedDotItem item)
        {
            var parentItem = GetRedDotItem(parent);
            if (parentItem != null)
            {
                item.Parent = parentItem;
                bool canAdd = true;
                foreach (var potItem in parentItem.Children)
                {
                    if (item.type == potItem.type)
                    {
                        canAdd = false;
                        break;
                    }
                }
                if (canAdd)
                {
                    parentItem.Children.Add(item);
                }
            }
        }

        /// <summary>
        /// 获取红点相关的信息 没有就返回空
        /// </summary>
        public RedDotItem GetRedDotItem(int type)
        {
            RedDotItem _redDotItem = null;
            if (redDotItemDict.TryGetValue(type, out _redDotItem))
            {
                return _redDotItem;
            }
            return null;
        }


        /// <summary>
        /// Lists the whole subtree below the given id; an unregistered id logs an error pointing to
        /// where items are meant to be added.
        /// </summary>
        public void PrintRedDotItemState(int type)
        {
            RedDotItem _redDotItem = GetRedDotItem(type);
            if (_redDotItem != null)
            {
                Debug.Log("-----------------开始输出红点状态----------------", true, false);
                PrintRedDotItemState(_redDotItem);
                Debug.Log("-----------------结束输出红点状态----------------", true, false);
            }
            else
            {
                Debug.LogError("提示：需要在RedDotMain.initAll()里添加一下  红点ID:" + type, false, false);
            }
        }
        /// <summary>
        /// 打印红点的状态
        /// </summary>
        public void PrintRedDotItemState(RedDotItem activityTipItem)
        {
            var list = activityTipItem.Children;
            if (list != null)
            {
                foreach (var item in list)
                {
                    Debug.Log("GetRedDotItem | parent : " + item.Parent.type +
                        " | current : " + item.type + " | " + item.IsActive.ToString(), true, false);
                    PrintRedDotItemState(item);
                }
            }
        }

        public RedDotItem GetRedItem(RedDotId type)
        {
            return GetRedDotItem((int)type);
        }

        public bool GetRedDotIsActive(RedDotId type)
        {
            return GetRedDotIsActive((int)type);
        }
        public bool GetRedDotIsActive(int type)
        {
            RedDotItem _redDotItem = GetRedDotItem(type);
            if (_redDotItem != null)
            {
                return _redDotItem.IsActive;
            }
            return false;
        }

        /// <summary>
        /// 注册红点检测函数
        /// </summary>
        public RedDotItem RegRedDotEvent(RedDotId type, Action<int, RedDotItem> handler,
            bool callOnInit = true)
        {
            return RegRedDotEvent((int)type, handler, callOnInit);
        }

        /// <summary>
        /// A non-null handler is appended to the item's multicast delegate. Passing null clears
        /// every handler on that item. When handlers remain and callOnInit is true, they run once
        /// right away so the caller sees the current state. An unknown id logs an error and returns
        /// null.
        /// </summary>
        public RedDotItem RegRedDotEvent(int type, Action<int, RedDotItem> handler, bool callOnInit = true)
        {
            RedDotItem item = null;
            if (redDotItemDict.TryGetValue(type, out item))
            {
                if (handler != null)
                    item.actHandler += handler;
                else
                    item.actHandler = null;
                if (item.actHandler != null & callOnInit)
                {
                    Global.SafeRunAction(item.actHandler, item.type, item);
                }
            }
            else
            {
                Debug.LogError("温馨提示：需要在RedDotMain.initAll()里添加一下  红点ID:" + type, false, false);
            }
            return item;
        }
        /// <summary>
        /// 反注册红点检测函数
        /// </summary>
        public RedDotItem UnRegRedDotItem(RedDotId type, Action<int, RedDotItem> handler
            , bool needHandle = true)
        {
            return UnRegRedDotItem((int)type, handler, needHandle);
        }

        /// <summary>
        /// Removes one handler. Any remaining handlers are re-run when needHandle is set. Removing
        /// a handler that is not attached leaves the delegate as it was.
        /// </summary>
        public RedDotItem UnRegRedDotItem(int type, Action<int, RedDotItem> handler, bool needHandle = true)
        {
            RedDotItem item = null;
            if (redDotItemDict.TryGetValue(type, out item))
            {
                item.actHandler = (Action<int, RedDotItem>)Delegate.Remove(item.actHandler, handler);
                if (item.actHandler != null)
                {
                    if (needHandle)
                    {
                        Global.SafeRunAction(item.actHandler, item.type, item);
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// 设置红点是否显示 
        /// </summary>
        public RedDotItem SetRedDotActive(RedDotId type, bool active, bool force = false)
        {
            return SetRedDotActive((int)type, active, force);
        }
        /// <summary>
        /// Handlers fire only when the state actually changes or force is set. The parent is
        /// re-evaluated in either case. The loop stops at the first active sibling, so the value
        /// passed up is 0 or 1. For example, children A on and B off gives 1, and the parent
        /// becomes active.
        /// </summary>
        public RedDotItem SetRedDotActive(int type, bool active, bool force = false)
        {
            RedDotItem item = null;
            if (redDotItemDict.TryGetValue(type, out item))
            {
                if (item.IsActive != active || force)
                {
                    item.IsActive = active;
                    if (item.actHandler != null)
                    {
                        Global.SafeRunAction(item.actHandler, item.type, item);
                    }
                }
                RedDotItem parent = item.Parent;
                if (parent != null)
                {
                    int count = 0;
                    for (int i = 0; i < parent.Children.Count; i++)
                    {
                        if (parent.Children[i].IsActive)
                        {
                            count += 1;
                            break;
                        }
                    }
                    ChangeItemData(parent, count, force);
                }
            }
            return item;
        }

        /// <summary>
        /// Recursive upward pass. Each level stores the count, sets IsActive to count &gt; 0, runs
        /// the handlers on a change or when forced, and then repeats the same 0/1 sibling scan for
        /// its own parent until it reaches a parentless item.
        /// </summary>
        public void ChangeItemData(RedDotItem activityTipItem, int activeCount, bool force = false)
        {
            if (activityTipItem == null)
            {
                return;
            }
            activityTipItem.ChildActiveCount = activeCount;
            bool isActive = activityTipItem.ChildActiveCount > 0;
            if (activityTipItem.IsActive != isActive || force)
            {
                activityTipItem.IsActive = isActive;
                Global.SafeRunAction(activityTipItem.actHandler, activityTipItem.type, activityTipItem);
            }
            RedDotItem parent = activityTipItem.Parent;
            if (parent != null)
            {
                int count = 0;
                for (int i = 0; i < parent.Children.Count; i++)
                {
                    if (parent.Children[i].IsActive)
                    {
                        count += 1;
                        break;
                    }
                }
                ChangeItemData(parent, count, force);
            }
        }

        /// <summary>
        /// Reset clears the state, data and handlers but not Parent, Children or type. The tree
        /// survives a re-login, while handlers must be registered again.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            if (this.redDotItemDict != null)
            {
                Dictionary<int, RedDotItem>.Enumerator itor = this.redDotItemDict.GetEnumerator();
                while(itor.MoveNext())
                {
                    KeyValuePair<int, RedDotItem> itemKV = itor.Current;
                    itemKV.Value.Reset();
                }
            }
        }

        /// <summary>
        /// 全局的各个系统的红点的检查
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_REFRESH_ICON_STATE)]
        public static void REFRESH_ICON_STATERespond(SocketConnectEventArgs e)
        {
            ActivityIconStateData data =
                DataHelperEx.BytesToObject<ActivityIconStateData>(e.bytesData, 0, e.bytesData.Length);
            if (data == null) return;

            RedDotModule redDotMgr = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (redDotMgr == null) return;

            // The block runs when no refresh was recorded (value 0), when more than 60 s have
            // passed since the last one, or when the clock difference is negative. Messages within
            // a minute of each other skip the daily-boundary check.
            if (!(Time.milliseconds - UpdateNextDayRefreshTime <= 60 * 1000 && UpdateNextDayRefreshTime != 0)
                || (Time.milliseconds - UpdateNextDayRefreshTime) < 0) //1分钟不重复更新，此过滤仅针对跨天
            {
                UpdateNextDayRefreshTime = Time.milliseconds;

                DateTime serverTime = TimeManager.GetCorrectDateTime();
                // The next boundary is today at 04:59:55, moved to tomorrow once the hour is 5 or
                // later. A server time of 10:00 gives tomorrow 04:59:55; a server time of 03:00
                // gives today 04:59:55.
                if (serverTime > NextDayRefreshServerTime)
                {
                    NextDayRefreshServerTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, 4, 59, 55);
                    if (serverTime.Hour >= 5)
                        NextDayRefreshServerTime = NextDayRefreshServerTime.AddDays(1.0);

                    //客户端自己的会刷新红点
                    NextCheckRefreshServerTime = 1;
                }
            }

            if (data.arrIconState != null)//重新检测
            {
                for (int i = 0; i < data.arrIconState.Length; i++)
                {
                    // Each entry packs the id in the upper 15 bits and the state in the lowest
                    // bit. For example, 21 gives id 10 with state 1, which means active.
                    ushort _temp = data.arrIconState[i];
                    int redType = (_temp >> 1);
                    int redState = (_temp & 1);
                    redDotMgr.SetRedDotActive(redType, redState == 1, false);
                }
            }

            AldaRix.GameFramework.UtilityFunctions.DetectionRedDotForRefeshIconState();
        }

        /// <summary>
        /// 需要刷新红点状态的服务端Index
        /// </summary>
        public static int NextCheckRefreshServerTime = 0;
        public static DateTime NextDayRefreshServerTime = DateTime.MinValue;
        /// <summary>
        /// 最近一次收到红点刷新消息的时间
        /// </summary>
        public static int UpdateNextDayRefreshTime = 0;
    }


    /// <summary>
    /// Node of the red-dot tree. Parent and Children are linked by AddChildItem, IsActive is
    /// written by SetRedDotActive or ChangeItemData, and actHandler receives the item's type and
    /// the item itself.
    /// </summary>
    public class RedDotItem
    {
        public int type;
        /// <summary>
        /// Set by ChangeItemData from the sibling scan, so it holds 0 or 1 in the shown paths.
        /// </summary>
        public int ChildActiveCount;
        public RedDotItem Parent;
        public List<RedDotItem> Children;
        public bool IsActive;

        /// <summary>
        /// 附加数据 具体值 请看使用情况
        /// </summary>
        public object Data;

        public System.Action<int, RedDotItem> actHandler;

        public RedDotItem()
        {
            this.Children = new List<RedDotItem>();
        }

        public void Reset()
        {
            ChildActiveCount = 0;
            IsActive = false;
            Data = null;
            actHandler = null;
        }
    }
}
