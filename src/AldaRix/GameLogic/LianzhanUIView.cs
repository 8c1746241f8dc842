/*
 * Drives an on-screen count with a countdown bar, a moving marker and a bonus percentage read from
 * config. SetLianZhanInfo takes a server message and either updates the visible view or opens it.
 * Update runs every frame: after a change it refills the bar and redraws the number, otherwise it
 * drains the remaining seconds and closes at zero. While the bar is active, mUpdateUI picks the
 * percentage tier and opens the LianzhanJiaCheng window at the ShowCount threshold and at each
 * multiple of ShowTimes. The constructor parses config once through InitConfig and records the
 * marker's start position.
 */
using System;
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
namespace AldaRix.GameLogic
{
    public class LianzhanUIView
    {
        public PrefabWidget mMainWindow;
        public TMTextBlock TMTextBlock_85;
        public TMTextBlock TMTextBlock_87;
        public ProgressBar ProgressBar_112;
        public BMTextBlock text;
        public BMTextBlock BMTextBlock_0;
        public CanvasPanel JinDuTou;
        /// <summary>
        /// Parallel lists of thresholds and bonus percentages from the Lianji_JiaChen config,
        /// paired by index.
        /// </summary>
        public List<int> CountList = new List<int>();
        public List<int> PrecentList = new List<int>();
        /// <summary>
        /// Set when new data arrives; the next Update refills the bar and redraws the number, then
        /// clears it.
        /// </summary>
        public bool isChange;
        public int ZhanCount;
        /// <summary>
        /// Total duration in milliseconds; mLeftTime holds the remaining time in seconds.
        /// </summary>
        public float LeftTime;
        /// <summary>
        /// Count at which the window opens once; it is set to -1 after use so it does not fire
        /// again.
        /// </summary>
        public int ShowCount;
        /// <summary>
        /// Interval for repeated window openings; CurrentTimes holds how many intervals have been
        /// shown.
        /// </summary>
        public int ShowTimes;
        public int CurrentPre;
        public int CurrentTimes;
        public float mLeftTime;
        public bool isVisibile = false;
        String strZhan;
        /// <summary>
        /// Marker position captured in the constructor; the marker's x is always this start x plus
        /// an offset along the bar.
        /// </summary>
        private Vector2 mBeginPosition;
        /// <summary>
        /// Widgets are found by name. InitConfig appends to the lists, so it must run only once per
        /// instance, as it does here.
        /// </summary>
        public LianzhanUIView(PrefabWidget widget)
        {
            mMainWindow = widget;
            TMTextBlock_85 = mMainWindow.GetWidgetByName("TMTextBlock_85") as TMTextBlock;
            TMTextBlock_87 = mMainWindow.GetWidgetByName("TMTextBlock_87") as TMTextBlock;
            ProgressBar_112 = mMainWindow.GetWidgetByName("ProgressBar_112") as ProgressBar;
            text = mMainWindow.GetWidgetByName("text") as BMTextBlock;
            BMTextBlock_0 = mMainWindow.GetWidgetByName("BMTextBlock_0") as BMTextBlock;
            JinDuTou = mMainWindow.GetWidgetByName("JinDuTou") as CanvasPanel;
            CurrentPre = 0;
            CurrentTimes = 0;
            isChange = true;
            TMTextBlock_85.SetVisibility(false);
            TMTextBlock_87.SetVisibility(false);
            InitConfig();
            TMTextBlock_85.text = Global.GetLang("STR_101685");


            mBeginPosition = JinDuTou.slotPosition;
            JinDuTou.Visibility = UIVisibility.Visible;
        }
        /// <summary>
        /// Unboxing requires parameters[0] to be a boxed int and parameters[1] a boxed long; other
        /// types throw InvalidCastException.
        /// </summary>
        public void Open(params object[] parameters)
        {
            isVisibile = true;
            mMainWindow.SetVisibility(true);
            if (parameters != null && parameters.Length > 1)
            {
                ZhanCount = (int)parameters[0];
                // A time of zero falls back to the configured value × 1000; for example, a config
                // value of 5 gives 5000 ms.
                LeftTime = (long)parameters[1] == 0 ? UnifiedConfig.SpecialPara.GetIntData("Lianji_YouXiao") * 1000 : (long)parameters[1];
            }
            // Resets the tier and interval counters so percentages and interval windows are worked
            // out afresh for the new run.
            CurrentPre = 0;
            CurrentTimes = 0;
            isChange = true;
            TMTextBlock_85.SetVisibility(false);
            TMTextBlock_87.SetVisibility(false);

            mMainWindow.PlayUMGAnimationByName("EnterAnim", 0f, 1, 0, 1f, false);
        }
        public void Close()
        {
            isVisibile = false;
            mMainWindow.SetVisibility(false);
        }
        /// <summary>
        /// When visible, the count is updated and LeftTime is replaced only if the new value is
        /// positive, so zero keeps the previous duration. When hidden, the view is opened instead.
        /// </summary>
        public void SetLianZhanInfo(EventObject obj)
        {
            DefaultEventObject EventObj = obj as DefaultEventObject;
            if (EventObj != null && EventObj.Param != null && EventObj.Param.Length > 0)
            {
                Server.Data.SCLianZhan MSG = EventObj.Param[0] as Server.Data.SCLianZhan;
                if (MSG != null)
                {
                    if (isVisibile)
                    {
                        ZhanCount = MSG.ZhanCount;
                        if (MSG.LeftTime > 0) LeftTime = MSG.LeftTime;
                        isChange = true;
                    }
                    else
                    {
                        Open(MSG.ZhanCount, MSG.LeftTime);
                    }
                }
            }
        }

