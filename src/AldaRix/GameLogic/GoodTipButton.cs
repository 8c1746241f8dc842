/*
 * Builds one action button for an item tip and runs the action that button stands for on the goods
 * it was created with. The constructor reads a GoodsTipsButtonVO row keyed by the button id and
 * caches that row's FunctionID. It finds the child widgets by name, chooses which of three main
 * button variants is visible, and points every clickable child at ClickEvent. ClickEvent switches
 * on the cached function type to use, split, sell, link or decompose the goods, or to open another
 * window, and often closes the tip windows through CloseLastView or CloseGoodsUI. Function types
 * with no case are passed to a hotfix module. Construction must finish before ClickEvent or
 * GetGuideButton is called, because both read the cached widgets and config row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game.Hotfix.Interface;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Each instance holds one widget, one button id and one GoodsData for its whole life, and
	/// nothing here replaces them after construction.
	/// </summary>
	public class GoodTipButton
	{
		/// <summary>
		/// Wraps the public field mMainWidget. Assigning a new widget does not re-find the child
		/// buttons and text blocks the constructor cached, so those fields keep pointing into the
		/// old widget.
		/// </summary>
		public PrefabWidget MainWidget
		{
			get
			{
				return this.mMainWidget;
			}
			set
			{
				this.mMainWidget = value;
			}
		}

		/// <summary>
		/// Loads a fresh copy of the button prefab and always passes variant index 2, so
		/// ButtonMain2 is the visible main button unless the function type changes it.
		/// </summary>
		public static GoodTipButton CreateNewButton(int ButtonID, GoodsData goodsData, UIViewID ParentViewID = UIViewID.None)
		{
			PrefabWidget iconWidget = PrefabWidget.LoadUI("/Game/UI/BagUI/GoodTipButton", false, false);
			GoodTipButton result = new GoodTipButton(iconWidget, ButtonID, goodsData, 2, ParentViewID);
			return result;
		}

		/// <summary>
		/// Wraps an existing widget instead of loading one. SpecialIndex picks which of
		/// ButtonMain0, ButtonMain1 or ButtonMain2 is shown; any other value, such as 3, collapses
		/// all three.
		/// </summary>
		public static GoodTipButton BindNewButton(PrefabWidget prefabWidget, int ButtonID, GoodsData goodsData, int SpecialIndex, UIViewID ParentViewID = UIViewID.None)
		{
			GoodTipButton result = new GoodTipButton(prefabWidget, ButtonID, goodsData, SpecialIndex, ParentViewID);
			return result;
		}

		/// <summary>
		/// The button id is the key of the GoodsTipsButtonVO row, and the row is read right away
		/// for FunctionID, so the id needs a configured row. Every child widget is looked up by its
		/// name in the prefab.
		/// </summary>
		public GoodTipButton(PrefabWidget iconWidget, int ButtonID, GoodsData goodsData, int SpecialIndex = 2, UIViewID ParentViewID = UIViewID.None)
		{
			this.mMainWidget = iconWidget;
			this.m_nButtonID = ButtonID;
			this.m_GoodsData = goodsData;
			// The button id is also written onto the widget's mNoviceGuideObject field.
			this.mMainWidget.mNoviceGuideObject = ButtonID;
            this.mUIViewID = ParentViewID;
            this.m_goodsTipsButtonVO = ConfigVO<GoodsTipsButtonVO>.Instance.GetData(this.m_nButtonID);
            this.m_emGoodsTipFunctionType = this.m_goodsTipsButtonVO.FunctionID;
			this.TextBlock_Name = (this.mMainWidget.GetWidgetByName("TextBlock_Name") as TextBlock);
			this.ButtonMain0 = (this.mMainWidget.GetWidgetByName("ButtonMain0") as TMButton);
			// Each main variant is visible only when its index matches SpecialIndex. For example,
			// SpecialIndex 1 gives ButtonMain0 Collapsed, ButtonMain1 Visible and ButtonMain2
			// Collapsed.
			this.ButtonMain0.Visibility = ((SpecialIndex != 0) ? UIVisibility.Collapsed : UIVisibility.Visible);
			this.ButtonMain1 = (this.mMainWidget.GetWidgetByName("ButtonMain1") as TMButton);
			this.ButtonMain1.Visibility = ((SpecialIndex != 1) ? UIVisibility.Collapsed : UIVisibility.Visible);
			this.ButtonMain2 = (this.mMainWidget.GetWidgetByName("ButtonMain2") as TMButton);
			this.ButtonMain2.Visibility = ((SpecialIndex != 2) ? UIVisibility.Collapsed : UIVisibility.Visible);
			// ButtonBlue is the child named ButtonMain3. Its visibility is left as the prefab sets
			// it, except for function type 3.
			this.ButtonBlue = (this.mMainWidget.GetWidgetByName("ButtonMain3") as TMButton);
			this.mCanvasCast = (this.mMainWidget.GetWidgetByName("_CanvasCast") as CanvasPanel);
			this.mTMImage_Money = (this.mMainWidget.GetWidgetByName("_TMImage_Money") as TMImage);
			this.mTMTextNum = (this.mMainWidget.GetWidgetByName("_TMTextNum") as TMTextBlock);
			this.mTMTextName = (this.mMainWidget.GetWidgetByName("_TMTextName") as TMTextBlock);
			// The cost canvas starts hidden and is shown again only for function type 31 below.
			this.mCanvasCast.SetVisibility(false, false, false);
			// This runs after the SpecialIndex choice, so for type 3 it overrides ButtonMain0 with
			// Hidden rather than Collapsed and shows ButtonBlue.
			if (this.m_emGoodsTipFunctionType == 3)
			{
				this.ButtonMain0.Visibility = UIVisibility.Hidden;
				this.ButtonBlue.Visibility = UIVisibility.Visible;
			}
			// For type 31 the plain name text is hidden, and the cost canvas shows the button name
			// plus the price from the ConditionGiftsVO row keyed by the goods id. With no row, the
			// canvas shows only the name.
			if (this.m_emGoodsTipFunctionType == 31)
			{
				this.mCanvasCast.SetVisibility(true, false, false);
				this.TextBlock_Name.SetVisibility(false, false, false);
				this.mTMTextName.text = this.m_goodsTipsButtonVO.ButtonName;
				ConditionGiftsVO data = ConfigVO<ConditionGiftsVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				if (data != null)
				{
					// The condition string is read as "count|id". For example, "500|7" gives value
					// 500 and needVId 7. A string with fewer than two parts, or parts that are not
					// integers, throws here.
					string[] conditionParts = data.condition.Split(new char[]
					{
						'|'
					});
					int needVId = int.Parse(conditionParts[1]);
					int value = int.Parse(conditionParts[0]);
					this.mTMTextNum.text = Global.ToString_Region(value);
					// For Type 31, needVId is a MoneyTypes value and the money icon is shown. For
					// Type 32, it is an item id and that item's IconCodeNew under /Game/UI/Icon/
					// is shown. Any other Type leaves the image as the prefab has it.
					if (data.Type == 31)
					{
						this.mTMImage_Money.SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)needVId), false, false, 1f);
					}
					else if (data.Type == 32)
					{
						GoodVO needGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(needVId);
						this.mTMImage_Money.textureName = "/Game/UI/Icon/" + needGoodVO.IconCodeNew;
					}
				}
			}
			// The name text is filled in every case, even for type 31 where it was just hidden.
			this.TextBlock_Name.text = this.m_goodsTipsButtonVO.ButtonName;
			// All four buttons run the same ClickEvent, so the visible variant changes only the
			// look, not the behaviour.
			this.ButtonMain0.OnClick = delegate()
			{
				this.ClickEvent();
			};
			this.ButtonMain1.OnClick = delegate()
			{
				this.ClickEvent();
			};
			this.ButtonMain2.OnClick = delegate()
			{
				this.ClickEvent();
			};
			this.ButtonBlue.OnClick = delegate()
			{
				this.ClickEvent();
			};
		}

		/// <summary>
		/// For i equal to 0 or 1, type 3 returns ButtonBlue, and any other type looks up
		/// "ButtonMain" plus i by name again. Every other i, negatives included, returns
		/// ButtonMain2. For example, i = 1 with type 5 returns the child named ButtonMain1.
		/// </summary>
		public TMButton GetGuideButton(int i)
		{
			TMButton result;
			if (i == 0 || i == 1)
			{
				if (this.m_emGoodsTipFunctionType == 3)
				{
					result = this.ButtonBlue;
				}
				else
				{
					result = (this.mMainWidget.GetWidgetByName("ButtonMain" + i) as TMButton);
				}
			}
			else
			{
				result = (this.mMainWidget.GetWidgetByName("ButtonMain2") as TMButton);
			}
			return result;
		}

		/// <summary>
		/// The GoodVO for the held goods is read once here and shared by the cases. Several cases
		/// read fields from it, such as PiLiangUse, GoodsQuality, Categoriy, PriceOne and
		/// Title_Language.
		/// </summary>
		public void ClickEvent()
		{
			GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
			switch (this.m_emGoodsTipFunctionType)
			{
			case 1:
				// Type 1 calls ChaiFenOne only when the stack count is exactly 2. Any other count,
				// including 1, opens the function tips instead.
				if (this.m_GoodsData.GCount == 2)
				{
					this.ChaiFenOne();
				}
				else
				{
					this.OpenFunctionTips();
				}
				break;
			case 2:
				// Uses one at once, and closes both tip windows, when the item has PiLiangUse 0 or
				// the stack holds a single piece. For example, GCount 5 with PiLiangUse 1 opens
				// the function tips instead.
				if (data.PiLiangUse == 0 || this.m_GoodsData.GCount == 1)
				{
					this.ShiYongOne(null);
					UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				}
				else
				{
					this.OpenFunctionTips();
				}
				break;
			case 3:
				// A single piece is passed to ChuShouOne. If the goods are important, or are
				// quality 3 or higher and not fashion, a message box asks first, and only its
				// second button calls ChuShouOne. Stacks of more than one open the function tips.
				if (this.m_GoodsData.GCount == 1)
				{
					if (GoodsManager.IsImportantGoods(this.m_GoodsData.GoodsID))
					{
						MessageBoxView.ShowMessageBox(Global.GetLang("STR_101843"), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
						{
							messageBoxView.CloseWindow();
						}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
						{
							this.ChuShouOne();
							messageBoxView.CloseWindow();
						}, true, -1, null, MessageBoxType.None);
					}
					else if (data != null && 3 <= data.GoodsQuality && !GoodsManager.IsFashion(data))
					{
						MessageBoxView.ShowMessageBox(Global.GetLang("STR_101843"), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
						{
							messageBoxView.CloseWindow();
						}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
						{
							this.ChuShouOne();
							messageBoxView.CloseWindow();
						}, true, -1, null, MessageBoxType.None);
					}
					else
					{
						this.ChuShouOne();
					}
				}
				else
				{
					this.OpenFunctionTips();
				}
				break;
			case 4:
				break;
			case 5:
			{
				bool ignoreLvLimit = false;
				bool lvisEnough = false;
				// Both flags are out values filled by ConfigHeCheng. The first failing check
				// decides the hint. Only when both are true do the tip views close and HeChengView
				// open, with Bag as its previous view and the goods id as its argument.
				ConfigHeCheng.GetHeChengLevelEnough(this.m_GoodsData.GoodsID, out ignoreLvLimit, out lvisEnough);
				if (!ignoreLvLimit)
				{
					Super.HintMainText(Global.GetLang("GoodsTips_HeChengLock"), false, false);
				}
				else if (!lvisEnough)
				{
					Super.HintMainText(Global.GetLang("GoodsTips_HeChengLv"), false, false);
				}
				else
				{                    
					this.CloseLastView();

                    Global.ShowUI(UIViewID.HeChengView, false, new PrevUIViewData((int)UIViewID.Bag, false, new object[0]), new object[]
                    {
                        this.m_GoodsData.GoodsID
                    });
				}
                break;
			}
			case 6:
				// Gated by the feature-open check. When the feature is open, the tip and parent
				// views close before QiangHua opens; otherwise only a hint is shown.
				if (SystemOpen.IsGongNengOpend(SystemOpenID.EquipQiangHia, false, false, false))
				{
					this.CloseLastView();
					UIViewManager.Instance.OpenWindow(UIViewID.QiangHua, true, new object[0]);
				}
				else
				{
					Super.HintMainText(Global.GetLang("GoodsTips_QiangHuaLv"), false, false);
				}
				break;
			case 7:
				// The row's ViewID goes to ExecuteXiangQian, which closes the views and opens a
				// gem window only for one specific view id.
				this.ExecuteXiangQian(this.m_goodsTipsButtonVO.ViewID, data);
				break;
			case 8:
				if (SystemOpen.IsGongNengOpend(SystemOpenID.EquipZhuJia, false, false, false))
				{
					this.CloseLastView();
					UIViewManager.Instance.OpenWindow(UIViewID.ZhuiJia, true, new object[0]);
				}
				else
				{
					Super.HintMainText(Global.GetLang("GoodsTips_ZhuiJiaLv"), false, false);
				}
				break;
			case 9:
			{
				// CalcPoint runs first so the four point fields are current before they are
				// summed. A sum of zero or less shows a hint and nothing else happens.
				AddPointLogic.Instance.CalcPoint();
				int allocatedPoints = AddPointLogic.Instance.nStrengthPoint + AddPointLogic.Instance.nIntelligencePoint + AddPointLogic.Instance.nDexterityPoint + AddPointLogic.Instance.nConstitutionPoint;
				if (allocatedPoints <= 0)
				{
					Super.HintMainText(Global.GetLang("STR_101845"), false, false);
				}
				else if (GoodsManager.CanUseGoods(this.m_GoodsData.GoodsID, true, true, true, null))
				{
					// The message shows the MianFeiXiDian parameter and the summed points. The
					// confirm handler depends on how many refresh-point items are held when the
					// box is built.
					long systemParamIntByName = ConfigSystemParam.GetSystemParamIntByName("MianFeiXiDian");
					int freshPointItemID = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.RefreshPointItem);
					GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(freshPointItemID);
					int totalGoodsCountByID = GoodsManager.GetTotalGoodsCountByID(freshPointItemID, false);
					string iconPath = null;
					if (goodVO != null)
					{
						// The icon code fills both placeholders, so a code "abc" gives
						// "/Game/UI/Icon/abc.abc". With no GoodVO the path stays null.
						iconPath = string.Format("/Game/UI/Icon/{0}.{0}", goodVO.IconCodeNew);
					}
					string message = string.Format(Global.GetLang("STR_101846"), systemParamIntByName, allocatedPoints);
					MessageBoxView.ShowCostMessageBox(message, iconPath, totalGoodsCountByID, Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
					{
						messageBoxView.CloseWindow();
					}, Global.GetLang("STR_101244"), (totalGoodsCountByID > 0) ? new Action<MessageBoxView>(delegate(MessageBoxView messageBoxView)
					{
						// The level is compared with the parameter when the player confirms, not
						// when the box was built. The box closes either way, but one is used only
						// if the level is high enough.
						if (Global.Data.roleData.Level >= systemParamIntByName)
						{
							this.ShiYongOne(null);
						}
						messageBoxView.CloseWindow();
					}) : new Action<MessageBoxView>(delegate(MessageBoxView messageBoxView)
					{
						Super.HintMainText("NoFreshPointMedicine", false, false);
					}), null, 0L, true, MessageBoxType.None, false);
				}
				break;
			}
			case 10:
			{
				// Jumps to the exchange only when both the view's mapped feature and Wings are
				// open. GoodFunctionTip and GoodTip are closed in every outcome.
				int systemOpenIDByViewId = ConfigSystemUI.GetSystemOpenIDByViewId(UIViewID.WingZhuLing);
				if (SystemOpen.IsGongNengOpend((SystemOpenID)systemOpenIDByViewId, true, false, false) && SystemOpen.IsGongNengOpend(SystemOpenID.Wings, true, false, false))
				{
					WingHotfixGameInterface.JumpToexchange();
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				}
				UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				break;
			}
			case 11:
				if (SystemOpen.IsGongNengOpend(SystemOpenID.XingMing, true, false, false))
				{
					this.CloseLastView();
					XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
					// The tab is set on the module before the windows open, and XingMing opens
					// before XMShengJi. When the feature is closed, nothing happens.
					uILogic.CurSelectedTab = 8002;
					UIViewManager.Instance.OpenWindow(UIViewID.XingMing, true, new object[0]);
					UIViewManager.Instance.OpenWindow(UIViewID.XMShengJi, true, new object[0]);
				}
				break;
			case 13:
                // Type 13 has no feature gate. It opens Training and closes GoodTip and Bag.
                UIViewManager.Instance.OpenWindow(UIViewID.Training, true, new object[0]);
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				UIViewManager.Instance.CloseWindow(UIViewID.Bag);
				break;
			case 14:
			{
				// Opens the row's ViewID through the branches below. The XiangQian view skips the
				// feature check here and goes straight to ExecuteXiangQian.
				int viewID = this.m_goodsTipsButtonVO.ViewID;
				int systemOpenIDByViewId = ConfigSystemUI.GetSystemOpenIDByViewId((UIViewID)viewID);
				if (viewID == (int)UIViewID.XiangQian)
				{
					this.ExecuteXiangQian(viewID, data);
				}
				else if (SystemOpen.IsGongNengOpend((SystemOpenID)systemOpenIDByViewId, true, false, false))
				{
					if (YunYingActivityHotfixGameInterface.CheckIsYunYingActivityUI(this.m_goodsTipsButtonVO.ViewID))
					{
						// An activity view opens with its first ViewParam. When that open returns
						// false, a hint is shown and the views stay open. With no ViewParam,
						// nothing opens but CloseLastView still runs.
						if (this.m_goodsTipsButtonVO.ViewParam != null && 0 < this.m_goodsTipsButtonVO.ViewParam.Count && !YunYingActivityHotfixGameInterface.OpenYunYingActivityView(this.m_goodsTipsButtonVO.ViewParam[0]))
						{
							Super.HintMainText("YYHD_LaoBN_Text5", false, false);
							break;
						}
					}
					else if ((int)UIViewID.ChouJiangDTS == viewID)
					{
						if (ChouJiangHotfixGameInterface.ChouJiangIsOpen())
						{
							UIViewManager.Instance.OpenWindow((UIViewID)viewID, true, new object[0]);
						}
						else
						{
							string lockedFormat = Global.GetLang("DtsLottery_Key_Locked");
							Super.HintMainText(string.Format(lockedFormat, UnifiedConfig.SpecialPara.GetIntData("DTSLottery_Unlock_Level")), false, false);
							break;
						}
					}
					else if (viewID == 11969)
					{
						// View 11969 opens with Bag as its previous view and the goods id as its
						// argument.
						UIViewManager.Instance.OpenWindow((UIViewID)11969, UIViewID.Bag, true, new object[]
						{
							this.m_GoodsData.GoodsID
						});
					}
					else if (viewID == (int)UIViewID.ShiLi)
					{
						GoodVO goodsXmlNodeByID = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
						// Shows a hint and stops when the player's occupation is not listed for
						// the item. A missing GoodVO skips this check.
						if (goodsXmlNodeByID != null && !goodsXmlNodeByID.OccupationIdIsContain(Global.Data.roleData.OccupationID, false))
						{
							Super.HintMainText(Global.GetLang("STR_111380"), false, false);
							break;
						}
						ShiLiHotfixGameInterface.OpenShiLiView(this.m_GoodsData.GoodsID);
					}
					else if (viewID == (int)UIViewID.SuperRedPacket)
					{
						UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
						UIViewManager.Instance.OpenWindow((UIViewID)viewID, true, new object[]
						{
							this.m_GoodsData
						});
						break;
					}
					else if (viewID == (int)UIViewID.ZuoQiMain)
					{
						// Opens the mount view on the first RideRegisterVO whose Unlockitem is
						// this goods, passing false and that row's ID. With no match or no list,
						// the view opens with no arguments.
						List<RideRegisterVO> dataList = ConfigVO<RideRegisterVO>.Instance.GetDataList();
						if (dataList != null)
						{
							bool foundRide = false;
							for (int i = 0; i < dataList.Count; i++)
							{
								if (dataList[i].Unlockitem == this.m_GoodsData.GoodsID)
								{
									foundRide = true;
									UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true, new object[]
									{
										false,
										dataList[i].ID
									});
									break;
								}
							}
							if (!foundRide)
							{
								UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true, new object[0]);
							}
						}
						else
						{
							UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true, new object[0]);
						}
					}
					else if (this.m_goodsTipsButtonVO.ViewParam == null || this.m_goodsTipsButtonVO.ViewParam.Count <= 0)
					{
                        if (viewID == (int)UIViewID.Title)
                        {
                             // For the Title view, the goods id is first handed to
                             // TitleModule.SetGoodsID, so it is set before the window opens.
                             HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TitleModule", "SetGoodsID", new object[]
						    {
							 this.m_GoodsData.GoodsID
						    });
                        }
						UIViewManager.Instance.OpenWindow((UIViewID)viewID, true, new object[0]);
					}
					else if (this.m_goodsTipsButtonVO.ViewParam.Count == 1)
					{
						UIViewManager.Instance.OpenWindow((UIViewID)viewID, true, new object[]
						{
							this.m_goodsTipsButtonVO.ViewParam[0]
						});
					}
					else if (this.m_goodsTipsButtonVO.ViewParam.Count == 2)
					{
						UIViewManager.Instance.OpenWindow((UIViewID)viewID, true, new object[]
						{
							this.m_goodsTipsButtonVO.ViewParam[0],
							this.m_goodsTipsButtonVO.ViewParam[1]
						});
					}
					else if (this.m_goodsTipsButtonVO.ViewParam.Count == 3)
					{
						UIViewManager.Instance.OpenWindow((UIViewID)viewID, true, new object[]
						{
							this.m_goodsTipsButtonVO.ViewParam[0],
							this.m_goodsTipsButtonVO.ViewParam[1],
							this.m_goodsTipsButtonVO.ViewParam[2]
						});
					}
					// Runs after the window has opened, and closes the tip windows and the parent
					// view given at construction.
					this.CloseLastView();
				}
				break;
			}
			case 15:
			{
				GoodVO medicineGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				// The item must meet its ToLevel. If it does, it becomes the manual medicine
				// setting, a RefreshYaoji event carrying the goods data is raised, and the
				// settings are sent before the confirmation text.
				if (Global.Data.roleData.Level < medicineGoodVO.ToLevel)
				{
					Super.HintMainText("Medicine_LvLimit", false, false);
				}
				else
				{
                    Global.Data.roleData.sysSettingData.medicineData.ManualValue = this.m_GoodsData.GoodsID;
                    UIEventCenter.Instance.Execute(EventType.RefreshYaoji, new object[]
                    {
                        this.m_GoodsData
                    });
                    GameSettingHotfixGameInterface.SendSysSetting();
					string medicineSetFormat = Global.GetLang("Medicine_Set");
					Super.ShowTextTipMessage(string.Format(medicineSetFormat, medicineGoodVO.Title_Language), false);
					this.CloseLastView();
				}
				break;
			}
			case 16:
			{
				bool is_claim = false;
				int knowledgeID = 0;
				Dictionary<int, MonsterKnowledgeVO> monsterKnowledges = ConfigVO<MonsterKnowledgeVO>.Instance.GetData();
				// Monster knowledge is scanned first, then character knowledge. A character match
				// overrides a monster match and clears is_claim, so the request flag is 2 only for
				// a monster-only match. With no match, id 0 is sent with flag 1.
				foreach (KeyValuePair<int, MonsterKnowledgeVO> keyValuePair in monsterKnowledges)
				{
					if (keyValuePair.Value.Item == this.m_GoodsData.GoodsID)
					{
						is_claim = true;
						knowledgeID = keyValuePair.Value.ID;
						break;
					}
				}
				Dictionary<int, CharacterKnowledgeVO> characterKnowledges = ConfigVO<CharacterKnowledgeVO>.Instance.GetData();
				foreach (KeyValuePair<int, CharacterKnowledgeVO> characterKeyValuePair in characterKnowledges)
				{
					if (characterKeyValuePair.Value.Item == this.m_GoodsData.GoodsID)
					{
						is_claim = false;
						knowledgeID = characterKeyValuePair.Value.ID;
						break;
					}
				}
                ModuleManager.Instance.OpenUILogic<YueLiHandBookModule>(new object[0]).RequestCommitMonsterKnowledge(knowledgeID, is_claim ? 2 : 1);
				UIViewManager.Instance.OpenWindow(UIViewID.YueLiTuJianTips, true, new object[]
				{
					-1,
					this.m_GoodsData.GoodsID
				});
				this.CloseGoodsUI();
				break;
			}
			case 17:
			{
				GoodVO itemGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				// The interaction row comes from the goods' MountID. BOX and any unlisted
				// interaction type open nothing, and GoodTip closes in every case.
				InterActVO interActVO = FlatBufferVO<InterActVO>.Instance.GetData(itemGoodVO.MountID);
				switch ((NPC_INTERACT_TYPE)interActVO.InteractType)
				{
				case NPC_INTERACT_TYPE.BOOK:
					UIViewManager.Instance.OpenWindow(UIViewID.InterActionBook, true, new object[]
					{
						interActVO,
						this.m_GoodsData.Id,
						this.m_GoodsData.GoodsID
					});
					break;
				case NPC_INTERACT_TYPE.MARK:
					UIViewManager.Instance.OpenWindow(UIViewID.InterActionIdentification, true, new object[]
					{
						interActVO
					});
					break;
				case NPC_INTERACT_TYPE.LETTER:
					UIViewManager.Instance.OpenWindow(UIViewID.InterActionLetter, true, new object[]
					{
						interActVO,
						this.m_GoodsData.Id,
						this.m_GoodsData.GoodsID
					});
					break;
				case NPC_INTERACT_TYPE.OPENUI:
					// An OPENUI interaction opens its configured window only when that window's
					// feature is open.
					if (SystemOpen.IsGongNengOpend((UIViewID)interActVO.OpenWindow, true, false, false))
					{
						UIViewManager.Instance.OpenWindow((UIViewID)interActVO.OpenWindow, true, new object[]
						{
							interActVO
						});
					}
					break;
				case NPC_INTERACT_TYPE.BOX:
					break;
				}
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				break;
			}
			case 19:
				if (SystemOpen.IsGongNengOpend(SystemOpenID.ProduceView, true, false, false))
				{
					this.CloseLastView();
                    // Opens HeChengView with no previous view, and passes the goods id and 204 as
                    // arguments.
                    Global.ShowUI(UIViewID.HeChengView, false, null, new object[]
                    {
                        this.m_GoodsData.GoodsID,
                        204
                    });
				}
				break;
			case 20:
			{
				HuDongAnimModule huDongAnimModule = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
				// When the action linked to the goods is already usable, a box shows the action
				// name and the item's PriceOne, and confirming calls ChuShouOne. Otherwise an
				// unlock request is sent and GoodTip closes.
				int actionIDByGoods = HuDongAnimModule.GetActionIDByGoods(this.m_GoodsData.GoodsID);
				if (huDongAnimModule.CanUseActionsAllID.Contains(actionIDByGoods))
				{
					SceneActionVO sceneActionVO = ConfigVO<SceneActionVO>.Instance.GetData(actionIDByGoods);
					MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("SceneAction993"), sceneActionVO.Name, data.PriceOne), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
					{
						messageBoxView.CloseWindow();
					}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
					{
						this.ChuShouOne();
						messageBoxView.CloseWindow();
						UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
					}, true, -1, null, MessageBoxType.None);
				}
				else
				{
					HuDongAnimModule.RequestCMD_SPR_UNLOCK_ACTION(actionIDByGoods);
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				}
				break;
			}
			case 21:
				// Type 21 leaves window handling to the treasure-map interface.
				TreasureMapHotfixGameInterface.OpenTreasureMapAgencyInBag();
				break;
			case 22:
				if (SystemOpen.IsGongNengOpend(SystemOpenID.JiaoYiHang, true, false, false))
				{
					// ProduceBag closes, then the tip and parent views, before the trade window
					// opens with 3 and the goods data.
					UIViewManager.Instance.CloseWindow(UIViewID.ProduceBag);
					this.CloseLastView();
					UIViewManager.Instance.OpenWindow(UIViewID.TradeBankMainUI, true, new object[]
					{
						3,
						this.m_GoodsData
					});
				}
				break;
			case 23:
				// Type 23 has no gate. It opens YunYinTiShi with the goods data and closes
				// GoodTip.
				UIViewManager.Instance.OpenWindow(UIViewID.YunYinTiShi, true, new object[]
				{
					this.m_GoodsData
				});
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				break;
			case 24:
				// Type 24 closes GoodTip and opens WingZhuLingTH with the goods data, but only
				// when the feature is open.
				if (SystemOpen.IsGongNengOpend(SystemOpenID.WingZhuLing, true, false, false))
				{
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
					UIViewManager.Instance.OpenWindow(UIViewID.WingZhuLingTH, true, new object[]
					{
						this.m_GoodsData
					});
				}
				break;
			case 25:
				// GoodTip closes before the feature check, so it closes even when the mount
				// feature is not open.
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				if (SystemOpen.IsGongNengOpend(SystemOpenID.ZuoQi, true, false, false))
				{
					RideTimeLimitVO rideTimeLimitVO = ConfigVO<RideTimeLimitVO>.Instance.GetData(this.m_GoodsData.GoodsID);
					if (rideTimeLimitVO != null)
					{
						bool isOwnedForever = false;
						if (Global.Data.roleData.rideData != null)
						{
							List<RideItemData> rideDataList = Global.Data.roleData.rideData.rideDataList;
							if (rideDataList != null)
							{
								// A ride counts as owned forever when its id matches and its
								// endTick is 0 or less. In that case only a hint is shown, and Bag
								// stays open.
								for (int j = 0; j < rideDataList.Count; j++)
								{
									if (rideDataList[j].id == rideTimeLimitVO.Rideid && rideDataList[j].endTick <= 0L)
									{
										isOwnedForever = true;
										break;
									}
								}
							}
						}
						if (!isOwnedForever)
						{
							UIViewManager.Instance.CloseWindow(UIViewID.Bag);
							UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true, new object[]
							{
								false,
								rideTimeLimitVO.Rideid
							});
						}
						else
						{
							Super.HintMainText("ZuoQi_Forever", false, false);
						}
					}
					else
					{
						UIViewManager.Instance.CloseWindow(UIViewID.Bag);
						UIViewManager.Instance.OpenWindow(UIViewID.ZuoQiMain, true, new object[0]);
					}
				}
				break;
			case 26:
				// Type 26 has no gate. It closes GoodTip and opens JinMangShiExchangeTip with the
				// goods id.
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				UIViewManager.Instance.OpenWindow(UIViewID.JinMangShiExchangeTip, true, new object[]
				{
					this.m_GoodsData.GoodsID
				});
				break;
			case 27:
				// Type 27 closes GoodTip and opens the fragment exchange for this goods id, only
				// when the ArchangelFragment feature is open.
				if (SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelFragment, true, false, false))
				{
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
					ArchangelHotfixGameInterface.OpenArchangelFragmentExchangeUI(this.m_GoodsData.GoodsID);
				}
				break;
			case 28:
				if (SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelStar, true, false, false))
				{
					// Type 28 closes only the tip windows, not the parent view, before opening
					// EquipGradeUp with null and 2.
					this.CloseGoodsUI();
                    Global.ShowUI(UIViewID.EquipGradeUp, false, null, new object[]
                    {
                        null,
                        2
                    });
				}
				break;
			case 29:
			{
				bool isPetSkillGoods = false;
				// Pet skill goods need at least one free pet skill bag slot, or a hint is shown
				// and nothing opens.
				if (data.Categoriy == (int)ItemCategories.PetSkillGoods)
				{
					isPetSkillGoods = true;
					int petSkillBagLeftCount = PetInterface.GetPetSkillBagLeftCount();
					if (petSkillBagLeftCount <= 0)
					{
                            Super.HintMainText("PetSkill_UseGoodsHint", false, false);
					    break;
					}
				}
				int systemOpenIDByViewId = ConfigSystemUI.GetSystemOpenIDByViewId((UIViewID)this.m_goodsTipsButtonVO.ViewID);
				if (SystemOpen.IsGongNengOpend((SystemOpenID)systemOpenIDByViewId, true, false, false))
				{
					if (isPetSkillGoods)
					{
						UIViewManager.Instance.OpenWindow(UIViewID.PetSkillMain, true, new object[]
						{
							0,
							2
						});
					}
					else
					{
						UIViewManager.Instance.OpenWindow((UIViewID)this.m_goodsTipsButtonVO.ViewID, true, new object[0]);
					}
					// After the window opens, the same rule as type 2 applies: use one at once for
					// PiLiangUse 0 or a single piece, otherwise open the function tips.
					this.CloseLastView();
					if (data.PiLiangUse == 0 || this.m_GoodsData.GCount == 1)
					{
						this.ShiYongOne(null);
						UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
						UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
					}
					else
					{
						this.OpenFunctionTips();
					}
				}
				break;
			}
			case 30:
			{
				GoodVO itemGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				// Type 30 passes the GoodVO's Params to the pet preview and closes GoodTip.
				PetInterface.OpenPreviewView(itemGoodVO.Params);
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				break;
			}
			case 31:
			{
				// Reads the same "count|id" condition as the constructor, but here the first part
				// is the required count. Neither check consumes anything; ShiYongOne is called
				// only after confirmation.
				ConditionGiftsVO conditionGiftsVO = ConfigVO<ConditionGiftsVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				if (conditionGiftsVO != null)
				{
					string[] conditionParts = conditionGiftsVO.condition.Split(new char[]
					{
						'|'
					});
					int needVId = int.Parse(conditionParts[1]);
					int needCount = int.Parse(conditionParts[0]);
					if (conditionGiftsVO.Type == 31)
					{
						// For money conditions the balance must be at least needCount. For
						// example, needing 500 with 499 held falls through to the next checks.
						if (Global.GetMoneyByType((MoneyTypes)needVId) >= needCount)
						{
							string openBoxConfirmFormat = Global.GetLang("ItemOpenBox_Tips2");
							MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.GoodCastUse, string.Format(openBoxConfirmFormat, Global.GetMoneyNameByType((MoneyTypes)needVId), needCount, data.Title_Language), delegate
							{
								this.ShiYongOne(null);
								UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
							}, MessageBoxType.None);
						}
						else if (needVId == 40)
						{
							MessageBoxView.ShowMessageBox(Global.GetLang("ZuanShiOpen_Charge"), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
							}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
							{
								messageBoxView.CloseWindow();
								HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.StoreModule_New", "OpenChargeStore");
							}, true, -1, null, MessageBoxType.None);
						}
						else
						{
							string openBoxLackFormat = Global.GetLang("ItemOpenBox_Tips1");
							Super.HintMainText(string.Format(openBoxLackFormat, Global.GetMoneyNameByType((MoneyTypes)needVId)), false, false);
						}
					}
					else if (conditionGiftsVO.Type == 32)
					{
						GoodVO needGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(needVId);
						// For item conditions the held count includes the warehouse. Unlike the
						// money branch, this confirm callback does not close GoodTip.
						if (GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(needVId, false) >= needCount)
						{
							MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.GoodCastUse, string.Format(Global.GetLang("ItemOpenBox_Tips2"), needGoodVO.Title_Language, needCount, data.Title_Language), delegate
							{
								this.ShiYongOne(null);
							}, MessageBoxType.None);
						}
						else
						{
							string openBoxLackFormat = Global.GetLang("ItemOpenBox_Tips1");
							Super.HintMainText(string.Format(openBoxLackFormat, needGoodVO.Title_Language), false, false);
						}
					}
				}
				break;
			}
			case 33:
			{
				// Looks for a Type 32 gift that needs this goods as its key and that the player
				// holds, warehouse included. The first match in the dictionary's enumeration is
				// used with that gift's own GoodsData, and the method returns. With no match, a
				// hint is shown.
				Dictionary<int, ConditionGiftsVO> conditionGifts = ConfigVO<ConditionGiftsVO>.Instance.GetData();
				foreach (ConditionGiftsVO conditionCfg in conditionGifts.Values)
				{
					if (conditionCfg.Type == 32)
					{
						string[] conditionParts = conditionCfg.condition.Split(new char[]
						{
							'|'
						});
						int needVId = int.Parse(conditionParts[1]);
						if (needVId == this.m_GoodsData.GoodsID && 0 < GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(conditionCfg.ID, false))
						{
							this.ShiYongOne(GoodsManager.GetGoodsDataByID(conditionCfg.ID));
							return;
						}
					}
				}
                Super.HintMainText("DontHaveCanOpenGiftGood", false, false);
				break;
			}
			case 34:
                // Requests a commit of all monster knowledge, opens the tips window with no
                // arguments and closes the tip windows.
                ModuleManager.Instance.OpenUILogic<YueLiHandBookModule>(new object[0]).RequestCommitAllMonsterKnowledge();
				UIViewManager.Instance.OpenWindow(UIViewID.YueLiTuJianTips, true, new object[0]);
				this.CloseGoodsUI();
				break;
			case 38:
				this.ExecuteDecomposition();
				break;
			case 35:
			{
				// When the chat check fails, the method returns without closing GoodTip.
				if (!FriendHotfixGameInterface.CanSendZhanQuMessage())
				{
					return;
				}
				List<GoodsData> list = new List<GoodsData>();
				list.Add(this.m_GoodsData);
				GoodVO itemGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				if (itemGoodVO != null)
				{
					string linkText = "[" + itemGoodVO.Title_Language + "]";
					char openBracket = '[';
					char closeBracket = ']';
					// title is the item name without the added brackets; it is wrapped again and
					// linked to the item for chat.
					string title = linkText.Substring(1, linkText.Length - 2);
					// ChatStringIn gets the bracketed title and a one-item list holding this
					// goods, and the result is sent as a special chat. The send time is then
					// recorded for the next CanSendZhanQuMessage check.
					linkText = ChatModule.ChatStringIn(openBracket + title + closeBracket, list);
					ModuleManager.Instance.GetUILogic<ChatModule>().SpriteSendChat(17, Global.FormatRoleName(Global.Data.roleData), string.Empty, linkText, ChatType.Special, ChatMsgState.Normal, "", 0f, 0L, 0L);
					FriendHotfixGameInterface.SetLastSendZhanQuMsgTicks(Global.GetCorrectLocalTime(), true);
				}
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				break;
			}
			case 36:
                // Type 36 moves toward the escort NPC and closes GoodTip.
                EscortInterface.GoToNpc();
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				break;
			case 37:
			{
				ExcellentExchangeAddVO exchangeAddVO = ConfigVO<ExcellentExchangeAddVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				// The level check applies only when an ExcellentExchangeAddVO row exists. Without
				// a row, the exchange window opens directly.
				if (exchangeAddVO != null && exchangeAddVO.MinLv > Global.Data.roleData.Level)
				{
					Super.HintMainText(string.Format(Global.GetLang("ExcellentExchangeText1"), Global.GetShowLevel(exchangeAddVO.MinLv, false, false)), false, false);
				}
				else
				{
					UIViewManager.Instance.OpenWindow(UIViewID.EquipAdvanceChange, true, new object[]
					{
						this.m_GoodsData
					});
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				}
				break;
			}
			case 39:
			{
				FashionSellVO fashionSellVO = ConfigVO<FashionSellVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				// With no FashionSellVO row, nothing happens. Confirming sends the sell request by
				// the goods' instance Id, not its GoodsID.
				if (fashionSellVO != null)
				{
					GoodVO itemGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
					string moneyName = CoinVO.GetMoneyName((MoneyTypes)fashionSellVO.CoinType);
					MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("Fashion_126"), itemGoodVO.Title_Language, moneyName, fashionSellVO.CoinNum), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
					{
						messageBoxView.CloseWindow();
					}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
					{
						messageBoxView.CloseWindow();
						FashionHotfixGameInterface.RequestFashionSell(this.m_GoodsData.Id);
						UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
					}, true, -1, null, MessageBoxType.None);
				}
				break;
			}
			case 42:
			{
				GoodVO itemGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				// The level check comes first, then the row must carry at least two ViewParam
				// values. The first is used as the map code and the second as the target NPC id
				// for path finding, after GoodTip, GoodFunctionTip and Bag close.
				if (Global.Data.roleData.Level < itemGoodVO.ToLevel)
				{
					Super.HintMainText(string.Format(Global.GetLang("OccTrans_Text11"), Global.GetShowLevel(itemGoodVO.ToLevel, false, false)), false, false);
				}
				else if (this.m_goodsTipsButtonVO.ViewParam.Count < 2)
				{
					Debug.LogError("按钮配置参数不足 | ID | " + this.m_goodsTipsButtonVO.ID, false, false);
				}
				else
				{
					int mapCode = this.m_goodsTipsButtonVO.ViewParam[0];
					int targetNPCID = this.m_goodsTipsButtonVO.ViewParam[1];
					UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
					UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
					UIViewManager.Instance.CloseWindow(UIViewID.Bag);
					Super.AutoFindRoad(mapCode, 3, targetNPCID, 1);
				}
				break;
			}
			default:
				// Function types with no case above, such as 12, 18, 32, 40, 41 or anything above
				// 42, are passed to the hotfix ClickEvent with the type and the goods data.
				HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.HotfixGoodTipButton", "ClickEvent", new object[]
				{
					this.m_emGoodsTipFunctionType,
					this.m_GoodsData
				});
				break;
			}
		}

		/// <summary>
		/// Splits off one piece. Categories 340 to 369 inclusive use ChaiFenBackpack after a space
		/// check with 4000; other categories use SpriteSplitGoods with the goods' site. A full bag
		/// shows a hint. The tip windows close in every case, even when no goods are held.
		/// </summary>
		private void ChaiFenOne()
		{
			if (this.m_GoodsData != null)
			{
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				if (data.Categoriy >= 340 && data.Categoriy <= 369)
				{
					if (BagCangKuManager.CanAddGoods(this.m_GoodsData, 4000))
					{
						GameInstance.Game.ChaiFenBackpack(this.m_GoodsData.Id, 1);
					}
					else
					{
						Super.HintMainText(Global.GetLang("STR_101844"), false, false);
					}
				}
				else if (BagCangKuManager.CanAddGoods(this.m_GoodsData, 0))
				{
					GameInstance.Game.SpriteSplitGoods(this.m_GoodsData.Id, this.m_GoodsData.Site, this.m_GoodsData.GoodsID, 1);
				}
				else
				{
					Super.HintMainText(Global.GetLang("STR_101844"), false, false);
				}
			}
			UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
			UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
		}

		/// <summary>
		/// Sends a quick sale of one piece by instance id. Categories 9 and 10 pass 3 as the first
		/// argument, and all others pass 1. Both tip windows then close.
		/// </summary>
		public void ChuShouOne()
		{
			string idText = this.m_GoodsData.Id.ToString();
			Debug.LogError("_____" + idText, false, false);
			if ("" != idText)
			{
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(this.m_GoodsData.GoodsID);
				if (10 == data.Categoriy || 9 == data.Categoriy)
				{
					GameInstance.Game.SpriteOneKeyQuickSaleOut(3, idText, this.m_GoodsData.Site, 1);
				}
				else
				{
					GameInstance.Game.SpriteOneKeyQuickSaleOut(1, idText, this.m_GoodsData.Site, 1);
				}
			}
			UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
			UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
		}

		/// <summary>
		/// Uses one piece of the given goods, or of the held goods when none is given. If both are
		/// null, the tip windows close. A using mode of 0 or less does nothing and leaves the
		/// windows open.
		/// </summary>
		public void ShiYongOne(GoodsData ShiYongGoods = null)
		{
			if (ShiYongGoods == null)
			{
				ShiYongGoods = this.m_GoodsData;
			}
			if (ShiYongGoods == null)
			{
				UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
				UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
			}
			else
			{
				int goodsUsingModeByGoodsID = GoodsManager.GetGoodsUsingModeByGoodsID(ShiYongGoods.GoodsID);
				if (goodsUsingModeByGoodsID > 0)
				{
					if (ShiYongGoods.GoodsID == UnifiedConfig.SpecialPara.GetIntData("TrackItem"))
					{
						UIViewManager.Instance.OpenWindow(UIViewID.FriendEnemyUI, true, new object[0]);
					}
					else
					{
						// An item still cooling down shows a hint with its name and is not used.
						if (GoodsManager.GoodsCoolDown(ShiYongGoods.GoodsID))
						{
							string goodsNameByID = GoodVOLogic.GetGoodsNameByID(ShiYongGoods.GoodsID, false);
							string langString = Global.GetLang("Medicine_CoolDown");
							Super.HintMainText(string.Format(langString, goodsNameByID), false, false);
							return;
						}
						GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(ShiYongGoods.GoodsID);
						// For drugs, each check below stops before the use when it matches: no
						// life left; full life with type bits 1 or 4; or full magic with type bits
						// 2 or 8.
						if (data.Categoriy == (int)ItemCategories.ItemDrug)
						{
							MedicineVO medicineVO = ConfigVO<MedicineVO>.Instance.GetData(ShiYongGoods.GoodsID);
							if (Global.Data.roleData.LifeV <= 0L)
							{
								Super.HintMainText("UseDrugTips", false, false);
								return;
							}
							if (Global.Data.roleData.MaxLifeV == Global.Data.roleData.LifeV && ((medicineVO.type & 1) > 0 || (medicineVO.type & 4) > 0))
							{
								Super.HintMainText("Medicine_HpMax", false, false);
								return;
							}
							if (Global.Data.roleData.MagicV == Global.Data.roleData.MaxMagicV && ((medicineVO.type & 2) > 0 || (medicineVO.type & 8) > 0))
							{
								Super.HintMainText("Medicine_MagicMax", false, false);
								return;
							}
							if (medicineVO != null)
							{
								List<BuffData> buffDataList = Global.Data.roleData.BuffDataList;
								if (buffDataList != null)
								{
									for (int i = 0; i < buffDataList.Count; i++)
									{
										MedicineVO medicineVOByBuffId = MedicineVO.GetMedicineVOByBuffId(buffDataList[i].BuffID);
										if (medicineVOByBuffId != null)
										{
											// A current buff whose medicine type shares any bit
											// with this drug asks before replacing it. For
											// example, type 5 against a buff of type 1 gives 5 & 1
											// = 1, so the prompt is shown. The use then happens
											// only in the confirm handler.
											if ((medicineVO.type & medicineVOByBuffId.type) > 0)
											{
												string replaceFormat = Global.GetLang("Medicine_Replace");
												int nCurBuyNum = 1;
												MessageBoxView.ShowMessageBox(string.Format(replaceFormat, data.Title_Language), Global.GetLang("STR_101243"), delegate(MessageBoxView messageBoxView)
												{
													messageBoxView.CloseWindow();
												}, Global.GetLang("STR_101244"), delegate(MessageBoxView messageBoxView)
												{
													GameInstance.Game.SpriteUseGoods(ShiYongGoods.Id, ShiYongGoods.GoodsID, nCurBuyNum);
													messageBoxView.CloseWindow();
												}, true, -1, null, MessageBoxType.None);
												return;
											}
										}
									}
								}
							}
						}
						else
						{
							// Each special category below has its own handler and returns, so the
							// generic use at the end is never reached for it.
							if (data.Categoriy == (int)ItemCategories.OptionalPackage)
							{
								UIViewManager.Instance.OpenWindow(UIViewID.OptionalPackage, false, new object[]
								{
									ShiYongGoods
								});
								return;
							}
							if (data.Categoriy == (int)ItemCategories.ItemCangBaoTu)
							{
								TreasureMapHotfixGameInterface.UseTreasureMap_UpMsg(ShiYongGoods.Id, ShiYongGoods.GoodsID);
								return;
							}
							if (GoldCastleModule.GoldCastleCostGoodsId == data.ID)
							{
								GoldCastleModule.NavigateGoldCastleNpc();
								return;
							}
							if (data.Categoriy == (int)ItemCategories.AllianceBell)
							{
								AllianceBellModule.UseGoodsOfAllianceBell(ShiYongGoods.Id, ShiYongGoods.GoodsID);
								return;
							}
							if (data.Categoriy == (int)ItemCategories.Constellation)
							{
								ConstellationHotfixGameInterface.UseGoodsOfConstellation(ShiYongGoods.Id, ShiYongGoods.GoodsID);
								return;
							}
							if (data.Categoriy == (int)ItemCategories.GoldenArmyCS)
							{
								ConstellationHotfixGameInterface.UseGoodsOfGoldenArmy(ShiYongGoods.Id, ShiYongGoods.GoodsID);
								return;
							}
							if (data.Categoriy == (int)ItemCategories.BigAngelProof)
							{
								return;
							}
							if (data.Categoriy == (int)ItemCategories.ZMFire)
							{
								ZMKaoHuoInterface.UseZMFire(ShiYongGoods.Id, ShiYongGoods.GoodsID);
								return;
							}
							if (data.Categoriy == (int)ItemCategories.FireShow)
							{
								DecorationModuleHotfixInterface.UseFireShowGood(ShiYongGoods.Id, ShiYongGoods.GoodsID);
								return;
							}
							if (UnifiedConfig.SpecialPara.GetIntData("GaiMingKa") == data.ID)
							{
								UIViewManager.Instance.OpenWindow(UIViewID.NameChange, true, new object[0]);
								return;
							}
							if (data.ID == UnifiedConfig.SpecialPara.GetIntData("ZhengRongQuan"))
							{
								OccupationVO occupationVO = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.Occupation);
								int sex = Global.Data.roleData.RoleSex;
								HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.LoginProcessModule", "OpenSuXing", Global.CreateParams(new object[]
								{
									sex,
									occupationVO,
									Global.Data.roleData.PinchValue
								}));
								return;
							}
							// A summon boss item stops here only when the BossModule handler
							// returns true. When it returns false, the item falls through to the
							// generic use.
							if (ZoneDevilVO.CheckIsSummonBossGood(data.ID))
							{
								if ((bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.BossModule", "HandleUseSummonBossGood", new object[]
								{
									data.ID
								}))
                                {
                                    return;
                                }
							}
							else if (data.Categoriy == (int)ItemCategories.TransBranch)
							{
								if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.KFNormal)
								{
									Super.HintMainText("FZZZK1", false, false);
								}
								if (MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.Normal)
								{
									Super.HintMainText("FZZZK3", false, false);
								}
								else
								{
									if (Global.Data.roleData.Level < UnifiedConfig.SpecialPara.GetIntData("TransBranch_Level") || Global.Data.roleData.Zhuan < 4)
									{
										string transBranchLevelFormat = Global.GetLang("FZZZK2");
										Super.HintMainText(string.Format(transBranchLevelFormat, UnifiedConfig.SpecialPara.GetIntData("TransBranch_Level")), false, false);
									}
									else
									{
                                       UIViewManager.Instance.OpenWindow(UIViewID.TransferCareerSelectBranch, true, new object[]
										{
											ShiYongGoods.Id,
											ShiYongGoods.GoodsID
										});
									}
								}
								return;
							}
						}
						// The generic use request, for one piece, reached by drugs that pass every
						// check and by items with no special handler.
						GameInstance.Game.SpriteUseGoods(ShiYongGoods.Id, ShiYongGoods.GoodsID, 1);
					}
				}
			}
		}

		/// <summary>
		/// Hands the button id and goods data to the hotfix OpenFunctionTips. It then hides this
		/// button's main variants, its name text and its whole widget, so the button disappears
		/// from the tip.
		/// </summary>
		public void OpenFunctionTips()
		{
			HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.HotfixGoodTipButton", "OpenFunctionTips", new object[]
			{
				this.m_nButtonID,
				this.m_GoodsData
			});
			this.ButtonMain0.SetVisibility(false, false, true);
			this.ButtonMain1.SetVisibility(false, false, true);
			this.ButtonMain2.SetVisibility(false, false, true);
			this.MainWidget.SetVisibility(false, false, false);
			this.TextBlock_Name.SetVisibility(false, false, false);
		}

		/// <summary>
		/// Closes GoodFunctionTip and GoodTip, then the parent view passed at construction, unless
		/// that view is None.
		/// </summary>
		public void CloseLastView()
		{
			this.CloseGoodsUI();
            if (this.mUIViewID != UIViewID.None)
            {
                UIViewManager.Instance.CloseWindow(this.mUIViewID);
            }
		}

		/// <summary>
		/// Closes only the two tip windows and leaves any parent view open.
		/// </summary>
		private void CloseGoodsUI()
		{
			UIViewManager.Instance.CloseWindow(UIViewID.GoodFunctionTip);
			UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
		}

		/// <summary>
		/// The count includes the warehouse. Exactly one piece sends a decomposition request for 1
		/// and closes the tips. Any other count, 0 included, opens the function tips.
		/// </summary>
		private void ExecuteDecomposition()
		{
			int totalGoodsCountByIDIncludeWarehouse = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(this.m_GoodsData.GoodsID, false);
			if (totalGoodsCountByIDIncludeWarehouse == 1)
			{
                ModuleManager.Instance.OpenUILogic<YueLiHandBookModule>(new object[0]).RequestDecomposition_UpMsg(this.m_GoodsData.GoodsID, 1);
				this.CloseGoodsUI();
			}
			else
			{
				this.OpenFunctionTips();
			}
		}

		/// <summary>
		/// The tip and parent views close first, even when nothing opens afterwards. A gem window
		/// opens only when vViewId is 2603 and a BaoShiVO row exists for the goods.
		/// </summary>
		private void ExecuteXiangQian(int vViewId, GoodVO vGoodsVo)
		{
			this.CloseLastView();
			if (vViewId == 2603)
			{
				BaoShiVO data = ConfigVO<BaoShiVO>.Instance.GetData(vGoodsVo.ID);
				if (data != null)
				{
					// Place values below 6 go to XiangQian, which shows a hint when that feature
					// is closed. Higher values open ElementGem only when its feature is open, and
					// otherwise do nothing.
					if (data.Place < 6)
					{
						if (SystemOpen.IsGongNengOpend(SystemOpenID.EquipXiangQian, false, false, false))
						{
							UIViewManager.Instance.OpenWindow(UIViewID.XiangQian, true, new object[0]);
						}
						else
						{
							Super.HintMainText(Global.GetLang("GoodsTips_GemLv"), false, false);
						}
					}
					else if (SystemOpen.IsGongNengOpend(SystemOpenID.EquipElementGem, false, false, false))
					{
						UIViewManager.Instance.OpenWindow(UIViewID.ElementGem, true, new object[0]);
					}
				}
			}
		}

		/// <summary>
		/// The root widget shared with the MainWidget property.
		/// </summary>
		public PrefabWidget mMainWidget;

		private int m_nButtonID;

		private GoodsData m_GoodsData;

		/// <summary>
		/// The config row found by the button id. Its FunctionID, ViewID, ViewParam and ButtonName
		/// drive the look and the click actions.
		/// </summary>
		private GoodsTipsButtonVO m_goodsTipsButtonVO = null;

		/// <summary>
		/// Copied from the row's FunctionID in the constructor, and the value ClickEvent switches
		/// on.
		/// </summary>
		private int m_emGoodsTipFunctionType = 0;

		private TextBlock TextBlock_Name;

		private TMButton ButtonMain0;

		private TMButton ButtonMain1;

		private TMButton ButtonMain2;

		private TMButton ButtonBlue;

        /// <summary>
        /// The parent view that CloseLastView also closes. None means there is no parent view to
        /// close.
        /// </summary>
        public UIViewID mUIViewID = UIViewID.None;

		/// <summary>
		/// These four cost display widgets are filled only for function type 31.
		/// </summary>
		public CanvasPanel mCanvasCast;

		public TMImage mTMImage_Money;

		public TMTextBlock mTMTextNum;

		public TMTextBlock mTMTextName;
	}
}
