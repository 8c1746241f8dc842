/*
 * Shows the login reward panel with a speech bubble over a loaded actor model. OnOpen sends a
 * query for login info and draws at once from DayAwardModule's current TotalLoginData, and every
 * DayAwardRefresh event redraws. RefreshView rebinds each configured reward slot, sets its state
 * from the login day count and award flags, then picks a chat line for the bubble.
 */
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameCore;
using Server;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 七日签到奖励界面
    /// </summary>
    public class DayAwardView : UIView
    {
        public const string ACTOR_VIEW_FILENAME = "/Game/Prefabs/Model/Actorview_DayAward.Actorview_DayAward_C";
		public static Vector3 BubbleOffset=new Vector3(220,117,50);
        public TMButton mTMButton_Close = null;

        private DayAwardModule Logic = null;

        GameObject ShowActor = null;

        /// <summary>
        /// ChatVO ID of the bubble now chosen, 0 before the first refresh; kept between refreshes
        /// so the bubble is only replaced when the choice changes.
        /// </summary>
        int CurrentPop = 0;

        protected internal override void OnOpen(params object[] paras)
        {
            Logic = ModuleManager.Instance.GetUILogic<DayAwardModule>();

            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();

            mTMButton_Close = mMainWindow.GetWidgetByName("_TMButton_Close") as TMButton;
            mTMButton_Close.OnClick = () =>
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.DayAward);
                    SpriteBubbleManager.RemoveBubble(-(long)ViewID - 1);
                };
            ShowActor  = LoadModel(ACTOR_VIEW_FILENAME, true);
            RegisterUIEvent(EventType.DayAwardRefresh, RefreshView);
            DayAwardModule.RequestCMD_SPR_QUERYTOTALLOGININFO();
            RefreshView(null);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/DayAward/DayAward";
        }

        public void RefreshView(EventObject obj)
        {
            Debug.LogError("Logic.TotalLoginData.loginDays__" + Logic.TotalLoginData.loginDays);
            Dictionary<int, LoginRewardVO> mdat = ConfigVO<LoginRewardVO>.Instance.GetData();
            bool WaitLinQu = false;
            int last = 0;
            foreach (KeyValuePair<int, LoginRewardVO> v in mdat)
            {

                // Config key k maps to the widget _DayAwardItem_{k-1}, e.g. key 1 to
                // _DayAwardItem_0.
                PrefabWidget ItemWidget = mMainWindow.GetWidgetByName(string.Format("_DayAwardItem_{0}", v.Key - 1)) as PrefabWidget;
                DayAwardItem itemproto = new DayAwardItem(ItemWidget, v.Value);
                // With loginDays 3, IDs 1 to 3 count as reached and are checked against awardFlag
                // at index ID-1, ID 4 shows as tomorrow, and ID 5 onward as locked.
                if (Logic.TotalLoginData.loginDays > (v.Value.ID - 1))
                {
                    if (Logic.GetboolSetting(Logic.TotalLoginData.awardFlag, v.Value.ID - 1))
                    {
                        itemproto.SetHaveLinQu();
                    }
                    else
                    {
                        itemproto.SetWaitLinQu();
                        WaitLinQu = true;
                    }

                }
                else if (Logic.TotalLoginData.loginDays == (v.Value.ID - 1))
                {
                    itemproto.SetTomorrowLinQu();
                }
                else
                {
                    itemproto.SetCantLinQu();

				}
				// Ends as the key of the last entry enumerated, which is compared with loginDays
				// below.
				last = v.Key;
            }
			int LastPop=CurrentPop;
			// Any reached but unclaimed reward selects chat 291; otherwise 293 once loginDays
			// reaches last, else 292.
			if (WaitLinQu) {
				CurrentPop = 291;
			}
			else if (Logic.TotalLoginData.loginDays>=last) {
				CurrentPop = 293;
			}
			else if(Logic.TotalLoginData.loginDays<last)
			{
				CurrentPop = 292;
			}
			if(LastPop!=CurrentPop)
			{
				// Removes the old bubble by the same -ViewID minus ID key it was shown with;
				// skipped when LastPop is 0, meaning no bubble yet.
				if(LastPop!=0)SpriteBubbleManager.RemoveBubble(-(long)ViewID - LastPop);
				ChatVO vo = ConfigVO<ChatVO>.Instance.GetData(CurrentPop);
				// A missing ChatVO leaves no bubble even though CurrentPop has changed.
				if (vo != null) {
					SpriteBubbleManager.ShowBubbleChat(ShowActor.cachedTransform, BubbleOffset, -(long)ViewID - CurrentPop, vo.Content, vo.ShowTime);
				}
			}
        }

    }
}
