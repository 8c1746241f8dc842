/*
 * Shows a pre-entry screen with four choices, each with a total player count, a count for the
 * viewer's own group, a selection image and recommendation markers. OnOpen binds widgets, reads
 * the capacity, wires the buttons, hides the window, registers two event handlers and sends the
 * first two requests. The window becomes visible only when UpdateInfo receives an SCGetReadyInfo.
 * OnUpdate then re-requests the enter info every five seconds and, once JiJieInfo has stored an
 * end time, redraws a countdown on the JiJie button about once a second. Counts are kept in the
 * text blocks' tag fields so the recommendation and OnClickOK can compare them.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using PELLAREX;
using Server.Data;
using System.Collections.Generic;
using Server;

namespace AldaRix.GameLogic
{
    public class UnderCityBeforEnterView : UIView
    {

        private TMButton TMButton_Close;

        private TMButton TMButton_JiJie;
        private TMButton TMButton_Enter;

        private TMTextBlock TMText_Title;
        private TMTextBlock TMText_BtnJiJie;
        private TMTextBlock TMText_BtnEnter;

        private TMTextBlock[] TMText_Name = new TMTextBlock[4];
        private TMTextBlock[] TMText_Num = new TMTextBlock[4];
        private TMTextBlock[] TMText_MyNum = new TMTextBlock[4];
        private TMImage[] TMImage_TuiJian = new TMImage[4];
        private TMImage[] TMImage_Select = new TMImage[4];
        private TMButton[] TMButton_Select = new TMButton[4];
        private Widget[] Widget_TuiJian = new Widget[4];

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath());
            AddToViewport();

            UIViewManager.Instance.CloseWindow(UIViewID.AreaMap);

            // 读取配置
            try
            {
                // Capacity per choice is the first DXC_PeopleNum value times 4, e.g. 50 gives 200;
                // if reading the array throws, the empty catch keeps the field default of 400.
                MaxNum = UnifiedConfig.SpecialPara.GetIntArrData("DXC_PeopleNum")[0] * 4;
            }
            catch { }

            // 所有Item
            TMButton_Close = mMainWindow.GetWidgetByName("_Close") as TMButton;

            TMButton_JiJie = mMainWindow.GetWidgetByName("TMButton_JiJie") as TMButton;
            TMButton_Enter = mMainWindow.GetWidgetByName("TMButton_Enter") as TMButton;

            TMText_Title = mMainWindow.GetWidgetByName("TMText_Title") as TMTextBlock;

            TMText_BtnJiJie = mMainWindow.GetWidgetByName("TMText_BtnJiJie") as TMTextBlock;

            TMText_BtnEnter = mMainWindow.GetWidgetByName("TMText_BtnEnter") as TMTextBlock;


            // Widget names use the 0-based index, while language keys and server requests use
            // index + 1.
            for (int i = 0; i < 4; i++)
            {
                TMText_Name[i] = mMainWindow.GetWidgetByName("TMText_Name_" + i) as TMTextBlock;
                TMText_Num[i] = mMainWindow.GetWidgetByName("TMText_Num_" + i) as TMTextBlock;
                TMText_MyNum[i] = mMainWindow.GetWidgetByName("TMText_MyNum_" + i) as TMTextBlock;
                TMImage_TuiJian[i] = mMainWindow.GetWidgetByName("TuiJian_Image_" + i) as TMImage;
                TMImage_Select[i] = mMainWindow.GetWidgetByName("SelectImage_" + i) as TMImage;
                TMButton_Select[i] = mMainWindow.GetWidgetByName("TMButton_" + i) as TMButton;
                Widget_TuiJian[i] = mMainWindow.GetWidgetByName("T_TuiJian_" + i);

                TMText_Name[i].text = Global.GetLang("UnderCity_BeforEnterTitle_" + Global.ToString_Region(i + 1));

                // Counts show 0 until the first server reply, and every marker starts hidden.
                TMText_Num[i].text = string.Format(Global.GetLang("UnderCity_BeforEnterNum"), 0, Global.ToString_Region(MaxNum));

                TMText_MyNum[i].text = Global.GetLang("UnderCity_BeforEnterOurNum") + 0;

                TMImage_Select[i].SetVisibility(false);

                TMImage_TuiJian[i].SetVisibility(false);

                Widget_TuiJian[i].SetVisibility(false);

                // The index is stored in the button's tag and read back in the closure; a click
                // shows that button's selection image and hides the other three, so at most one
                // choice is marked.
                TMButton btn = TMButton_Select[i];
                btn.tag = i;

                btn.OnClick = () =>
                    {
                        for (int m = 0; m < 4; m++)
                            TMImage_Select[m].SetVisibility((m == btn.tag));
                    };
            }

            TMText_Title.text = Global.GetLang("UnderCity_BeforEnterTitle");

            TMText_BtnJiJie.text = Global.GetLang("UnderCity_BeforBtnJiJie");

            TMText_BtnEnter.text = Global.GetLang("UnderCity_BeforBtnEnter");

            //是否是队长
            if (Global.Data.roleData.ZMData.BHZhiWu == 1 || Global.Data.roleData.ZMData.BHZhiWu == 2)
            {
                IsLeader = true;
            }

            // Only a leader, with BHZhiWu 1 or 2, sees the JiJie button; otherwise IsLeader keeps
            // its false default.
            TMButton_JiJie.SetVisibility(IsLeader, false, true);

            // 关闭
            TMButton_Close.OnClick = () =>
            {
                CloseWindow();
            };

            TMButton_JiJie.OnClick = () =>
            {
                // Checks run in order: zone cooldown, then activity time, then the JiJie window. A
                // request goes out only when the corrected local time is past EndJiJieTime, one
                // per visible selection image, with the 1-based index.
                if (ActivityVO.CheckInZMCD(ActivityId.UnderCity))
                    return;

                if (!CheckActivity())
                    return;

                if (Global.GetCorrectLocalTime() > EndJiJieTime)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (TMImage_Select[i].isVisibility)
                        {
                            UnderCityModule.Request_JiJie(i + 1);
                        }
                    }
                }

            };

            TMButton_Enter.OnClick = OnClickOK;

            // Stays hidden until UpdateInfo gets valid data.
            mMainWindow.SetVisibility(false);

            // Putting the deadline just below the current time makes the first OnUpdate pass its
            // check and request enter info again.
            NextRequestTime = Time.milliseconds - 1;     // 等一个FrameUpdate在来刷新界面 

            RegisterUIEvent(EventType.UnderCityBeforEnterInfo, UpdateInfo);
            RegisterUIEvent(EventType.UnderCityJiJieRespond, JiJieInfo);
            UnderCityModule.Request_GetEnterInfo();
            UnderCityModule.Request_GetJiJieInfo();
        }

        /// <summary>
        ///  设置界面 ui 的路径
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            return "/Game/UI/DiXiaCheng/DXEnterHouChang";
        }

        /// <summary>
        /// 显示详细信息
        /// </summary>
        /// <param name="eventObject"></param>
        private void UpdateInfo(EventObject eventObject)
        {
            DefaultEventObject e = eventObject as DefaultEventObject;

            // A missing event, an empty parameter array or a wrong payload type returns early, so
            // the window stays hidden if it never showed.
            if (e == null || e.Param == null || e.Param.Length == 0)
                return;

            SCGetReadyInfo data = e.Param[0] as SCGetReadyInfo;

            if (data == null)
                return;

            mMainWindow.SetVisibility(true);

            // 显示
            for (int i = 0; i < 4; i++)
            {
                // Choices are keyed 1 to 4 in data.dict; a choice with no key shows 0 of MaxNum
                // and has its tags reset to 0.
                if (data.dict.ContainsKey(i + 1))
                {
                    SCReadyInfoItem item = data.dict[i + 1];

                    TMText_Num[i].text = string.Format(Global.GetLang("UnderCity_BeforEnterNum"), Global.ToString_Region(item.playerCount), Global.ToString_Region(MaxNum));

                    TMText_MyNum[i].text = Global.GetLang("UnderCity_BeforEnterOurNum") + Global.ToString_Region(item.meFaction);

                    // The tags keep the raw counts for the recommendation below and for OnClickOK.
                    TMText_Num[i].tag = item.playerCount;
                    TMText_MyNum[i].tag = item.meFaction;
                }
                else
                {
                    TMText_Num[i].text = string.Format(Global.GetLang("UnderCity_BeforEnterNum"), 0, Global.ToString_Region(MaxNum));

                    TMText_MyNum[i].text = Global.GetLang("UnderCity_BeforEnterOurNum") + 0;

                    TMText_Num[i].tag = 0;
                    TMText_MyNum[i].tag = 0;
                }
            }

            // 只计算最多数的一个推荐

            if (isFirst)
            {
                // The recommendation runs only on the first valid reply; later replies update the
                // counts but never move the selection or the markers.
                isFirst = false;

                int targetpos = 0;

                List<int> arrMax = new List<int>();

                int max = -1;

                // The first pass collects every index with the highest own-group count: a strictly
                // higher value clears the list before it is added, and an equal value just
                // appends.
                for (int i = 0; i < TMText_MyNum.Length; i++)
                {
                    if (TMText_MyNum[i].tag > max)
                    {
                        arrMax.Clear();
                    }

                    if (TMText_MyNum[i].tag >= max)
                    {
                        max = TMText_MyNum[i].tag;

                        arrMax.Add(i);
                    }
                }

                List<int> arrMin = new List<int>();

                int min = 1000000;

                // The second pass keeps, among those, the indexes with the lowest total count,
                // using the same rule. Example: own counts [3,5,5,1] and totals [10,20,15,8] give
                // arrMax [1,2] and then arrMin [2], so choice 2 is selected.
                for (int i = 0; i < arrMax.Count; i++)
                {
                    if (TMText_Num[arrMax[i]].tag < min)
                    {
                        arrMin.Clear();
                    }

                    if (TMText_Num[arrMax[i]].tag <= min)
                    {
                        min = TMText_Num[arrMax[i]].tag;

                        arrMin.Add(arrMax[i]);
                    }
                }

                if (arrMin.Count == 1)
                {
                    targetpos = arrMin[0];
                }
                else
                {
                    // Remaining ties are broken by the frame counter modulo the tie count, e.g.
                    // two ties on frame 7 pick arrMin[1].
                    targetpos = arrMin[ZalbeRia.Time.frameCount % arrMin.Count];
                }

                // The chosen index gets the selection image, which OnClickOK and the JiJie handler
                // read, plus both recommendation markers.
                TMImage_Select[targetpos].SetVisibility(true);

                TMImage_TuiJian[targetpos].SetVisibility(true);

                Widget_TuiJian[targetpos].SetVisibility(true);
            }
        }

        /// <summary>
        /// 集结信息
        /// </summary>
        /// <param name="eventObject"></param>
        private void JiJieInfo(EventObject eventObject)
        {
            DefaultEventObject e = eventObject as DefaultEventObject;

            if (e == null || e.Param == null || e.Param.Length == 0)
                return;

            SCCommonLongData data = e.Param[0] as SCCommonLongData;

            if (data == null)
                return;

            // Storing the end time starts the countdown in OnUpdate; resetting NextJiJieTime to 0
            // makes the next frame redraw it at once.
            EndJiJieTime = data.LongData;

            NextJiJieTime = 0;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (NextRequestTime > 0 && Time.milliseconds > NextRequestTime)
            {
                // The deadline advances by 5000 from its previous value rather than from the
                // current time.
                NextRequestTime += 5000;

                UnderCityModule.Request_GetEnterInfo();
            }

            if (EndJiJieTime > 0 && Time.milliseconds > NextJiJieTime) // 集结时间
            {
                // The text is redrawn at most once per 1000 ms of Time.milliseconds, while the
                // remaining time uses Global.GetCorrectLocalTime; lefttime is in milliseconds, so
                // 12500 shows as (12).
                NextJiJieTime = Time.milliseconds + 1000;

                long lefttime = EndJiJieTime - Global.GetCorrectLocalTime();
                if (lefttime < 0)
                {
                    // Past the end time both values drop to 0, which stops this branch and
                    // restores the plain label.
                    EndJiJieTime = 0;

                    NextJiJieTime = 0;

                    TMText_BtnJiJie.text = Global.GetLang("UnderCity_BeforBtnJiJie");
                }
                else
                    TMText_BtnJiJie.text = Global.GetLang("UnderCity_BeforBtnJiJie") + "(" + lefttime / 1000 + ")";
            }
        }

        /// <summary>
        /// 检查是否有活动
        /// </summary>
        /// <returns>ture=正在活动</returns>
        public bool CheckActivity()
        {
            // With no config row the check passes; otherwise a closed activity shows the
            // STR_101367 hint and returns false.
            ActivityVO o = ConfigVO<ActivityVO>.Instance.GetData(19);

            if (o == null)
                return true;

            bool isCan = o.IsInActivityTime();

            if (!isCan)
            {
                Super.HintMainText("STR_101367", false);
            }

            return isCan;
        }


        public void OnClickOK()
        {
            //---------------------
            // 在集CD中
            if (ActivityVO.CheckInZMCD(ActivityId.UnderCity))
                return;

            //---------------------

            if (!CheckActivity())
            {
                // A failed activity check here only logs; the entry request below still goes out.
                Debug.LogError("xxx 如果能进去的话说明 地下城活动计算时间与服务器不统一！！！！ " + Global.GetCorrectDateTimeString());
            }

            //---------------------
            // 找到最大的一个
            int pos = -1;
            // pos becomes the first choice whose selection image is visible.
            for (int i = 0; i < 4; i++)
            {
                if (TMImage_Select[i].isVisibility)
                {
                    pos = i;
                    break;
                }
            }

            // This local MaxNum hides the capacity field of the same name, which stays unchanged;
            // it holds the largest own-group count, starting from 0.
            int MaxNum = 0;
            for (int i = 0; i < TMText_MyNum.Length; i++)
            {
                if (TMText_MyNum[i].tag > MaxNum)
                {
                    MaxNum = TMText_MyNum[i].tag;
                }
            }

            // Picking a choice with fewer own-group members than the best asks for confirmation:
            // the STR_101243 button only closes the box, while the STR_101244 button closes both
            // windows and sends the entry request with the 1-based index.
            if (TMText_MyNum[pos].tag < MaxNum)
            {
                string hintText = Global.GetLang("UnderCity_BeforBtnOKHint");
                MessageBoxView.ShowMessageBox(hintText, Global.GetLang("STR_101243")
                    , (MessageBoxView messageBoxView) =>
                    {

                        messageBoxView.CloseWindow();

                    },
                    Global.GetLang("STR_101244"),
                    (MessageBoxView messageBoxView) =>
                    {

                        messageBoxView.CloseWindow();

                        CloseWindow();

                        UnderCityModule.Request_EnterHouChang(pos + 1);
                    }
                    , true);

                return;
            }

            // Otherwise the window closes and the entry request goes out directly.
            CloseWindow();

            UnderCityModule.Request_EnterHouChang(pos + 1);
        }

        /// <summary>
        /// 下一个请求时间
        /// </summary>
        public int NextRequestTime = 0;

        /// <summary>
        /// Cleared after the first recommendation in UpdateInfo.
        /// </summary>
        public bool isFirst = true;

        public bool IsLeader = false;

        /// <summary>
        /// End of the JiJie window on the Global.GetCorrectLocalTime clock, taken from
        /// SCCommonLongData; 0 means no countdown.
        /// </summary>
        public long EndJiJieTime = 0;

        /// <summary>
        /// Next countdown redraw time on the Time.milliseconds clock.
        /// </summary>
        public int NextJiJieTime = 0;

        /// <summary>
        /// Capacity shown after each count; OnOpen replaces it with the DXC_PeopleNum value when
        /// that read succeeds.
        /// </summary>
        public int MaxNum = 400;

    }   // class
}
