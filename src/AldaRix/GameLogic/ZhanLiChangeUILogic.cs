/*
 * Queues and times pop-up tips that show a change in combat power, with one independent tip for
 * the role and one for the pet. Callers report each change through ShowZhanLiData, which routes it
 * to the matching CommonCombatTip. That tip either starts a new pending display or, while one is
 * on screen, adds the change into a waiting slot. The module's per-frame Update drives both tips:
 * each opens its window when a pending display becomes due, closes it once its end time passes,
 * then promotes the waiting slot. InternalOpen must run first, since it reads the display duration
 * and delay from config and creates both tips.
 */
using AldaRix.GameFramework;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Holds one display slot: Value is the accumulated change, TotalValue the latest total,
    /// EndTime when the window closes, and BeginTime is either -1 to start at once or the earliest
    /// time the display may start.
    /// </summary>
    public class ZhanLiShowData
    {
        public ZhanLiShowData(int value, int InTotalValue, long endtime, long begin = -1)
        {
            Value = value;
            TotalValue = InTotalValue;
            EndTime = endtime;
            IsShowing = false;
            BeginTime = begin;
        }
        public int Value;
        public int TotalValue;
        public long BeginTime;
        public long EndTime;
        public bool IsShowing;
    }
    public class ZhanLiChangeUILogic : LogicModuleBase
    {
        ZhanLiShowData CurrentZhanLiShowData = new ZhanLiShowData(0, 0, 0, -1);
        ZhanLiShowData WaitZhanLiShowData = new ZhanLiShowData(0, 0, 0, -1);
        int Inter = 0;
        public static ZhanLiChangeUILogic _Instance;
        /// <summary>
        /// Fetched from ModuleManager on first access and cached in _Instance afterwards.
        /// </summary>
        public static ZhanLiChangeUILogic Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = ModuleManager.Instance.GetUILogic<ZhanLiChangeUILogic>();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Delay applied before a tip may start while a pasture fairy window is open; read from
        /// config on open.
        /// </summary>
        public static int Fairy_ZhanLi = 0;
        protected internal override void InternalOpen(params object[] argument)
        {
            // Display duration for each tip, in the units of Global.GetCorrectLocalTime, passed to
            // both tips.
            Inter = UnifiedConfig.SpecialPara.GetIntData("ZhanLiShow");
            Fairy_ZhanLi = UnifiedConfig.SpecialPara.GetIntData("Fairy_ZhanLi");
            RoleCombat = new CommonCombatTip(Inter, CombatType.role);
            PetCombat = new CommonCombatTip(Inter, CombatType.pet);
        }
        CommonCombatTip RoleCombat;
        CommonCombatTip PetCombat;
        /// <summary>
        /// Both tips update before positioning, so the pet tip sees the role tip's state for this
        /// frame: it gets y 0 when the role tip is showing and y 100 otherwise.
        /// </summary>
        public override void Update()
        {
            RoleCombat?.Update();
            PetCombat?.Update();
            if (RoleCombat.IsShowing)
            {
                PetCombat.SetMainPositon(0);
            }
            else
            {
                PetCombat.SetMainPositon(100);
            }
        }

        /// <summary>
        /// Runs the show, expire and promote cycle for one tip window. Current is the slot on
        /// screen or about to start, and Wait collects changes that arrive while Current is
        /// showing.
        /// </summary>
        public class CommonCombatTip
        {
            private long Inter;
            ZhanLiShowData CurrentZhanLiShowData = new ZhanLiShowData(0, 0, 0, -1);
            ZhanLiShowData WaitZhanLiShowData = new ZhanLiShowData(0, 0, 0, -1);
            CombatType combatType = CombatType.none;
            UIViewID uIViewID;
            public bool IsShowing
            {
                get
                {
                    return CurrentZhanLiShowData != null && CurrentZhanLiShowData.IsShowing;
                }
            }
            public CommonCombatTip(int Inter, CombatType combatType)
            {
                this.Inter = Inter;
                this.combatType = combatType;
                if (combatType == CombatType.pet)
                {
                    uIViewID = UIViewID.ZhanLiChangeTips_Pet;
                }
                else
                {
                    uIViewID = UIViewID.ZhanLiChangeTips;
                }
            }
            public void Update()
            {
                //持续时间小于了当前时间，清除当前战力
                if (CurrentZhanLiShowData.IsShowing)
                {
                    // Entering a named task state closes the tip early, just as expiry does. Value
                    // is zeroed so the slot counts as empty, and Targety returns to 0 for the next
                    // window.
                    if (CurrentZhanLiShowData.EndTime <= Global.GetCorrectLocalTime() || NamedTask.IsInNameTaskState())
                    {
                        UIViewManager.Instance.CloseWindow(uIViewID);
                        CurrentZhanLiShowData.Value = 0;
                        CurrentZhanLiShowData.BeginTime = -1;
                        CurrentZhanLiShowData.IsShowing = false;
                        Targety = 0;
                    }
                }
                //没有展示了
                if (!CurrentZhanLiShowData.IsShowing)
                {
                    //有旧的数据或新的数据
                    if (CurrentZhanLiShowData.Value != 0)
                    {
                        // A pending Current display starts at once when BeginTime is -1 and
                        // otherwise waits until that time. Returning here also leaves Wait
                        // untouched until Current has been shown.
                        if ((CurrentZhanLiShowData.BeginTime != -1 && CurrentZhanLiShowData.BeginTime <= Global.GetCorrectLocalTime()) || CurrentZhanLiShowData.BeginTime == -1)
                        {
                            CurrentZhanLiShowData.IsShowing = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (WaitZhanLiShowData.Value != 0)
                    {
                        // Wait's accumulated change becomes the new display with a fresh full
                        // duration. Only Wait.Value is cleared, which is enough to mark it empty.
                        CurrentZhanLiShowData.Value = WaitZhanLiShowData.Value;
                        CurrentZhanLiShowData.TotalValue = WaitZhanLiShowData.TotalValue;
                        CurrentZhanLiShowData.EndTime = Global.GetCorrectLocalTime() + Inter;
                        CurrentZhanLiShowData.IsShowing = true;
                        WaitZhanLiShowData.Value = 0;
                    }
                    //刷新了一次， 也没有对应的战力可显示，则退出
                    else
                    {
                        return;
                    }
                    // IsShowing is already set here, so when a named task or hidden UI suppresses
                    // the window, the display still runs its timer and is dropped at EndTime
                    // without ever appearing.
                    if (NamedTask.IsInNameTaskState()) { return; }
                    if (BussinessOpView.HideUI)
                    {
                        return;
                    }
                    UIViewManager.Instance.SafeOpenWindow(uIViewID,
                          (viewT) =>
                          {
                              var ZhanLiChangeUIView = viewT as ZhanLiChangeUIView;
                              //从头实例化UI
                              ZhanLiChangeUIView.InitView(CurrentZhanLiShowData.Value, CurrentZhanLiShowData.TotalValue);
                              //播放动画
                              ZhanLiChangeUIView.PlayAnimation(CurrentZhanLiShowData.Value);
                              // Applies the stored Targety so that a window opened after
                              // SetMainPositon starts at that height.
                              ZhanLiChangeUIView.MainWindow.transformPosition = new ZalbeRia.Vector2(0, Targety);
                          }, true, (int)combatType);
                }
            }
            /// <summary>
            /// 战力增加显示.
            /// </summary>
            /// <param name="NewAddValue">战力差.</param>
            /// <param name="NewValue">战力现有的总值.</param>
            public void ShowCombatTip(int NewAddValue, int NewValue)
            {
                //1.战力变化， 发生变化了。 存在下面四种情况。① 无显示面板 ② 有显示面板但是该显示面板的主题显示内容与当前显示内容无法整合
                //（规则：显示的是战力的增加或减少，则增加的战力与减少的战力不整合，它们数据不能放在一起计算显示）
                //③ 有显示面板，且显示的内容与当前和战力显示面板差生了冲突， 如：正在显示战力的增加， 收到的协议显示的是战力减少，则产生了矛盾， 需要将要显示的战力面板暂时缓存
                //（?规则：不是同号的战力变化，缓存起来，因为显示优先级是 当前 > 缓存.） ④ 有显示面板，且显示的内容和通知显示的战力改变是同一类。 可以直接在原来的显示面板中进行数值的控制
                if (NewAddValue != 0)
                {
                    //有面板.可以参考②以及③
                    if (CurrentZhanLiShowData.IsShowing)
                    {
                        // While a window is showing, every change, whatever its sign, is summed
                        // into Wait and the total is overwritten. For example, +50 then -50 leaves
                        // Wait.Value at 0, so nothing follows the current tip.
                        WaitZhanLiShowData.Value += NewAddValue;
                        WaitZhanLiShowData.TotalValue = NewValue;
                    }
                    //没有面板. 则直接确定类型后直接显示战力的变化
                    else
                    {
                        Debug.LogError("____ShowCombatTipShowCombatTipShowCombatTipShowCombatTipShowCombatTip    ____" + combatType);
                        // Adds to Current.Value rather than replacing it, so changes that arrive
                        // before a delayed display begins merge into it. IsShowing stays false so
                        // that the next Update opens the window.
                        CurrentZhanLiShowData.Value += NewAddValue;
                        CurrentZhanLiShowData.TotalValue = NewValue;
                        CurrentZhanLiShowData.EndTime = Global.GetCorrectLocalTime() + Inter;
                        CurrentZhanLiShowData.IsShowing = false;
                        if (UIViewManager.Instance.IsWindowOpen(UIViewID.PastureFairy) || UIViewManager.Instance.IsWindowOpen(UIViewID.PastureFairyForGuide))
                        {
                            // With a pasture fairy window open the start is delayed: at time 1000
                            // with Fairy_ZhanLi 2000 and Inter 3000, BeginTime is 3000 and EndTime
                            // is 6000.
                            CurrentZhanLiShowData.BeginTime = Global.GetCorrectLocalTime() + ZhanLiChangeUILogic.Fairy_ZhanLi;
                            CurrentZhanLiShowData.EndTime = CurrentZhanLiShowData.BeginTime + Inter;
                        }
                        else
                        {
                            CurrentZhanLiShowData.BeginTime = -1;
                        }
                    }
                }
            }
            int Targety = 0;
            /// <summary>
            /// 设置战力变化弹窗位置
            /// </summary>
            public void SetMainPositon(int y)
            {
                // Skips repeat calls with the same y, since the outer Update calls this every
                // frame.
                if (Targety == y)
                {
                    return;
                }
                ZhanLiChangeUIView ZhanLiChangeUIView = UIViewManager.Instance.FindWindow(uIViewID) as ZhanLiChangeUIView;
                if (ZhanLiChangeUIView != null)
                {
                    // An open window is moved only when the previous target was nonzero. In every
                    // case the new y is stored and applied when the next window opens.
                    if (Targety != 0)
                    {
                        ZhanLiChangeUIView.MainWindow.transformPosition = new ZalbeRia.Vector2(0, y);
                    }
                }
                Targety = y;
            }
        }

        /// <summary>
        /// combatType 1 routes to the role tip and any other value to the pet tip; the null checks
        /// ignore calls made before InternalOpen.
        /// </summary>
        public void ShowZhanLiData(int NewAddValue, int NewValue, int combatType = 1)
        {
            if (combatType == 1)
            {
                RoleCombat?.ShowCombatTip(NewAddValue, NewValue);
            }
            else
            {
                PetCombat?.ShowCombatTip(NewAddValue, NewValue);
            }
        }
    }
}
