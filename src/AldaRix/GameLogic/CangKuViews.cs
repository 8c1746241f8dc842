/*
 * Provides two warehouse screens: a quantity popup that moves part of a goods stack between bag
 * and warehouse, and a tabbed warehouse panel. In single mode, clicking an item in the panel opens
 * the popup through OperateNumLogic. In batch mode the click moves the whole stack to the bag. The
 * popup gets its item only from the Operate_Function_Set event, which InitShow handles, so mData
 * stays null until then and the count buttons and slider depend on it. Closing the panel closes
 * the popup too, and the panel's mode is read from and sent back as the role's access setting.
 */
using System;
using System.Linq;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using Server.Data;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Quantity popup; the buttons and slider keep mCurNum between 1 and mData.GCount, and the
	/// slider position maps that range onto 0 to 1.
	/// </summary>
	public class OperateNumUIView : UIView
	{
		public int mOperateWay = 0; //0 存入 1 取出
		public GoodsData mData = null; //当前道具
		public int mCurNum = 1; //当前数值
		/// <summary>
		/// OnOKBtnClick compares this against BagName.BAG and CangKuName.PAGE1 to PAGE4 to choose
		/// where the goods go.
		/// </summary>
		public int mTargetType = 0; //目标类型

		public TextBlock mTitle;
		public TextBlock mNumText; 	
		public TMButton  mMinusBtn;
		public TMButton  mPlusBtn;	
		public TMSlider mNumSlider;
		public TMButton mOKBtn;
		public TextBlock mOKText;
		public CanvasPanel mCanvasPanelMoney;
		public PrefabWidget mGoodIcon;
		public TextBlock TextNum_1;
		private TMButton m_Close_Btn;

		/// <summary>
		/// Loads the window one layer above mZOrder, binds widgets and handlers, then waits for the
		/// event that supplies the item.
		/// </summary>
		protected internal override void OnOpen(params object[] parameters)
		{
		 	Debug.Log ("OperateNumUIView OnOpen");
			
			mMainWindow = LoadUI(GetUIPath(), true);
			mMainWindow.AddToViewport(mZOrder + 1);

			mTitle = mMainWindow.GetWidgetByName("TextTitle") as TextBlock;
			// mNumText shows the chosen amount and TextNum_1 the stack total; the widget names
			// here differ from the field names, so keep these pairs as written.
			mNumText = mMainWindow.GetWidgetByName("TextNum_1") as TextBlock;
            TextNum_1 = mMainWindow.GetWidgetByName("TextNum") as TextBlock;
			mMinusBtn = mMainWindow.GetWidgetByName("TMButtonMinus") as TMButton;
			mPlusBtn = mMainWindow.GetWidgetByName("TMButtonPlus") as TMButton;		
			mNumSlider = mMainWindow.GetWidgetByName("TMSliderNum") as TMSlider;
			mOKBtn = mMainWindow.GetWidgetByName("TMButtonOK") as TMButton;
			mOKText = mMainWindow.GetWidgetByName("TextButtonTitle") as TextBlock;
			mGoodIcon = mMainWindow.GetWidgetByName("GoodIconWidget") as PrefabWidget;		
			mCanvasPanelMoney = mMainWindow.GetWidgetByName("CanvasPanelMoney") as CanvasPanel;

			mPlusBtn.OnClick = OnPlusBtnClick;
			mMinusBtn.OnClick = OnMinusBtnClick;
			mNumSlider.OnValue = OnSliderValueChange;
			mOKBtn.OnClick = OnOKBtnClick;


            // The close handler is wired but the button is then hidden, so the popup normally
            // closes through OnOKBtnClick or the owning panel.
            m_Close_Btn = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            m_Close_Btn.OnClick = () => {
                Close();
                UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
            };
            m_Close_Btn.SetVisibility(false, false, true);
			
			// The item, operation and target arrive through this event; InitShow reads them in
			// that order.
			RegisterUIEvent (EventType.Operate_Function_Set, InitShow);
		}			

		public override string GetUIPath()
		{
			return("/Game/UI/BagUI/GoodFunctionTips");
		}
		
		public void OnOKBtnClick()
		{
            ZalbeRia.Debug.LogError("OnOKBtnClick | " + mTargetType);
			// Sends mCurNum of mData to the bag or a warehouse page; any other target moves
			// nothing, but the popup still closes below.
			switch (mTargetType)
			{
			case BagName.BAG:
				BagCangKuManager.MoveGoodsToBag(mData, mCurNum, mTargetType);
				break;
			case CangKuName.PAGE1:
			case CangKuName.PAGE2:
			case CangKuName.PAGE3:
			case CangKuName.PAGE4:
				BagCangKuManager.MoveGoodsToCangKu(mData, mCurNum, mTargetType);
				break;		
			default:
				break;
			}
			Close();
            // Only the first open tip of the three is closed, checked in this order.
            if(UIViewManager.Instance.IsWindowOpen(UIViewID.GoodTip))
                UIViewManager.Instance.CloseWindow(UIViewID.GoodTip);
            else if (UIViewManager.Instance.IsWindowOpen(UIViewID.EquipTip))
                UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
            else if(UIViewManager.Instance.IsWindowOpen(UIViewID.WingSkillTip))
                UIViewManager.Instance.CloseWindow(UIViewID.WingSkillTip);
		}

		public void OnMinusBtnClick()
		{
			// With a single item the amount stays fixed at 1 and the slider is pinned at its end;
			// otherwise the amount drops by one but not below 1.
			if (mData.GCount != 1)
			{
				mCurNum = mCurNum - 1 <= 1 ? 1 : mCurNum - 1;
				mNumText.text = Global.ToString_Region(mCurNum);
				TextNum_1.text = Global.ToString_Region(mData.GCount);
				// Slider position is (amount - 1) / (total - 1); for a total of 5 and an amount of
				// 3 this gives 0.5.
				mNumSlider.SetValue((mCurNum - 1.0f) / (mData.GCount - 1.0f));
			}
			else
			{
				mNumText.text = "1";
                TextNum_1.text = Global.ToString_Region(mData.GCount);
                mNumSlider.SetValue(1);
			}
		}

		public void OnPlusBtnClick()
		{
			if (mData.GCount != 1)
			{
				// Raises the amount by one, capped at GCount; at 10 of 10 it stays 10 and the
				// slider is set to 1.
				mCurNum = mCurNum + 1 >= mData.GCount ? mData.GCount : mCurNum + 1;
				mNumText.text = Global.ToString_Region(mCurNum);
				TextNum_1.text = Global.ToString_Region(mData.GCount);
				mNumSlider.SetValue((mCurNum - 1.0f)/(mData.GCount - 1.0f));
			}
			else
			{
				mNumText.text = "1";
                TextNum_1.text = Global.ToString_Region(mData.GCount);
                mNumSlider.SetValue(1);
			}
		}
		
		public void OnSliderValueChange(float value)
		{
			// Maps slider 0..1 back to 1..GCount with truncation; for GCount 10 and value 0.5, 9 *
			// 0.5 = 4.5 becomes 4, plus 1 gives 5.
			mCurNum = (int)((mData.GCount - 1) * value) + 1;

			mNumText.text = Global.ToString_Region(mCurNum);
            TextNum_1.text = Global.ToString_Region(mData.GCount);
		}

		/// <summary>
		/// Expects Param[0] as GoodsData, Param[1] as the operate way and Param[2] as the target
		/// type; a slot of another type makes its cast throw.
		/// </summary>
		public void InitShow(EventObject obj)
		{
			Debug.LogError("OperateNumUIView InitShow");

		 	DefaultEventObject e = obj as DefaultEventObject;
            mData = (GoodsData)e.Param[0];
			mOperateWay = (int)e.Param[1];
			mTargetType = (int)e.Param[2];

			// Title and button share one localized label chosen by the way; an unknown way leaves
			// the previous text in place.
			switch (mOperateWay)
			{
			case OperateWay.SAVE:
				mTitle.text = Global.GetLang("STR_101849");
				mOKText.text = Global.GetLang("STR_101849");
				break;
			case OperateWay.GET:
				mTitle.text = Global.GetLang("STR_101850");
				mOKText.text = Global.GetLang("STR_101850");
				break;
			default:
				break;
			}

			QuadGoodsIcon goodIcon = new QuadGoodsIcon(mGoodIcon, mData);
            goodIcon.SetJianDingVisibility(GoodsManager.IsNeedJianDing(mData));

			mCanvasPanelMoney.Visibility = UIVisibility.Collapsed;

			// Starts at the full stack with the slider at its maximum, which matches the (amount -
			// 1) / (total - 1) mapping.
			mCurNum = mData.GCount;
			mNumText.text = mCurNum.ToString();
			TextNum_1.text = mData.GCount.ToString ();
			mNumSlider.value = 1.0f;

		}

		/// <summary>
		/// Closes through the view manager by id rather than hiding the widgets directly.
		/// </summary>
		public void Close()
		{
			UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);
		}
	}



	/// <summary>
	/// Warehouse panel with paged tabs; mCurTabIndex holds the tab value from PAGE1 on, while
	/// mPageIndex and mLastPageIndex hold 1-based positions used to build widget names.
	/// </summary>
	public class NormalCangKuView : CangKuPanel
	{
		public CangKuUILogic mLogic = null;
		public TMButton mGainAllBtn = null;
		public TMButton mSingleBtn = null;
		public TMButton mBatchBtn = null;
		public TMImage mKuang = null;
		/// <summary>
		/// Single opens the quantity popup on click and Batch moves whole stacks; InitPanel
		/// replaces this default with the role's stored setting.
		/// </summary>
		public CKOperateType mCurOpType = CKOperateType.Single;

		protected internal override void OnOpen(params object[] parameters)
		{
			Debug.Log("OnOpen CangkuUIView...........", true);
			mLogic = ModuleManager.Instance.GetUILogic<CangKuUILogic>();
			mMainWindow = LoadUI(GetUIPath(), true);

			AddToViewport();

			mListView = mMainWindow.GetWidgetByName("ListView") as ListView;

			mKuang = mMainWindow.GetWidgetByName("SingleBack") as TMImage;
			mBatchBtn = mMainWindow.GetWidgetByName("BatchBtn") as TMButton;
			mSingleBtn = mMainWindow.GetWidgetByName("SingleBtn") as TMButton;
			mGainAllBtn = mMainWindow.GetWidgetByName("GainAllBtn") as TMButton;

			mGainAllBtn.OnClick = OnGainAllBtnClick;
			mSingleBtn.OnClick = OnOperateTypeChangeBtnClick;
			mBatchBtn.OnClick = OnOperateTypeChangeBtnClick;

			InitPanel();
			InitData(CangKuName.PAGE1);

			IconClick = AddIconClick;

			UIEventCenter.Instance.Execute(EventType.RefreshCangKuBtn, new object[]{});
			RegisterUIEvent(EventType.Refresh_BagCangKuByOtherGoods, Refresh);  //转移了其他道具而触发的刷新
			RegisterUIEvent(EventType.ChangeCangKuTab, ChangeCangKuTab);  
			RegisterUIEvent(EventType.Bag_Model_Load_Completed, BagModelLoadCompleted);  
		}

		public override string GetUIPath()
		{
			return "/Game/UI/BagUI/CangKu";
		}

		/// <summary>
		/// Resets the shared open flag and tab index so the next opening starts at PAGE1, and
		/// closes any quantity popup left open over the panel.
		/// </summary>
		protected override void OnClose()
		{
			BagCangKuManager.IsOpenCangKu = false;
			CangKuUILogic.CurTabIndex = CangKuName.PAGE1;
			
			UIEventCenter.Instance.Execute(EventType.RefreshCangKuBtn, new object[]{});

			UIViewManager.Instance.CloseWindow(UIViewID.OperateNum);
			mLogic.Close();
		}

		/// <summary>
		/// Tab buttons are named TabBtn1 onward and tagged PAGE1 + i, so a tag and its 1-based
		/// position differ by PAGE1 - 1.
		/// </summary>
		public void InitPanel()
		{
			for (int i = 0; i < CangKuName.PAGE_COUNT; i++)
			{
				TMButton tabBtn = mMainWindow.GetWidgetByName("TabBtn" + ((i + 1).ToString())) as TMButton;
				tabBtn.tag = CangKuName.PAGE1 + i;

				BagSystemVO detail = BagCangKuManager.GetBagSystemVoByType(tabBtn.tag);
				// Pages whose config is not open have their whole tab panel hidden and get no
				// click handler.
				if (!detail.IsOpen)
				{
					CanvasPanel tabPanel = mMainWindow.GetWidgetByName("Tab" + ((i + 1).ToString())) as CanvasPanel;
					tabPanel.Visibility = UIVisibility.Hidden;
				}
				else
				{
					AddChangeTabClick(tabBtn);
					bool isOpenTab = IsOpenTab(tabBtn.tag);
					SetUnlockImageVislibity(tabBtn.tag - CangKuName.PAGE1 + 1, isOpenTab);
					
					//根据开通状态修改仓库颜色
					SetSelectBtnStyle(i + 1, false);
				}
			}
			
			// After all open tabs are reset to unselected, only the inherited mPageIndex is styled
			// as selected.
			SetSelectBtnStyle(mPageIndex, true);
			
			mCurTabIndex = CangKuName.PAGE1;
			// The mode comes from the role's stored setting, cast straight to CKOperateType.
			mCurOpType = (CKOperateType)Global.Data.roleData.BagAccessSetting;

			Debug.LogWarning("InitPanel : " + mCurOpType);

			SetOperateType();
		}

		/// <summary>
		/// The handler reads tabBtn.tag at click time and has three outcomes: a config-closed page
		/// shows a tip, an unpurchased page offers an unlock, and an opened page switches.
		/// </summary>
		public void AddChangeTabClick(TMButton tabBtn)
		{
			tabBtn.OnClick = () => 
			{
				int selectIndex = tabBtn.tag;
				int pageIndexTipNum = tabBtn.tag - CangKuName.PAGE1 + 1;
				
				bool isOpenTab = IsOpenTab(selectIndex);
				
				BagSystemVO detail = BagCangKuManager.GetBagSystemVoByType(selectIndex);
				if (!detail.IsOpen)
				{
					Super.ShowTextTipMessage(Global.GetLang("CangKuPageUnlock"));
				}
				else if (!isOpenTab)
				{
					// The unlock prompt targets the lowest page from PAGE2 to PAGE4 that is not
					// yet opened, not necessarily the clicked one. For example, clicking PAGE4
					// while PAGE3 is unopened offers PAGE3. If none is found, the clicked page
					// stays selected.
					for (int i = CangKuName.PAGE2; i <= CangKuName.PAGE4; i++)
					{
						if (!IsOpenTab(i))
						{
							selectIndex = i;
							pageIndexTipNum = i - CangKuName.PAGE1 + 1;
							break;
						}
					}
					
					detail = BagCangKuManager.GetBagSystemVoByType(selectIndex);
					
					// No prompt appears when the unlock money type is 0 or less.
					if (detail.UnlockBagMoneyType > 0)
					{
						int price = detail.UnlockBagMoney;
						
						// The balance is read once, when the prompt is built, and the agree
						// handler compares against that value without refreshing it.
						long ownMoney = Global.GetMoneyByType((MoneyTypes)detail.UnlockBagMoneyType);
						
						Action<MessageBoxView> cancel = (MessageBoxView messageBoxView) =>
						{
							messageBoxView.CloseWindow();
						};
						
						Action<MessageBoxView> agree = (MessageBoxView messageBoxView) =>
						{
							if (ownMoney >= price)
							{
								BagCangKuManager.SendUnLockCangKu(selectIndex);
								messageBoxView.CloseWindow();
							}
							else
							{
								Super.ShowTextTipMessage(Global.GetLang("DiamondNotEnough"));
								
								messageBoxView.CloseWindow();
							}
						};

						Debug.LogWarning("AddChangeTabClick : " + pageIndexTipNum + " : " + selectIndex + " : " + tabBtn.tag);
						
						MessageBoxView.ShowCostMessageBox(string.Format(Global.GetLang("OpenCangKuPageTip"), pageIndexTipNum),
							Global.GetMoneyIconPathByType((MoneyTypes)detail.UnlockBagMoneyType), price,
							Global.GetLang("STR_101243"), cancel, Global.GetLang("STR_101244"), agree);
					}
				}
				else
				{
					// Switching is handed to CangKuUILogic rather than calling ChangeCangKuTab
					// directly.
					mCurTabIndex = selectIndex;
					
					ModuleManager.Instance.GetUILogic<CangKuUILogic>().ChangeCangKuTab(mCurTabIndex);
				}
			};
		}

        /// <summary>
        /// Toggles between Single and Batch and updates the frame and buttons. It then sends the
        /// new mode as a byte through SendSetAccessSetting and raises CangKuChangeOperateWay so
        /// other listeners can follow.
        /// </summary>
        public void OnOperateTypeChangeBtnClick()
        {
            ZalbeRia.Debug.LogError("切换存取状态 | " + mCurOpType);
            switch (mCurOpType)
            {
                case CKOperateType.Single:
                    mCurOpType = CKOperateType.Batch;
                    ZalbeRia.Debug.LogError("切换存取状态1 | " + mCurOpType);
                    mKuang.Visibility = UIVisibility.Visible;
                    mSingleBtn.Visibility = UIVisibility.Collapsed;
                    mBatchBtn.Visibility = UIVisibility.Visible;
                    break;
                case CKOperateType.Batch:
                    mCurOpType = CKOperateType.Single;
                    mKuang.Visibility = UIVisibility.Hidden;
                    ZalbeRia.Debug.LogError("切换存取状态2 | " + mCurOpType);
                    mSingleBtn.Visibility = UIVisibility.Visible;
                    mBatchBtn.Visibility = UIVisibility.Collapsed;
                    break;
            }
            BagCangKuManager.SendSetAccessSetting((byte)mCurOpType);

            //发送修改消息
            UIEventCenter.Instance.Execute(EventType.CangKuChangeOperateWay, new object[] { mCurOpType });
        }

		/// <summary>
		/// Applies mCurOpType to the widgets without changing or sending it; InitPanel uses it,
		/// while the toggle sets visibility itself.
		/// </summary>
		public void SetOperateType()
		{
			switch (mCurOpType)
			{
				case CKOperateType.Single:
					mKuang.Visibility = UIVisibility.Hidden;
					mSingleBtn.Visibility = UIVisibility.Visible;

                    mBatchBtn.Visibility = UIVisibility.Hidden;
					break;
				case CKOperateType.Batch:
					mKuang.Visibility = UIVisibility.SelfHitTestInvisible;
					mSingleBtn.Visibility = UIVisibility.Hidden;
					
					mBatchBtn.Visibility = UIVisibility.Visible;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Icons without GoodsData get no click handler.
		/// </summary>
		private void AddIconClick(QuadGoodsIcon icon)
		{
			GoodsData data = icon.GoodsDataObject;
			if (data == null)
				return ;

			icon.OnClick = () =>
			{
				// Single mode asks OperateNumLogic for the popup with the GET way; it reads
				// icon.GoodsDataObject at click time.
				if (mCurOpType == CKOperateType.Single)
				{
                    ZalbeRia.Debug.LogError("仓库物品点击 1");
					if (data.GCount >= 1)
					{
                        ZalbeRia.Debug.LogError("仓库物品点击 2");
						OperateNumLogic logic = ModuleManager.Instance.GetUILogic<OperateNumLogic>();
						logic.OpenView(icon.GoodsDataObject, OperateWay.GET);
					}
				}
				else
				{
                    ZalbeRia.Debug.LogError("仓库物品点击 4 | " + data.GoodsID + " | " + data.GCount);
					// Batch mode moves the whole stack without asking for a quantity.
					BagCangKuManager.MoveGoodsToBag(data,  data.GCount);					
				}
			};
		}

		/// <summary>
		/// Param[0] is the tab value; PAGE1 maps to page index 1.
		/// </summary>
		public void ChangeCangKuTab(EventObject obj)
		{
			DefaultEventObject e = obj as DefaultEventObject;
			
			mCurTabIndex = (int)e.Param[0];
			mPageIndex = mCurTabIndex - CangKuName.PAGE1 + 1;
			
			SetUnlockImageVislibity(mPageIndex, true);
			
			// mLastPageIndex is only updated after restyling, so here it still names the previous
			// page.
			SetSelectBtnStyle(mLastPageIndex, false);
			SetSelectBtnStyle(mPageIndex, true);
			
			InitData(mCurTabIndex);
			
			mListView.ScrollIndexIntoView(1);
			
			mLastPageIndex = mPageIndex;
			
			UIEventCenter.Instance.Execute(EventType.RefreshCangKuBtn, new object[]{});
		}

		public void BagModelLoadCompleted(EventObject obj)
		{
			if (BagLogic.Instance.IsShowModel)
			{
				BagLogic.Instance.ShowModel(false);
			}
		}

		/// <summary>
		/// A page counts as opened only when its detail data exists and OpenNum is above 0.
		/// </summary>
		public bool IsOpenTab(int tabIndex)
		{
			BagDetailData detail = BagCangKuManager.GetBagDetail(tabIndex);
			if (detail == null || detail.BagInfoData == null || detail.BagInfoData.OpenNum <= 0)
				return false;
			return true;
		}

		/// <summary>
		/// Widget names append the page index once or twice; for page 2 these are Text_StoneTab_2
		/// and Text_StoneTab_22. The two texts share one visibility value and the lock image gets
		/// the other.
		/// </summary>
		public void SetUnlockImageVislibity(int pageIndex, bool isUnlock)
		{
			TextBlock openText = mMainWindow.GetWidgetByName("Text_StoneTab_" + pageIndex) as TextBlock;
			TextBlock tabText = mMainWindow.GetWidgetByName("Text_StoneTab_" + pageIndex + pageIndex) as TextBlock;
            TMImage unLockImage = mMainWindow.GetWidgetByName("UnlockImage" + pageIndex) as TMImage;
            openText.Visibility = (UIVisibility)(isUnlock ? 3 : 1);
            tabText.Visibility = (UIVisibility)(isUnlock ? 3 : 1);
            unLockImage.Visibility = (UIVisibility)(isUnlock ? 1 : 3);
		}

		/// <summary>
		/// Uses the same naming pattern, e.g. SelectImage2 and SelectImage22, Liang2 and An2 for
		/// page 2; Liang and An always get opposite visibility values.
		/// </summary>
		public void SetSelectBtnStyle(int pageIndex, bool isSelected)
		{
			Debug.LogError("SetSelectBtnStyle  TabBtn" + pageIndex);
            PELLAREX.TMImage unselect = mMainWindow.GetWidgetByName("SelectImage" + pageIndex) as PELLAREX.TMImage;
            PELLAREX.TMImage selected = mMainWindow.GetWidgetByName("SelectImage" + pageIndex + pageIndex) as PELLAREX.TMImage;

            CanvasPanel imageLiang = mMainWindow.GetWidgetByName("Liang" + pageIndex) as CanvasPanel;
            CanvasPanel imageAn = mMainWindow.GetWidgetByName("An" + pageIndex) as CanvasPanel;

            imageLiang.Visibility = ((UIVisibility)(!isSelected ? 2 : 3));
            imageAn.Visibility = (UIVisibility)(!isSelected ? 3 : 2);

			selected.Visibility = ((UIVisibility)(!isSelected ? 2 : 3));
			unselect.Visibility = ((UIVisibility)(!isSelected ? 2 : 3));
		}
	}
}
