/*
 * Turns server award payloads into on-screen feedback and keeps a stack of small award popups. The
 * static Show handles each award display ID in turn: it looks up the config row and, depending on
 * the show type, raises floating tips, merges money, prestige and goods into one sorted list for a
 * delayed window, or spawns pickable ground packs near the player. Show type 3 calls Open on the
 * shared instance, which pushes a pooled popup onto mViewItemList. OnUpdate then reveals each
 * popup's icons one at a time using ItemsApperaTime. Each popup's close callback first finishes
 * its reveal and, on a later press, removes and releases the popup.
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
	/// <summary>
	/// Holds one entry in mViewItemList per open small award popup, and the back button treats the
	/// last entry as the topmost one.
	/// </summary>
	public class AwardGoodsSmallView : UIView
	{
		public const float iconSize = 100f;

		/// <summary>
		/// Stack of open popups in opening order. Entries come from the AwardGoodsSmallViewItem
		/// pool and go back to it, either through their own second close press or when OnOpen or a
		/// scene switch clears the list.
		/// </summary>
		public List<AwardGoodsSmallViewItem> mViewItemList = new List<AwardGoodsSmallViewItem>();

		/// <summary>
		/// The most recently opened or scene-switched instance. Show type 3, CloseWindow and
		/// IsOpenWindow all reach the popups through it.
		/// </summary>
		public static AwardGoodsSmallView awardGoodsSmallView;

		#region UI逻辑

		public int AwardContinuousShowMax = 12;

		public bool ShowAll = false;

		/// <summary>
		/// Releases any popups left from an earlier opening back to the pool before the view is
		/// reused, so stale entries never get update ticks.
		/// </summary>
		protected internal override void OnOpen(params object[] parameters)
		{
			AwardContinuousShowMax = UnifiedConfig.SpecialPara.GetIntData("AwardContinuousShowMax");
            
			awardGoodsSmallView = this;

			for (int i = 0; i < mViewItemList.Count; i++)
			{
				AwardGoodsSmallViewItem.ReleaseItem(mViewItemList[i]);
			}
			mViewItemList.Clear();
		}

		public override string GetUIPath ()
		{
			return  "/Game/UI/CommonUI/AwardSmall";
		}

		/// <summary>
		/// Acts only on the topmost popup by invoking its close button, so a press either finishes
		/// that popup's icon reveal or removes it, following the two-phase callback set in Open.
		/// Returns false when no popup is stacked or the button is missing, so the caller can treat
		/// the press as unhandled.
		/// </summary>
		public override bool OnHandleAndroidBackBtnClicked()
		{
			if(!HaveOpenItemView())
				return false;

			PELLAREX.TMButton closeBtn = mViewItemList[mViewItemList.Count - 1].mCloseBtn;

            if (closeBtn != null)
            {
                AldaRix.GameFramework.Global.SafeRunAction(closeBtn.OnClick);
                return true;
            }
            return false;
		}

		/// <summary>
		/// Only the opening side of a scene switch does work: every stacked popup is released and
		/// the static reference is pointed at this instance.
		/// </summary>
		protected override void OnSwitchScene(bool isOpen, params object[] parameters)
		{
			if (!isOpen) 
			{
				return;
			}
			for (int i = 0; i < mViewItemList.Count; i++)
			{
				AwardGoodsSmallViewItem.ReleaseItem(mViewItemList[i]);
			}
			mViewItemList.Clear();
			awardGoodsSmallView = this;
		}

		/// <summary>
		/// Sums the reveal delays for indices startIndex up to endIndex - 1, reusing the last table
		/// entry for index 10 and above. For example, (0, 3) gives 0.21 + 0.17 + 0.14 = 0.52
		/// seconds and (9, 12) gives 3 × 0.02 = 0.06.
		/// </summary>
		public float caculateMoveTime(int startIndex, int endIndex)
		{
			float timeLog = 0;
			for (int i = startIndex; i < endIndex; i++)
			{
				timeLog += (i >= 10 ? ItemsApperaTime[9] : ItemsApperaTime[i]);
			}
			return timeLog;
		}

		protected override void OnInvisible()
		{
			base.OnInvisible();
		}

		protected override void OnVisible()
		{
			base.OnVisible();
		}

		/// <summary>
		/// Drives the staged icon reveal of every popup still in its appear phase. A popup's timer
		/// counts down by frame time; when it reaches zero, the next icon is shown, its effect
		/// plays and the timer is reloaded from ItemsApperaTime.
		/// </summary>
		protected override void OnUpdate()
		{
			if(!HaveOpenItemView())
				return;

			for (int i = 0; i < mViewItemList.Count; i++)
			{
				AwardGoodsSmallViewItem item = mViewItemList[i];
				if (!item.bItemStartAppear)
					continue;

				if (item.ItemAppearTime <= 0)
				{
					// All icons of this popup are visible, so its appear phase ends. The return
					// exits the whole update, so popups later in the list wait until the next
					// frame.
					if (item.ItemIndex >= item.ItemViews.Count)
					{
						item.bItemStartAppear = false;
						return ;
					}
					// Indices past 9 reuse the last delay, so long lists keep revealing at a
					// steady 0.02 s per icon.
					item.ItemAppearTime = item.ItemIndex >= 10 ? ItemsApperaTime[9] : ItemsApperaTime[item.ItemIndex];
					item.ItemViews[item.ItemIndex].SetVisibility(true);
					item.ItemViews[item.ItemIndex].PlayEffect();

					item.ItemIndex++;
				}
				else
				{
					item.ItemAppearTime -= Time.deltaTime;
				}
			}
		}

		protected override void OnClose()
		{
		}


		#endregion


		#region 添加一个新弹奖励框

		/// <summary>
		/// Pushes a new pooled popup onto the stack and fills it from goodsDataList and the
		/// optional config row.
		/// </summary>
		public void Open(List<GoodsData> goodsDataList, AwardShowConfigVO vo)
		{
			AwardGoodsSmallViewItem ViewItem = AwardGoodsSmallViewItem.GetItem();
			ViewItem.ResetData();
			// Only the bottom popup of the stack shows the black background.
			ViewItem.SetBlackBgVisible(mViewItemList.Count == 0);

			mViewItemList.Add(ViewItem);

			// More than six goods go to the item's own list setup with UseScrollBox(false), and no
			// staged reveal starts. Six or fewer get hidden icons built here, which OnUpdate then
			// reveals one by one.
			if (goodsDataList.Count > 6)
			{
				ViewItem.UseScrollBox(false);
				ViewItem.SetGoodsDataList(goodsDataList);
			}
			else
			{
				ViewItem.UseScrollBox(true);
				// Auto-sizing is on for up to five icons and off at exactly six.
				ViewItem.mScrollBox.autoSize = goodsDataList.Count <= 5;
				ViewItem.mhorizontalBox.ClearChildren();

				for (int i = 0; i < goodsDataList.Count; i++)
				{
					GoodsData data = goodsDataList[i];
					AwardGoodsItemView view = AwardGoodsItemView.GetItem();
					view.SetData(data);
					view.SetVisibility(false);

					ViewItem.ItemViews.Add(view);
					ViewItem.mhorizontalBox.AddChild(view.mMainWindow);
				}

				// Starts the staged reveal, with the first delay read at whatever ItemIndex
				// ResetData left.
				ViewItem.bItemStartAppear = true;
				ViewItem.ItemAppearTime = ItemsApperaTime[ViewItem.ItemIndex];
			}
			

			if (vo !=null)
			{
				
				// An empty image name keeps the popup's current sprite. The tip text is replaced
				// unconditionally.
				if (vo.awardImage != "")
				{
					ViewItem.mAwardImage.SetSprite(vo.awardImage, true);
				}
				ViewItem.mTipText.text=vo.awardText;
			}

			// The view's main window is pointed at the newest popup's window. That window is added
			// to the viewport at this view's z-order, and the award sound plays.
			if (ViewItem.mMainWindow != null)
			{
				// 不再需要添加到HUD，直接添加到Dialog就可以了
				mMainWindow = ViewItem.mMainWindow;
				Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
				ViewItem.mMainWindow.AddToViewport(mZOrder);
				TMAudioManager.PlayCue2D("GetAward", 1);
			}

			// Two-phase close handler. While icons are still appearing, a press reveals them all
			// at once and the popup stays. A later press removes the popup from the stack, returns
			// it to the pool, empties its icon box and raises LockViewUIClose. The after-close
			// view event fires on every press, including the first.
			ViewItem.OnClose = (int index) => 
			{
				GameFramework.Global.SafeRunAction(UIViewManager.Instance.OnAfterCloseViewEvent, (int)UIViewID.AwardGoodsSmall);
					
				if(ViewItem.bItemStartAppear)
				{
					ViewItem.bItemStartAppear = false;
					for (int i = 0; i < ViewItem.ItemViews.Count; i++)
					{
						ViewItem.ItemViews[i].SetVisibility(true);
						ViewItem.ItemViews[i].PlayEffect();
					}
				}
				else
				{
					mViewItemList.Remove(ViewItem);
					AwardGoodsSmallViewItem.ReleaseItem(ViewItem);
					ViewItem.mhorizontalBox.ClearChildren();
					ViewItem = null;
					UIEventCenter.Instance.Execute(EventType.LockViewUIClose);
				}
			};
			
		}
		
		/// <summary>
		/// Presses every popup's close button from the top of the stack down. Walking backwards
		/// keeps the indices valid while second-phase presses remove entries. A popup that is still
		/// revealing icons only finishes its reveal and stays on the stack.
		/// </summary>
		public void Close()
		{
			if (mViewItemList.Count > 0)
			{
				for (int i = mViewItemList.Count - 1; i >= 0; i--)
				{
					GameFramework.Global.SafeRunAction(mViewItemList[i].mCloseBtn.OnClick);
				}
			}
		}

		public bool HaveOpenItemView()
		{
			return mViewItemList.Count > 0;
		}

		/// <summary>
		/// Does nothing until some instance has been opened.
		/// </summary>
		public static void CloseWindow()
		{
			if (awardGoodsSmallView == null)
				return;
			awardGoodsSmallView.Close();
		}


		public static bool IsOpenWindow()
		{
			return awardGoodsSmallView.HaveOpenItemView();
		}
		
		#endregion

		#region 通用方法

		/// <summary>
		/// Per-index reveal delays in seconds, shrinking from 0.21 to 0.02. Index 9 is reused for
		/// every later icon.
		/// </summary>
		public static float[] ItemsApperaTime = new float[] {0.210f, 0.170f, 0.140f, 0.100f, 0.070f, 0.070f, 0.070f, 0.070f, 0.04f, 0.02f};

		/// <summary>
		/// Goods IDs left out of show type 0 tips. The list is read from config the first time it
		/// is needed and then kept.
		/// </summary>
		public static List<int> NotHintGoodsList = null;

		/// <summary>
		/// Rolling scene ID for spawned ground packs. It cycles through 10000 to 20000 inclusive,
		/// then wraps back to 10000.
		/// </summary>
		public static int sceneNum = 10000;

		//把奖励显示在界面中
		public static void Show(AwardDataSet awardData)
		{
			// A missing config row, show type 3, show type 8, or a hotfix handler that reports
			// success ends the method, so IDs after that one are not shown.
			for (int index = 0; index < awardData.mAwardShowID.Length; index++)
			{
				int awardID = awardData.mAwardShowID[index];
				AwardShowConfigVO vo = ConfigVO<AwardShowConfigVO>.Instance.GetData(awardID);
				if( vo == null )
					return;

				// Posting to chat does not depend on the show type and happens before the type is
				// dispatched.
				if( vo.IsSendChat )
				{
					AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<ChatModule>().AddAwardMsg(awardData);
				}

				// Type 0 raises one floating tip per non-null goods entry, skipping IDs in
				// NotHintGoodsList. Money and prestige entries are not shown.
				if (vo.awardShowType == "0") 
				{
					if ( awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0  )
					{
						int iCount = awardData.mGoodsDatas.Count;
						for (int i = 0; i < iCount; i++)
						{
							GoodsData data = awardData.mGoodsDatas[i];
							if (data != null)
							{
								if (NotHintGoodsList == null)
								{
									int[] ints = UnifiedConfig.SpecialPara.GetIntArrData("SkillLotteryRewardshowAmend");
									NotHintGoodsList = new List<int>();
									NotHintGoodsList.AddRange(ints);
								}
								if(NotHintGoodsList.Contains(data.GoodsID))
								{
									continue;
								}
								data.isAward = true;
								Super.ShowTextImageTipMessage0(data.GoodsID, data.GCount);
							}
						}
					}
				}
				else if (vo.awardShowType == "1" || vo.awardShowType == "10" || vo.awardShowType == "11")//获得奖励显示
				{
					// Types 1, 10 and 11 merge everything into one list. Each money currency
					// becomes a goods entry flagged IsMoney, except experience with a count of
					// zero or less. Each prestige entry becomes goods 120000 with its count.
					List<GoodsData> datas = new List<GoodsData>();
					if (awardData.mMoneyItems != null)
					{
						foreach (var kv in awardData.mMoneyItems)
						{
							MoneyTypes currency = (MoneyTypes)kv.Key;
							long count = kv.Value;
							if (currency==MoneyTypes.Exp)
							{
								if (count<=0)
								{
									continue;
								}
							}

							GoodsData gooddata = new GoodsData();
							gooddata.IsMoney = 1;
							gooddata.isAward = true;
							gooddata.GoodsID = UIHelper.GetGoodIDByCurrencyType(currency);
							gooddata.GCount = (int)count;
							datas.Add(gooddata);
						}
					}
					
					if(awardData.mPrestigeItems!=null)
					{
						foreach(var kv in awardData.mPrestigeItems)
						{
							long count = kv.Value;
							GoodsData gooddata = new GoodsData();
							gooddata.GoodsID= 120000;
							gooddata.GCount = (int)count;
							datas.Add(gooddata);
						}
					}
					if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
					{
						datas.AddRange(awardData.mGoodsDatas);
					}

                    if (datas.Count > 0)
                    {
						// The list is sorted before the delay so the window receives it in display
						// order. Type 11 opens ShiWuJiangLiReward; the others open AwardGoodsView
						// with the award multiplier.
						ClearShowGoodsList(datas);
                        SimpleYieldCommand.WaitForMilliSeconds(vo.DelayTime,()=>
                                                                    {
                                                                        if  ( vo.awardShowType == "11")
                                                                        {
                                                                            UIViewManager.Instance.OpenWindow(UIViewID.ShiWuJiangLiReward, true, datas);
                                                                        }
                                                                        else
                                                                        {
                                                                            AwardGoodsView.Show(datas, vo, awardData.MultiAwardRate);
                                                                        }
                                                                    });
                    }
				}
				else if (vo.awardShowType == "2") 
				{
					// Type 2 spawns pickable ground packs only when three conditions hold:
					// awardPos holds at least x, y and a map code, that map code matches the
					// player's current map, and the drop point is within 1500 units of the leader.
					if (awardData.awardPos != null && awardData.awardPos.Length > 2 && awardData.awardPos[2] == Global.Data.roleData.MapCode)
					{
						if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
						{
							var priPos = new Point(awardData.awardPos[0], awardData.awardPos[1]);
							var leaderSprite = GameInstance.Game.GameScene.Leader;
							if (Point.Distance(priPos,leaderSprite.Coordinate)<=1500)
							{
								// Collects the candidate cells on every ring radius from
								// DropRange.x to DropRange.y around the drop point's cell.
								// Coordinates are divided by 100 to get cell indices.
								var circlePoslist = new List<Point>();							
								for (int i = (int) vo.DropRange.x; i <= (int) vo.DropRange.y; i++)
								{
									var circlelist = GridCirclePosHelper.GetCircleGrids((priPos.X / 100), (priPos.Y / 100), i);
									circlePoslist.AddRange(circlelist);
								}
								
								for (int i = 0; i < awardData.mGoodsDatas.Count; i++)
								{
									if (awardData.mGoodsDatas[i] == null)
									{
										continue;
									}
									
									awardData.mGoodsDatas[i].isAward = true;
									
									NewGoodsPackData packData = new NewGoodsPackData();
									packData.DropFromX = priPos.X;
									packData.DropFromY = priPos.Y;
									packData.DropRandValue = awardData.mGoodsDatas[i].GCount;
									
									// Each pack takes a random ring cell and removes it from the
									// list, so no two packs share a cell. The pack then lands at a
									// random offset of 15 to 85 inside that 100-unit cell.
									if (circlePoslist.Count > 0)
									{
										int value = ZalbeRia.Random.Range(0, circlePoslist.Count - 1);
										var p = circlePoslist[value];
										circlePoslist.RemoveAt(value);
										
										// 相对格子的位置
										packData.toX = p.X * 100 + ZalbeRia.Random.Range(15, 85);
										packData.toY = p.Y * 100 + ZalbeRia.Random.Range(15, 85);
									}
									else
									{
										// With no cells left, packs fill a five-wide layout around
										// the drop point. For index 7, the column is 7 % 5 - 1 = 1
										// and the row is 7 / 5 - 1 = 0, so the pack lands 100
										// units to the right on the same row, plus the random
										// offset.
										packData.toX = priPos.X + ((i % 5) - 1) * 100 + ZalbeRia.Random.Range(15, 85);
										packData.toY = priPos.Y + ((i / 5) - 1) * 100 + ZalbeRia.Random.Range(15, 85);
									}
									
									GGoodsPack goodPack = new GGoodsPack(packData);
									// Each pack gets the next rolling scene ID and is owned by the
									// leader.
									goodPack.SceneID = sceneNum;
									sceneNum ++;
									if (sceneNum > 20000)
										sceneNum = 10000;
									goodPack.OwnerRoleID = leaderSprite.RoleID;
									goodPack.GoodsID = awardData.mGoodsDatas[i].GoodsID;
									goodPack.Start();
									
									AldaRix.GameFramework.GameInstance.Game.GameScene.AddPickableGoodsPack(goodPack, new Point(packData.toX, packData.toY));
								}

							}

						}
					}
				} 
				else if (vo.awardShowType == "3")//弹出式的显示
				{
					// Type 3 builds the same merged list as types 1, 10 and 11, sorts it and,
					// after the delay, pushes a small popup on the shared instance.
					List<GoodsData> datas = new List<GoodsData>();
					if (awardData.mMoneyItems != null)
					{
						foreach (var kv in awardData.mMoneyItems)
						{
							MoneyTypes currency = (MoneyTypes)kv.Key;
							long count = kv.Value;
							if (currency==MoneyTypes.Exp)
							{
								if (count<=0)
								{
									continue;
								}

							}

							GoodsData gooddata = new GoodsData();
							gooddata.isAward = true;
							gooddata.IsMoney = 1;
							gooddata.GoodsID =  UIHelper.GetGoodIDByCurrencyType(currency);
							gooddata.GCount = (int)count;
							datas.Add(gooddata);
						}
					}

					if(awardData.mPrestigeItems!=null)
					{
						foreach(var kv in awardData.mPrestigeItems)
						{
							long count = kv.Value;
							GoodsData gooddata = new GoodsData();
							gooddata.isAward = true;
							gooddata.GoodsID= 120000;
							gooddata.GCount = (int)count;
							datas.Add(gooddata);
						}
					}
					if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
					{
						datas.AddRange(awardData.mGoodsDatas);
					}

					if (datas.Count > 0)
					{	
						ClearShowGoodsList(datas);
						SimpleYieldCommand.WaitForMilliSeconds(vo.DelayTime,
						                                             () =>{
							awardGoodsSmallView.Open(datas, vo);
						});

					}
					return;
				}
                else if (vo.awardShowType == "4")
                {
                }
                else if (vo.awardShowType == "6") // 只显示文字，不弹出win
                {
                    // Type 6 shows tips only, using the config text. It raises one tip per goods
                    // entry and one per money entry, including experience at any count.
                    if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
                    {
                        int iCount = awardData.mGoodsDatas.Count;
                        for (int i = 0; i < iCount; i++)
                        {
                            GoodsData data = awardData.mGoodsDatas[i];
                            if (data != null)
                            {
                                data.isAward = true;
                                Super.ShowTextImageTipMessage0(data.GoodsID, data.GCount, vo.awardText);
                            }
                        }
                    }

                    if (awardData.mMoneyItems != null && awardData.mMoneyItems.Count > 0)
                    {
                        foreach (var kv in awardData.mMoneyItems)
                        {
                            int currency = kv.Key;
                            long count = kv.Value;

                            GoodsData data = new GoodsData();
                            data.GoodsID = CoinVO.GetGoodsIdByMoneyType((MoneyTypes)currency);
                            data.GCount = (int)count;
                            data.isAward = true;
                            Super.ShowTextImageTipMessage0(data.GoodsID, data.GCount, vo.awardText);
                        }
                    }
                }
                else if (vo.awardShowType == "7")//显示文字6， 并往背包里面放东西
                {
                    // Type 7 raises a tip for each goods entry, using the config text. Money
                    // entries are not shown.
                    if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
                    {
                        int iCount = awardData.mGoodsDatas.Count;
                        for (int i = 0; i < iCount; i++)
                        {
                            GoodsData data = awardData.mGoodsDatas[i];
                            if (data != null)
                            {
                                data.isAward = true;
                                Super.ShowTextImageTipMessage0(data.GoodsID, data.GCount, vo.awardText);
                            }
                        }
                    }
                }
                else if (vo.awardShowType == "8")//拍卖界面
                {
                    // Type 8 merges entries the same way but does not set IsMoney and does not
                    // sort the list before opening the auction window.
                    List<GoodsData> datas = new List<GoodsData>();
                    if (awardData.mMoneyItems != null)
                    {
                        foreach (var kv in awardData.mMoneyItems)
                        {
                            MoneyTypes currency = (MoneyTypes)kv.Key;
                            long count = kv.Value;
                            if (currency==MoneyTypes.Exp)
                            {
                                if (count<=0)
                                {
                                    continue;
                                }
                            }

                            GoodsData gooddata = new GoodsData();
                            gooddata.isAward = true;
                            gooddata.GoodsID =  UIHelper.GetGoodIDByCurrencyType(currency);
                            gooddata.GCount = (int)count;
                            datas.Add(gooddata);
                        }
                    }
                    if(awardData.mPrestigeItems!=null)
                    { 
                        foreach(var kv in awardData.mPrestigeItems)
                        {
                            long count = kv.Value;
                            GoodsData gooddata = new GoodsData();
                            gooddata.isAward = true;
                            gooddata.GoodsID= 120000;
                            gooddata.GCount = (int)count;
                            datas.Add(gooddata);
                        }
                    }
                    if (awardData.mGoodsDatas != null && awardData.mGoodsDatas.Count > 0)
                    {
                        datas.AddRange(awardData.mGoodsDatas);
                    }

                    if (datas.Count > 0)
                    {
                        SimpleYieldCommand.WaitForMilliSeconds(vo.DelayTime,
                                                               () =>{
                            UIViewManager.Instance.OpenWindow(UIViewID.AuctionGoodsView, false,datas,vo);
                        });
                    }
                    return;
                }
                else if(AwardGoodsViewHotfixInterface.ShowAwardGoodsViewInHotfix(awardData, vo.ID))
				{
					return;
				}
			}
		}

		/// <summary>
		/// Fills FirstShowLv, IsEquip and Quality on each entry from config, then sorts the list in
		/// place. Lower FirstShowLv comes first, and goods with no ShowItemFirstVO row come last
		/// through int.MaxValue. After that, money comes before other goods, non-equipment before
		/// equipment, and higher quality first. For example, with equal FirstShowLv, a money entry
		/// precedes an equipment piece. Entries tied on every key have no guaranteed order, because
		/// List.Sort is unstable.
		/// </summary>
		public static void ClearShowGoodsList(List<GoodsData> datas)
		{
			for (int i = 0; i < datas.Count; i++)
			{
				var showItemFirstVO = ConfigVO<ShowItemFirstVO>.Instance.GetData(datas[i].GoodsID);
				var gvo = FlatBufferVO<GoodVO>.Instance.GetData(datas[i].GoodsID);

				datas[i].FirstShowLv = showItemFirstVO == null ? int.MaxValue :  showItemFirstVO.Lv;
				datas[i].IsEquip = GoodsManager.IsEquip(gvo) ? 1 : 0;
				datas[i].Quality = gvo.GoodsQuality;
			}
			datas.Sort((GoodsData gd1,GoodsData gd2) =>
			           {
							if (gd1.FirstShowLv != gd2.FirstShowLv)
							{
									return gd1.FirstShowLv - gd2.FirstShowLv;
							}

							if (gd1.IsMoney != gd2.IsMoney)
							{
								return gd2.IsMoney - gd1.IsMoney;
							}
							
							if (gd1.IsEquip != gd2.IsEquip)
							{
									return gd1.IsEquip - gd2.IsEquip;
							}

							if (gd1.Quality != gd2.Quality)
							{
								return gd2.Quality - gd1.Quality;//高品质靠前
							}
							
							return 0;
			});
		}

		#endregion
	}
}
