/*
 * Shows a full award window for a goods list passed through UIViewManager, revealing icons one at
 * a time and scrolling the grid when there are many. Show packs the list, config row and
 * multiplier into the open parameters. OnOpen builds pooled icons, chooses between a staged reveal
 * and showing everything at once, and wires the close button. OnUpdate advances the reveal and the
 * scroll, and OnClose returns the icons to the pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
	public class AwardGoodsView : UIView
	{
		public const string UI_PATH_FILENAME = "/Game/UI/CommonUI/Award";
		
		public PELLAREX.ScrollBox mScrollBox;
		public PELLAREX.TMImage mAwardImage;
		public PELLAREX.TMGridCanvasPanel mGridBox;

		public System.Collections.Generic.List<GoodsData> mGoodsData;

		public PELLAREX.TextBlock mAwardText;
		public AwardShowConfigVO mVO;

		#region UI逻辑

		public const float iconSize = 100f;

		public List<AwardGoodsItemView> mItemViews = new List<AwardGoodsItemView>();

		/// <summary>
		/// Index of the next icon to reveal. It equals the icon count once all are visible, which
		/// the close handler checks while GoldBoxShowMainUI is open.
		/// </summary>
		public int mItemIndex = 0;

		public bool m_bItemStartAppear = false;

		public float mOffset = 0;

		public float mScrollSpeed = 0;

		public float mItemAppearTime;

		public bool ShowAll = false;

		public const int startScrollIndex = 5;

		public static float[] ItemsApperaTime = new float[] {0.210f, 0.170f, 0.140f, 0.100f, 0.070f, 0.070f, 0.070f, 0.070f, 0.04f, 0.02f};

		protected internal override void OnOpen(params object[] parameters)
		{
			mMainWindow = LoadUI(GetUIPath(), false, false);
			mAwardImage = mMainWindow.GetWidgetByName("_AwardImage") as PELLAREX.TMImage;
			mScrollBox = mMainWindow.GetWidgetByName("ScrollBox_219") as PELLAREX.ScrollBox;
			mGridBox = mMainWindow.GetWidgetByName("TMGrid_AwardBox") as PELLAREX.TMGridCanvasPanel;
			mAwardText = mMainWindow.GetWidgetByName("_AwardText") as PELLAREX.TextBlock;
			
			PrefabWidget award = mMainWindow.GetWidgetByName("CommonAward") as PrefabWidget;
			award.PlayUMGAnimationByName("Enter");
			
			if (mMainWindow != null)
			{
				AddToViewport();
				TMAudioManager.PlayCue2D("GetAward", 1);
			}

            int awardContinuousShowMax = UnifiedConfig.SpecialPara.GetIntData("AwardContinuousShowMax");

			// Parameters are the goods list, the config row and, optionally, the award multiplier.
			// With fewer than two, no icons are built and only the close button is wired.
			if (parameters.Length > 1)
			{
				mGoodsData = parameters[0] as List<GoodsData>;
				if (mGoodsData.Count > 10)
				{
					// Speed is icon widths to travel divided by the reveal time from icon 5 to the
					// last. For 15 goods, (15 - 11) / 5 + 1 = 1 width over 0.27 + 5 × 0.02 = 0.37
					// s gives about 270. For 16 goods, 2 widths over 0.39 s gives about 513. A
					// count above 10 keeps the last index at 10 or more, so the time is never
					// zero.
					mScrollSpeed = iconSize * ((mGoodsData.Count - 11) / startScrollIndex + 1) / caculateMoveTime(startScrollIndex, mGoodsData.Count - 1);
				}
				else
				{
					//施加的力进行本地运动，不需要滚动条
				}

				mGridBox.ClearChildren();

                // Lists longer than the configured maximum show every icon at once and skip the
                // staged reveal.
                ShowAll = mGoodsData.Count > awardContinuousShowMax;

				for (int i = 0; i < mGoodsData.Count; i++)
				{
					GoodsData data = mGoodsData[i];
					AwardGoodsItemView view = AwardGoodsItemView.GetItem();

					view.SetData(data);

					view.SetVisibility(ShowAll);

					mItemViews.Add(view);

					mGridBox.AddChildToReposition(view.mMainWindow, true);
				}
				
				m_bItemStartAppear = !ShowAll;

				mItemAppearTime = ItemsApperaTime[mItemIndex];
				// Moving the index to the end marks every icon as revealed for the close handler's
				// check.
				if (ShowAll)
					mItemIndex = mItemViews.Count;

				mVO = parameters[1] as AwardShowConfigVO;
				if (mVO != null)
				{
					if (mVO.awardImage != "")
					{
						mAwardImage.SetSprite(mVO.awardImage, true);
					}

					if (mVO.awardText != "")
					{
						mAwardText.text = mVO.awardText;
					}
				}

                if (parameters != null && parameters.Length >= 3)
                {
                    // A multiplier above 1 swaps the award image for the config sprite keyed by
                    // that multiplier, such as MultiAwardImg_2.
                    int mutil = (int) parameters[2];
                    if (mutil > 1)
                    {
                        mAwardImage.SetSprite(UnifiedConfig.SpecialPara.GetStringData("MultiAwardImg_" + mutil), true);
                    }
                }
			}

			TMButton close = mMainWindow.GetWidgetByName("Close") as TMButton;
			// A first press during the reveal shows every icon. A later press closes the window,
			// first sending the close request for type 10.
			close.OnClick = () =>
			{
				if (m_bItemStartAppear)
				{
					m_bItemStartAppear = false;
					mItemIndex = mItemViews.Count;
					for (int i = 0; i < mItemViews.Count; i++)
					{
						mItemViews[i].SetVisibility(true);
						mItemViews[i].PlayEffect();
					}
				}
				else
				{
					if(mVO != null && mVO.awardShowType == "10")
						GameInstance.Game.Request_CMD_SPR_CLOSE_GETAWARD();

					var GoldShow = UIViewManager.Instance.GetView(UIViewID.GoldBoxShowMainUI);
					// While GoldBoxShowMainUI is open, the window closes only once every icon has
					// been revealed, by the staged sequence, a first press or ShowAll.
					if (GoldShow != null && GoldShow.IsOpend)
					{
						if (mItemIndex == mGoodsData.Count)
						{
							CloseWindow();
						}
					}
					else
						CloseWindow();
				}
			};
		}

		public override string GetUIPath ()
		{
			return  UI_PATH_FILENAME;
		}
		
		
		protected override void OnUpdate()
		{
			
			if (!m_bItemStartAppear)
				return;
			
			if (mGoodsData.Count > 10)
			{
				// The grid scrolls only while icons from index 5 onwards are still being revealed.
				if (mItemIndex >= startScrollIndex && mItemIndex < mGoodsData.Count)
				{
					mOffset += mScrollSpeed * Time.deltaTime;
					mScrollBox.SetScrollOffset(mOffset);
				}
			}
			
			if (mItemAppearTime <= 0)
			{
				if (mItemIndex >= mItemViews.Count)
				{
					m_bItemStartAppear = false;
					return ;
				}
				mItemAppearTime = mItemIndex >= 10 ? ItemsApperaTime[9] : ItemsApperaTime[mItemIndex];
				mItemViews[mItemIndex].SetVisibility(true);
				mItemViews[mItemIndex].PlayEffect();
				
				mItemIndex++;
			}
			else
			{
				mItemAppearTime -= Time.deltaTime;
			}
		}
		
		/// <summary>
		/// Returns 0 when endIndex is below 10. Otherwise it sums the delays from startIndex
		/// through 9 and adds the last delay once for each index past 9.
		/// </summary>
		public float caculateMoveTime(int startIndex, int endIndex)
		{
			if (endIndex < 10)
				return 0;
			
			float timeLog = 0;
			for (int i = startIndex; i < 10; i++)
			{
				timeLog += ItemsApperaTime[i];
			}
			
			timeLog += ItemsApperaTime[9] * (endIndex - 9);
			return timeLog;
		}

		#endregion

		public static void Show(List<GoodsData> datas, AwardShowConfigVO vo = null, int multiAwardRate = 1)
		{
			UIViewManager.Instance.OpenWindow(UIViewID.AwardGoodsView, false, datas, vo, multiAwardRate);
		}

		/// <summary>
		/// Returns every icon to the pool before clearing the grid, then raises LockViewUIClose.
		/// </summary>
		protected override void OnClose()
		{
			for (int i = 0; i < mItemViews.Count; i++)
			{
				AwardGoodsItemView.ReleaseItem(mItemViews[i]);
			}
			mItemViews.Clear();
			mGridBox.ClearChildren();

			UIEventCenter.Instance.Execute(EventType.LockViewUIClose);

			base.OnClose();
		}
	}
}