        public void Update()
        {
            if (!isVisibile)
                return;
            // Close runs but the frame goes on; the bar branch below is skipped because ZhanCount
            // is not above 1.
            if (ZhanCount <= 0)
            {
                Close();
            }

            // The bar animates only for a count above 1 and a nonzero duration, so a count of 1
            // shows no bar update.
            if (ProgressBar_112 != null && LeftTime != 0 && ZhanCount > 1)
            {
                if (isChange)
                {
                    isChange = false;
                    ProgressBar_112.value = 1f;
                    mLeftTime = LeftTime / 1000f;
                    text.text = Global.GetDamageFontString(global::AldaRix.GameCore.DmgInfoType.LianZhan, ZhanCount.ToString(), out strZhan);
                    BMTextBlock_0.text = strZhan.ToString();
                    mMainWindow.PlayUMGAnimationByName("ZengJiaAnim", 0f, 1, 0, 1f, false);
                }
                else
                {
                    // The view closes once the remaining seconds reach zero.
                    if (mLeftTime <= 0)
                    {
                        Close();
                    }
                    else
                    {
                        mLeftTime -= ZalbeRia.Time.deltaTime;
                        // Fraction of time remaining, clamped at zero. Example: LeftTime 5000 and
                        // mLeftTime 2.5 give 0.5.
                        ProgressBar_112.value = (mLeftTime * 1000) / LeftTime > 0 ? (mLeftTime * 1000) / LeftTime : 0;
                    }
                }

                // The marker's x is the start x plus bar width × fraction. A 400-wide bar at 0.5
                // puts it 200 past the start.
                JinDuTou .slotPosition = new Vector2(mBeginPosition.x + ProgressBar_112.slotSize.x * ProgressBar_112.value, JinDuTou.slotPosition.y);

                mUpdateUI();
            }
        }
        /// <summary>
        /// Lianji_JiaChen uses "count,percent|count,percent"; entries with fewer than two fields
        /// are skipped. For example, "10,5|20,10" gives counts [10,20] and percents [5,10].
        /// Lianji_FangDa is "count,interval"; if it has fewer than two fields, ShowCount and
        /// ShowTimes stay 0.
        /// </summary>
        public void InitConfig()
        {
            string tempStr = UnifiedConfig.SpecialPara.GetStringData("Lianji_JiaChen");
            if (!string.IsNullOrEmpty(tempStr))
            {
                string[] tempArry = tempStr.Split('|');
                if (tempArry.Length > 0)
                {
                    for (int i = 0; i < tempArry.Length; i++)
                    {
                        string[] tempStrArry = tempArry[i].Split(',');
                        if (tempStrArry.Length > 1)
                        {
                            // A repeated count is dropped together with its percent, so the two
                            // lists stay the same length and pair up by index; two counts may
                            // share a percent.
                            if (!CountList.Contains(LibExt.SafeToInt32(tempStrArry[0])))
                            {
                                CountList.Add(LibExt.SafeToInt32(tempStrArry[0]));
                                PrecentList.Add(LibExt.SafeToInt32(tempStrArry[1]));
                            }
                        }
                    }
                }
            }
            String tempStr1 = UnifiedConfig.SpecialPara.GetStringData("Lianji_FangDa");
            if (tempStr1.Split(',').Length > 1)
            {
                ShowCount = LibExt.SafeToInt32(tempStr1.Split(',')[0]);
                ShowTimes = LibExt.SafeToInt32(tempStr1.Split(',')[1]);
            }
        }
        public void mUpdateUI()
        {
            if (CountList.Count > 0 && PrecentList.Count > 0 && CountList.Count == PrecentList.Count)
            {
                // The last threshold met wins, so tiers must be configured in ascending order.
                // Example: counts [10,20] with percents [5,10] and ZhanCount 15 give 5. If no
                // threshold is met, CurrentPre keeps its earlier value.
                for (int i = 0; i < CountList.Count; i++)
                {
                    if (ZhanCount >= CountList[i])
                    {
                        CurrentPre = PrecentList[i];
                    }
                }
                TMTextBlock_87.text = string.Format("+{0}%", AldaRix.GameFramework.Global.ToString_Region(CurrentPre));
                // Both percentage labels are hidden while the bonus is 0.
                TMTextBlock_85.SetVisibility(CurrentPre != 0);
                TMTextBlock_87.SetVisibility(CurrentPre != 0);
            }
            if (ShowCount != -1 && ZhanCount >= ShowCount)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.LianzhanJiaCheng, true, null, ShowCount);
                ShowCount = -1;
            }
            // Integer division counts finished intervals. Example: ShowTimes 10, ZhanCount 25 and
            // CurrentTimes 1 give 2 > 1, so an open window is closed and reopened with 20.
            if (ShowTimes > 0 && ZhanCount / ShowTimes > CurrentTimes)
            {
                if (UIViewManager.Instance.IsWindowOpen(UIViewID.LianzhanJiaCheng))
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.LianzhanJiaCheng);
                }
                CurrentTimes = ZhanCount / ShowTimes;
                UIViewManager.Instance.OpenWindow(UIViewID.LianzhanJiaCheng, true, null, CurrentTimes * ShowTimes);
            }
        }
    }
}
