/*
 * Shows a stack of countdown tips for timed activities, each built from an ActivityVO and an end
 * time. OnOpen loads the panel, empties its grid and subscribes to AddNewActivityTip, and each
 * such event adds at most one tip per activity id to both mTips and the grid. OnUpdate ticks every
 * tip against Global.GetCorrectLocalTime and drops those whose time is up. Once mTips is empty it
 * closes the window and clears the module's data. A tip's close button only takes its widget out
 * of the grid through the OnCloseClick callback, so the tip stays in mTips until its own time runs
 * out.
 */
using System.Collections.Generic;
using Server.Data;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>  
    /// 各类活动时间的提示   比如双倍时间
    /// </summary>  
    public class CommonActivityTipView : UIView
    {
        #region 公共变量
        public List<ActivityTiShiItem> mTips = new List<ActivityTiShiItem>();
        public TMGridCanvasPanel mActivityGrid;

        public int mEnterTotalTime = 1;
        public CommonActivityTipModule mModule;
        #endregion


        #region 界面基本函数
        protected internal override void OnOpen(params object[] paras)
        {
            mModule = AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<CommonActivityTipModule>();

            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            mActivityGrid = mMainWindow.GetWidgetByName("ActivityGrid") as TMGridCanvasPanel;
            mActivityGrid.ClearChildren();

            // Rescales the grid's designed y for the shape of the current screen.
            SetPositionByDevice(mActivityGrid, mActivityGrid.slotPosition.y);

            RegisterUIEvent(EventType.AddNewActivityTip, RefreshActivityEvent);
        }

        public override System.String GetUIPath()
        {
            return "/Game/UI/XueSe/commonActivityTip";
        }

        /// <summary>
        /// Puts the widget at height y of the design screen (Screen.Game_Width x Game_Height). A
        /// screen relatively taller than the design shows more design height, and y keeps its share
        /// of it.
        /// </summary>
        private void SetPositionByDevice(Widget widget, float y)
        {
            float height = Screen.Game_Height;
            if (Screen.width != 0 && (float)Screen.height / Screen.width > (float)Screen.Game_Height / Screen.Game_Width)
            {
                // Example: with a 1280x720 design and a 1280x1024 screen, 1024/1280 = 0.8 exceeds
                // 0.5625, so height = 1280 * 1024 / 1280 = 1024 and a y of 100 becomes 100 * 1024
                // / 720 ≈ 142.2. A screen no taller in shape than the design leaves height at
                // Game_Height and y unchanged.
                height = (float)Screen.Game_Width * Screen.height / Screen.width;
            }
            widget.slotPosition = new Vector2(widget.slotPosition.x, y * height / Screen.Game_Height);
        }

        protected override void OnUpdate()
        {
            // All tips are measured against this one reading, taken once per frame.
            long currentTime = Global.GetCorrectLocalTime();

            for (int i = 0; i < mTips.Count;i++ )
            {
                // EnterResTime holds an absolute end time. The millisecond difference is cast to
                // int before the division by 1000, so a tip ending 120500 ms from now shows 120 s,
                // and anything under a second left gives 0. The bar value is remaining seconds
                // over TotalTime, e.g. 120 / 600 = 0.2.
                ActivityTiShiItem item = mTips[i];

                //剩余秒数
                int resTime = (int)(item.EnterResTime - currentTime) / 1000;

                //进度条的值
                float Value = (float)(resTime) / item.TotalTime;

                // At zero or below, the tip is hidden and dropped from mTips and from the grid,
                // and the grid is laid out again. The continue skips refreshing a widget that is
                // gone.
                if (resTime <= 0)
                {
                    item.MainWidget.SetVisibility(false, false, false);
                    mTips.RemoveAt(i);

                    mActivityGrid.RemoveChild(item.MainWidget);
                    mActivityGrid.Reposition();
                    continue;
                }

                //各种刷新
                item.SetEnterResTime(resTime);
                // The remaining fraction goes to the close bar's Alpha material property, so the
                // value falls toward 0 as the deadline nears.
                item.SetCloseBarValue(Value);
            }

            // This also triggers when no tip has arrived yet, closing the window on an update that
            // finds the list empty.
            if (mTips.Count == 0)
            {
                CloseWindow();
                mModule.ClearData();
            }
        }

        #endregion

        #region 收到新的活动通知
        /// <summary>
        /// Handles AddNewActivityTip: Param[0] is the activity id and Param[1] an end time on the
        /// same clock as Global.GetCorrectLocalTime. Ids with no ActivityVO and ids already in
        /// mTips are ignored, so a repeated notice neither duplicates a tip nor moves its end time.
        /// </summary>
        private void RefreshActivityEvent(EventObject obj)
        {
            DefaultEventObject ev = obj as DefaultEventObject;
            if (ev != null && ev.Param.Length > 0)
            {
                int _id = (int)ev.Param[0];
                long endTime = (long)ev.Param[1];

                ActivityVO avo = ConfigVO<ActivityVO>.Instance.GetData(_id);
                if (avo == null)
                    return;

                if (Contains(_id))
                    return;

                // mEnterTotalTime is worked out here and the item below is built with it as
                // its total time.
                mEnterTotalTime = avo.EnterTime;

                //仙界双倍是另一种配置
                if (_id == 2)
                {
                    // For this id the bar's divisor comes from the hotfix interface instead of
                    // avo.EnterTime.
                    mEnterTotalTime = SJHJHotfixGameInterface.GetTotleDoubleTime(_id);
                }

                // endTime is stored as the item's EnterResTime, which OnUpdate treats as an
                // absolute deadline.
                ActivityTiShiItem item = new ActivityTiShiItem(avo, endTime, mEnterTotalTime);
                item.ID = _id;
                item.OnCloseClick = OnCloseClick;

                mTips.Add(item);

                mActivityGrid.AddChildToReposition(item.MainWidget);
            }
        }
        #endregion

        #region 关闭
        /// <summary>
        /// Called by an item after it hides itself. It removes the widget from the grid and reflows
        /// it but leaves the item in mTips, so OnUpdate keeps ticking it and it keeps the window
        /// open until it expires.
        /// </summary>
        public void OnCloseClick(ActivityTiShiItem item)
        {
            mActivityGrid.RemoveChild(item.MainWidget);
            mActivityGrid.Reposition();
        }
        #endregion

        /// <summary>
        /// Linear search of mTips by ID, used to keep one tip per activity id.
        /// </summary>
        private bool Contains(int id)
        {
            if (mTips != null)
            {
                foreach (var item in mTips)
                {
                    if (item.ID == id)
                        return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One tip entry: it wraps an instance of the XueSeTiShi prefab and holds its widgets, its
    /// ActivityVO, its deadline and its total time. It reports a close click to its owner through
    /// OnCloseClick.
    /// </summary>
    public class ActivityTiShiItem
    {
        #region 公共属性
        public PELLAREX.ProgressBar mProgressBar_DaiJiShi;
        public PELLAREX.TMImage mTMImage_LeiXing;
        public PELLAREX.TMButton mTMButton_GO;
        public PELLAREX.TMButton mTMButton_Close;
        public PELLAREX.TMTextBlock mTMText_Name;
        public PELLAREX.TMTextBlock mTMText_Time;
        public PELLAREX.PrefabWidget mXueSeTiShi;
        public PELLAREX.TMImage mCloseBar;
        public PELLAREX.TMImage mGoBar;

        /// <summary>  
        /// 基础数据
        /// </summary>  
        public ActivityVO mAvo;

        /// <summary>
        /// Absolute end time passed in as enterResTime, not a remaining duration.
        /// </summary>
        public long mEnterResTime;

        /// <summary>
        /// Divisor for the close bar value; OnUpdate divides remaining seconds by it.
        /// </summary>
        public long mTotalTime;

        public long EnterResTime
        {
            get
            {
                return mEnterResTime;
            }
        }

        public long TotalTime
        {
            get
            {
                return mTotalTime;
            }
        }

        public int mID;

        public int ID
        {
            get
            {
                return mID;
            }

            set
            {
                mID = value;
            }
        }

        public PrefabWidget MainWidget
        {
            get
            {
                return mXueSeTiShi;
            }

            set
            {
                mXueSeTiShi = value;
            }
        }
        #endregion

        #region 公共方法
        public ActivityTiShiItem(
            ActivityVO avo, 
            long enterResTime,
            long TotalTime)
        {
            // Each item loads its own prefab instance and looks its child widgets up by name. A
            // lookup that yields nothing or another type leaves the field null, which
            // SetEnterResTime and the bar setters check for.
            mXueSeTiShi = PELLAREX.PrefabWidget.LoadUI("/Game/UI/XueSe/XueSeTiShi", false, false);
            mProgressBar_DaiJiShi = mXueSeTiShi.GetWidgetByName("_ProgressBar_DaiJiShi") as PELLAREX.ProgressBar;
            mTMImage_LeiXing = mXueSeTiShi.GetWidgetByName("_TMImage_LeiXing") as PELLAREX.TMImage;
            mTMButton_GO = mXueSeTiShi.GetWidgetByName("_TMButton_GO") as PELLAREX.TMButton;
            mTMButton_Close = mXueSeTiShi.GetWidgetByName("_TMButton_Close") as PELLAREX.TMButton;
            mTMText_Name = mXueSeTiShi.GetWidgetByName("_TMText_Name") as PELLAREX.TMTextBlock;
            mTMText_Time = mXueSeTiShi.GetWidgetByName("_TMText_Time") as PELLAREX.TMTextBlock;

            mCloseBar = mXueSeTiShi.GetWidgetByName("TMImage_Progress0") as PELLAREX.TMImage;
            mGoBar = mXueSeTiShi.GetWidgetByName("TMImage_262") as PELLAREX.TMImage;

            mTMButton_GO.OnClick = GoBtnClick;
            mTMButton_Close.OnClick = CloseBtnClick;

            mAvo = avo;

            mEnterResTime = enterResTime;

            mTMText_Name.text = mAvo.ActivityName;
            mGoBar.SetVisibility(false, false, false);

            mTotalTime = TotalTime;
        }

        /// <summary>
        /// Takes remaining seconds and updates the text only for activity ids 2, 15 and 33; other
        /// tips keep whatever the prefab shows. Below an hour it formats minutes and seconds, e.g.
        /// 125 gives 2 and 5. From an hour up it adds hours, e.g. 3725 gives 1, 2 and 5.
        /// </summary>
        public void SetEnterResTime(int time)
        {
            if (mTMText_Time != null)
            {
                if (
                    mAvo.ID == 2 ||
                    mAvo.ID == 15 ||
                    mAvo.ID == 33)
                {
                    if (time < 3600)
                    {
                        mTMText_Time.text =
                            string.Format(Global.GetLang("CrystalDoubleTime"),
                            time % 3600 / 60,
                            time % 3600 % 60);
                    }
                    else
                    {
                        mTMText_Time.text =
                            string.Format(Global.GetLang("CrystalDoubleTimeWithHour"),
                            time / 3600,
                            time % 3600 / 60,
                            time % 3600 % 60);
                    }
                }
            }
        }

        public void SetCloseBarValue(float value)
        {
            if (mCloseBar != null)
                mCloseBar.SetMaterialProperty("Alpha",value);

        }

        public void SetGoBarValue(float value)
        {

            if (mGoBar != null)
                mGoBar.SetMaterialProperty("Alpha", value);

        }

        /// <summary>
        /// Wraps an existing widget instead of loading one. It sets no ActivityVO, times, bars or
        /// click handlers, so mAvo must be assigned before SetEnterResTime or GoBtnClick run.
        /// </summary>
        public ActivityTiShiItem(PELLAREX.PrefabWidget ItemWidget)
        {
            mXueSeTiShi = ItemWidget;
            mProgressBar_DaiJiShi = mXueSeTiShi.GetWidgetByName("_ProgressBar_DaiJiShi") as PELLAREX.ProgressBar;
            mTMImage_LeiXing = mXueSeTiShi.GetWidgetByName("_TMImage_LeiXing") as PELLAREX.TMImage;
            mTMButton_GO = mXueSeTiShi.GetWidgetByName("_TMButton_GO") as PELLAREX.TMButton;
            mTMButton_Close = mXueSeTiShi.GetWidgetByName("_TMButton_Close") as PELLAREX.TMButton;
            mTMText_Name = mXueSeTiShi.GetWidgetByName("_TMText_Name") as PELLAREX.TMTextBlock;
            mTMText_Time = mXueSeTiShi.GetWidgetByName("_TMText_Time") as PELLAREX.TMTextBlock;
        }

        /// <summary>
        /// The checks run in order and each can end the click. An active interaction shows a hint,
        /// and IsDuringChuanDao returns silently. Ids 13 and 64, while matching, call
        /// InFightFromNpcServer with Para1 to Para3 of the TotalServiceVO for the SGDJ_SpecialOpen
        /// id. Ids 15 and 33 open the constellation list. Everything else opens EraActivity_MustDo
        /// with the activity id, including 13 or 64 when no match is running or that config is
        /// missing.
        /// </summary>
        public void GoBtnClick()
        {
            if (InterActionManager.IsInInterAction(false))
            {
                Super.HintMainText(Global.GetLang("STR_101331"), false, false);
                return;
            }

            //传道期间
            if (ZMChuanDaoHotfixGameInterface.IsDuringChuanDao(true))
            {
                return;
            }

            if ((mAvo.ID == 13 || mAvo.ID == 64) && TaiLaShiLianModule.Instance.IsMatching)
            {
                TotalServiceVO _config = TotalServiceVO.GetVoByActivityId(UnifiedConfig.SpecialPara.GetIntData("SGDJ_SpecialOpen"));
                if (_config != null)
                {
                    TeamHotfixGameInterface.InFightFromNpcServer(Global.SafeConvertToInt32(_config.Para1), Global.SafeConvertToInt32(_config.Para2), Global.SafeConvertToInt32(_config.Para3));
                    return;
                }
            }
            //星座打开星座界面
            else if (mAvo.ID == 15
                || mAvo.ID == 33)
            {
                ConstellationHotfixGameInterface.OpenConstellationListUI(mAvo.ID);
                return;
            }

         
            UIViewManager.Instance.OpenWindow(UIViewID.EraActivity_MustDo, true, mAvo.ID);
        }

        /// <summary>
        /// Hides the widget first, then lets the owner take it out of its layout; with no callback
        /// set, the widget only becomes invisible.
        /// </summary>
        public void CloseBtnClick()
        {
            mXueSeTiShi.SetVisibility(false, false, false);
            
            if (OnCloseClick != null)
                OnCloseClick(this);
        }
        #endregion

        /// <summary>  
        /// 关闭按钮点击回调
        /// </summary>  
        public System.Action<ActivityTiShiItem> OnCloseClick;
    }
}
