/*
 * Drives the normal equipment-refine panel. The constructor binds named widgets from a prefab and
 * subscribes to the refine, wash and identify events that Destroy later unsubscribes.
 * SetMainGoodsData sets the main item in AdvanceModule and rebuilds its excellence rows, name, tip
 * text and the material grid. InitUIDatas and OnGenerateEntry lay out candidate materials four per
 * row. Picking a material (OnClickGoodsIcon) records one selected dbid, opens a tip view and
 * prices the refine. The refine button either opens the pending-wash replace view or sends the
 * main item and the selected dbids to AdvanceModule. Server results come back through
 * OnAdvanceUpdateUI and the event handlers, which refresh the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Data;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix;
using AldaRix.GameLogic;



namespace AldaRix.GameLogic
{
	public class NormalAdvanceView
	{
		public const int PROPERTY_COUNT = 6;				//最多的属性数量

		/// <summary>
		/// Hex RGB colours passed to SetCostTextColor: white when the cost can be paid, red when
		/// bound gold is short.
		/// </summary>
		public const string COST_COLOR_STRING = "ffffff";
		public const string COST_RED_COLOR_STRING = "ff0000";

		public CanvasPanel mNormalAdvanceCanvasPanel;		//根节点画布 

		public TMTextBlock mTMText_Name;

		private CanvasPanel mSingleName_Canvas;			//装备的名称是单行显示还是多行显示

		public TMButton mMainQuChuButton;					//主武器卸装按钮显示/隐藏控制按钮
		public TMButton mQuChuButton0;					//辅助装备卸装按钮显示/隐藏控制按钮
		public TMImage mCostImage;						//消耗图片显示
		public TMTextBlock mCostTextBlock;				//数量显示
		public TMButton mAdvanceButton;					//进阶按钮
		public TextBlock mAdvanceBtnTextBlock;			//进阶按钮文字
		public CanvasPanel mMoneyPanel;					//钱的图片和文字的父亲
		public TMRichTextBlock mTMRichText_TiShi;		//橙色显示提示


		private ListView mListView;						//精炼材料背包列表
		private TMButton mEquipmentClose_Btn;				//卸载提示信息关闭按钮
		private TMButton mGetWay;							//获取方式按钮
		private TMImage mReplaceRedDot;
		private TMImage mHongDian_Image;					//洗练按钮红点

		private ScrollBox mNormalBaseAttribute_ScrollBox;	//卓越属性显示盒子
		private PrefabWidget advanceMainWindow;

		private RichTextBlock mSuitInfo_1;
		private CanvasPanel mVerticalBar_Canvas;			//套装成就分割线
		private RichTextBlock mEquipSuitInfoRichTextBlock;	//套装成就描述
		private TextBlock mEquipSuitBuff;					//套装成就描述<属性>
		private ProgressBar mNumProgress;

		private TMButton mSuitButton;
		/// <summary>
		/// Keyed combat-power map for the main item's excellence entries; SetMainGoodsData replaces
		/// it with the module's result each time.
		/// </summary>
		private Dictionary<double, double> mainEquipCombatPowerList = new Dictionary<double, double>();
		private Dictionary<double, double> SecondaryEquipCombatPowerList = new Dictionary<double, double>();

		private PrefabWidget m_UIMainPrefab;
		/// <summary>
		/// Timing values read from config in the constructor under the refine experience-speed
		/// keys.
		/// </summary>
		private int mProgressTime1 = 0;
		private int mProgressTime2 = 0;
		/// <summary>
		/// Chooses whether OnAdvanceXiLianUpdateUI also refreshes the ironsmith state; only ERefine
		/// does so.
		/// </summary>
		public ERefineUIType UIType = ERefineUIType.ERefine;
		/// <summary>
		/// Number of excellence rows the main item can show; ShowMainEquipExcellentAttribute pads
		/// with placeholder rows up to this count.
		/// </summary>
		private int MaxExcellentAttrNum = 0;
		//精练单个道具实体数据
		private List<GoodsData> goodsDataList = null;
		/// <summary>
		/// Every QuadGoodsIcon created by OnGenerateEntry, one per grid container, kept for lookup
		/// by dbid or index and for clearing all selection marks.
		/// </summary>
		private List<QuadGoodsIcon> listAllIcon = new List<QuadGoodsIcon>();

		/// <summary>
		/// Tip view opened for the picked material; non-null means a tip is showing and the close
		/// button is visible.
		/// </summary>
		private EquipTipView mEquipmentTipView = null;
		private int mSelectedMaterialMaxAmount = 0;			//可洗练工时的最大材料数量
		/// <summary>
		/// Holds at most one dbid: each path that adds an id clears the list first, so a refine
		/// always sends a single material.
		/// </summary>
		private List<long> selectedDbIds = new List<long>();	//当前选择的材料数据实体数据
		/// <summary>
		/// Also the divisor for the row-count formula and the stride in the slot index formula of
		/// OnGenerateEntry.
		/// </summary>
		private int mTheNumberOfRows = 4;					//精练材料选择界面 每排 的格子数量


		private bool mWhetherStartProgress = false;			//精练时开启经验条增加方式的进度的方式

		private float mProgressBarPriviewValue = 0;			//经验增加条先显示的值

		private bool mWhetherCrossLevel = false;			//是否跨阶， 用于进度条的增加方式控制

		private int mTotalCrossLevelNum = 0;				//精练总的跨阶数量

		private int mCurrentCrossLevelNum = 0;				//当前跨阶的数量

		private int mEndLevel = 1;							//精练经验条显示的最低结束经验位置

		private float mSpeed = 0;							//精练经验条增加方式的速度

		private float mTotalProgressValue = 0;				//进度条的总长度值

		/// <summary>
		/// A null prefab skips all widget binding, yet the event observers are still registered and
		/// InitUIDatas still runs. InitUIComponents runs first because it sets m_UIMainPrefab and
		/// the attribute scroll box that later methods use.
		/// </summary>
		public NormalAdvanceView(PrefabWidget prefabWidget)
		{
			if (prefabWidget != null)
			{
				// UI初始化
				InitUIComponents(prefabWidget);

				// Both values come from the special-parameter table by key; they are stored here
				// and not read elsewhere in this class.
				mProgressTime1 = UnifiedConfig.SpecialPara.GetIntData("JingLianExpSpeed_Time1");
				mProgressTime2 = UnifiedConfig.SpecialPara.GetIntData("JingLianExpSpeed_Time2");
				//获取根面板句柄
				mNormalAdvanceCanvasPanel = prefabWidget.GetWidgetByName("NormalCanvasPanel") as CanvasPanel;

				mTMText_Name = prefabWidget.GetWidgetByName("TMText_Name") as PELLAREX.TMTextBlock;
				mTMText_Name.text = string.Empty;
				//单行多行名字父节点
				mSingleName_Canvas = prefabWidget.GetWidgetByName("SingleName_Canvas") as CanvasPanel;
				//关闭按钮
				mEquipmentClose_Btn = prefabWidget.GetWidgetByName("EquipmentClose_Btn") as TMButton;
				mEquipmentClose_Btn.OnClick = OnCloseEquipTipsView;
				mEquipmentClose_Btn.SetVisibility(false, false, true);

				mMainQuChuButton = prefabWidget.GetWidgetByName("NQuChuMainButton") as TMButton;
				mQuChuButton0 = prefabWidget.GetWidgetByName("NQuChuAssistButton0") as PELLAREX.TMButton;
				mCostImage = prefabWidget.GetWidgetByName("TMText_CostIcon1") as PELLAREX.TMImage;
				mCostTextBlock = prefabWidget.GetWidgetByName("TMText_CostNum1") as PELLAREX.TMTextBlock;
				mCostTextBlock.text = "0";
				mAdvanceButton = prefabWidget.GetWidgetByName("ronglian") as PELLAREX.TMButton;
				mAdvanceBtnTextBlock = prefabWidget.GetWidgetByName("Text_cangku_1") as PELLAREX.TextBlock;

				//获取途径按钮
				mGetWay = prefabWidget.GetWidgetByName("cangku") as TMButton;
				mGetWay.OnClick = GetWay_ClickEvt;
				// 金币容器
				mMoneyPanel = prefabWidget.GetWidgetByName("MoneyPanel") as CanvasPanel;
				mMoneyPanel.SetVisibility(false, false, false);
				// 单角洗练选中洗练材料红点
				mReplaceRedDot = prefabWidget.GetWidgetByName("DonateRedDot") as TMImage;
				mReplaceRedDot.SetVisibility(false, false, false);
				//精炼图标的红点提示
				mHongDian_Image = prefabWidget.GetWidgetByName("HongDian_Image") as TMImage;
				mHongDian_Image.SetVisibility(false, false, false);

				mTMRichText_TiShi = prefabWidget.GetWidgetByName("TMRichText_TiShi") as TMRichTextBlock;
				mTMRichText_TiShi.text = Global.GetLang("EquipJinJie_Text3");

				mListView = prefabWidget.GetWidgetByName("BagListView") as ListView;

			}
			// These four observers stay registered until Destroy removes the same handlers, so
			// every constructed view must be destroyed to stop receiving events.
			UIEventCenter.Instance.RegisterObserver(EventType.AdvanceClearXiLianUpdate, OnAdvanceClearXiLianUpdateUI);
			UIEventCenter.Instance.RegisterObserver(EventType.AdvanceXiLianFinish, OnAdvanceXiLianFinishUpdateUI);
			UIEventCenter.Instance.RegisterObserver(EventType.JianDingGoodsData, OnJianDingGoodsDataEvent);

			// 监听一键替换卓越属性事件
			UIEventCenter.Instance.RegisterObserver(EventType.AdvanceXiLianUpdate, OnAdvanceXiLianUpdateUI);

			// Runs after widget binding because it fills mListView and sets the red-dot image.
			InitUIDatas();
			// 精炼部分和洗练部分红点
			AdvanceModule.Instance.DetectionRedPoint();
			// A missing or non-positive config value falls back to 10, so the limit is always at
			// least 1.
			mSelectedMaterialMaxAmount = UnifiedConfig.SpecialPara.GetIntData("EquipJingLianMaxCostNum");
			if (mSelectedMaterialMaxAmount <= 0)
			{
				mSelectedMaterialMaxAmount = 10;
			}
			SetSuitAchieveBuffResult();
		}


		/// <summary>
		/// 一键洗练成功后，评分最高的装备没有被选中，所以进行特殊处理
		/// </summary>
		/// <param name="eventObject"></param>
		public void OnAdvanceClearXiLianUpdateUI(EventObject eventObject)
		{
			// The event carries the wash-finish response as its first parameter; any other shape
			// is ignored.
			DefaultEventObject evt = eventObject as DefaultEventObject;
			if (evt != null)
			{
				object[] objAry = evt.Param;
				if (objAry != null && objAry.Length > 0)
				{
					//精炼条目刷新红点
					AdvanceUIView.UpdateAllItemUIRedDot();
					// Only a wash for the item currently shown as the main item refreshes the
					// panel; washes of other items only update red dots.
					SCEquipExcellenceWashFinish response = objAry[0] as SCEquipExcellenceWashFinish;
					if (response != null)
					{
						if (AdvanceModule.MainGoodsData != null)
						{
							//删除主武器 
							if (response.dbid == AdvanceModule.MainGoodsData.Id)
							{
								// Refreshes the name, the stage suffix and the replace red dot
								// from the main item's updated wash data.
								SetCaiLiaoGoodsData();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 替换词条完成
		/// </summary>
		/// <param name="eventObject"></param>
		public void OnAdvanceXiLianFinishUpdateUI(EventObject eventObject)
		{
			DefaultEventObject evt = eventObject as DefaultEventObject;
			if (evt != null)
			{
				object[] objAry = evt.Param;
				if (objAry != null && objAry.Length > 0)
				{
					// 1.接收目标装备的dbid
					long iGoodsDbId = (long)objAry[0];
					//精炼条目刷新红点
					AdvanceUIView.UpdateAllItemUIRedDot();
					if (AdvanceModule.MainGoodsData != null)
					{
						//删除主武器 
						if (iGoodsDbId == AdvanceModule.MainGoodsData.Id)
						{
							SetCaiLiaoGoodsData();
						}
					}
				}
			}
		}

		/// <summary>
		/// 去拿装备，获取途径
		/// </summary>
		public void GetWay_ClickEvt()
		{
			// With no main item, the get-way view opens for a default goods ID from config instead
			// of for a real item.
			GoodsData pGoodsData = AdvanceModule.MainGoodsData;
			if (pGoodsData == null)
			{
				// Config key for the fallback item whose acquisition paths are shown.
				int goodsId = UnifiedConfig.SpecialPara.GetIntData("EquipJinglianDefaultGoodsID");
				GoodsGetWayView.Show(goodsId);
				return;
			}
			Global.ShowGoodsWayView(pGoodsData);
		}

		public void SetVisibility(UIVisibility visibility)
		{
			if (mNormalAdvanceCanvasPanel != null)
			{
				mNormalAdvanceCanvasPanel.Visibility = visibility;
			}
		}

		/// <summary>
		/// Central refresh for a new main item; null clears it (see Reset). The item is written
		/// into AdvanceModule before anything else because later steps, InitUIDatas included, read
		/// AdvanceModule.MainGoodsData rather than the parameter.
		/// </summary>
		public void SetMainGoodsData(GoodsData goodsData)
		{
			AdvanceModule.MainGoodsData = goodsData;
			// Resets the progress-bar animation state so a new item does not continue the previous
			// item's progress.
			mWhetherStartProgress = false;
			mCurrentCrossLevelNum = 0;
			mProgressBarPriviewValue = 0.0f;

			mCostTextBlock.text = "0";
			SetCostTextColor(COST_COLOR_STRING);

			mainEquipCombatPowerList.Clear();

			// Attribute rows are cleared and rebuilt only for a non-null item; with null the
			// scroll box is left as it is.
			if (goodsData != null)
			{
				ClearAttribute();
				mainEquipCombatPowerList = AdvanceModule.GetEquipExcellenceCombatPower(goodsData, goodsData.ExcellenceDic);
				// The row cap depends on both the goods ID and the forge star level.
				MaxExcellentAttrNum = EquipUpgradeVO.GetMaxExcellentAttrNum(goodsData.GoodsID, goodsData.Forge_Star);

				// 再设置经验条
				ShowMainEquipExcellentAttribute();
			}
			// Called with null too, when no main item is set.
			EquipManager.ResetObjectAngel(AdvanceModule.MainGoodsData);

			GoodVO pGoodVo = null;
			if (AdvanceModule.MainGoodsData != null)
			{
				pGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(AdvanceModule.MainGoodsData.GoodsID);
			}

			// The orange tip shows only when the item's static data names a JingLianGuaDianTeXiao
			// effect and WhetherShowOrangeMax returns false; otherwise it is hidden.
			bool iWheterShow = false;
			if (pGoodVo != null && !string.IsNullOrEmpty(pGoodVo.JingLianGuaDianTeXiao))
			{
				iWheterShow = AdvanceModule.WhetherShowOrangeMax(AdvanceModule.MainGoodsData,pGoodVo);
				if (mTMRichText_TiShi != null)
				{
					mTMRichText_TiShi.SetVisibility(!iWheterShow, false, false);
				}
			}
			else
			{
				mTMRichText_TiShi.SetVisibility(false, false, false);
			}
			// 热销装备打造
			if (IsWearEquip())
			{
				// Only an item that is currently worn is passed to the ironsmith state; any other
				// item, or none, passes null.
				EquipManager.SetIronsmithVisibleState(AdvanceModule.MainGoodsData);
			}
			else
			{
				EquipManager.SetIronsmithVisibleState(null);
			}
			// Changing the main item drops the material selection, because materials are validated
			// against the main item.
			selectedDbIds.Clear();
			bool isInfoGoodsData = (goodsData != null);
			SetMainQuChuButtonVisibility(false);
			// Rebuilds the material grid for the new main item and then calls SetCaiLiaoGoodsData.
			InitUIDatas();

			if (isInfoGoodsData)
			{
				//得到当前英雄的进阶数据
				AdvanceData advanceData = AdvanceModule.AdvanceData;
				//当前武器数据
				GoodsData mGoodsData = AdvanceModule.MainGoodsData;
				//从静态数据中得到表中对应的数据
				GoodVO mGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
				if (mGoodsVo != null)
				{
					string tipText = string.Format(Global.GetLang("EquipJinJie_Text3"), mGoodsVo.Title_Language, EquipeAdvanceNewVO.GetMaxName());
					mTMRichText_TiShi.text = tipText;
				}
				// A non-empty wash dictionary means washed entries await replacement: the red dot
				// appears and the button label switches to the replace text, matching the branch
				// in OnRefine_ClickEvt.
				if (goodsData.ExcellenceDic_Wash != null && goodsData.ExcellenceDic_Wash.Count > 0)
				{
					mReplaceRedDot.SetVisibility(true, false, false);

					mAdvanceBtnTextBlock.text = Global.GetLang("EquipJinJieTiHuan_Text12");
				}
				else
				{
					mReplaceRedDot.SetVisibility(false, false, false);
					mAdvanceBtnTextBlock.text = Global.GetLang("EquipJinJieTiHuan_Text11");
				}
				// The display name is the goods name followed by the stage name for JieShu.
				mTMText_Name.text = GoodVOLogic.GetGoodsNameByID(goodsData.GoodsID) + EquipeAdvanceNewVO.GetNameById(goodsData.JieShu);
			}
			else
			{
				mReplaceRedDot.SetVisibility(false, false, false);
				mAdvanceBtnTextBlock.text = Global.GetLang("EquipJinJieTiHuan_Text11");
				mTMText_Name.text = "";
			}

		}


		/// <summary>
		///更新消耗道具数字
		/// </summary>
		/// <param name="vGoodsData"></param>
		/// <param name="vGoodsVo"></param>
		private void SetSecondCost(GoodsData vGoodsData,GoodVO vGoodsVo)
		{
			// Both the material's runtime data and its static row are needed; missing either
			// leaves cost, colour and isMoneyEnough unchanged.
			if (vGoodsData == null || vGoodsVo == null)
			{
				return;
			}
			AdvanceData advanceData = AdvanceModule.AdvanceData;
			// 消耗道具
			advanceData.moneyCost = AdvanceModule.GetRefineCostMoneyPairDic(vGoodsVo.GoodsQuality, vGoodsVo.NewSuitID);
			// The cost amount comes from the material's quality and suit ID, and the currency type
			// from a module-wide setting; both are stored on AdvanceData for the refine request.
			advanceData.moneyType = (MoneyTypes)AdvanceModule.RefineConsumeMoneyType;
			SetCostImageType(advanceData.moneyType);
			SetCostValue(advanceData.moneyCost);
			// Affordability is checked against bound gold only, whatever currency icon is shown.
			// Example: cost 5000 with 4000 bound gold gives isMoneyEnough false and red text.
			if (Global.GetMoneyByType(MoneyTypes.BindJinBi) < advanceData.moneyCost)
			{
				advanceData.isMoneyEnough = false;
				SetCostTextColor(COST_RED_COLOR_STRING);
			}
			else
			{
				advanceData.isMoneyEnough = true;
				SetCostTextColor(COST_COLOR_STRING);
			}
		}

		/// <summary>
		///显示卓越属性
		/// </summary>
		private void ShowMainEquipExcellentAttribute()
		{
			// Adds one ZuoYue_Item row per excellence entry that resolves to an ExcellentPropVO,
			// then blank rows up to MaxExcellentAttrNum.
			if (AdvanceModule.MainGoodsData == null)
			{
				return;
			}
			GoodVO mGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(AdvanceModule.MainGoodsData.GoodsID);
			if (mGoodsVo == null)
			{
				return;
			}
			// index drives the alternating background and keeps counting into the placeholder rows
			// so the striping continues unbroken.
			int index = 0;
			int currentCOunt = 0;
			if (AdvanceModule.MainGoodsData.ExcellenceDic != null)
			{
				Dictionary<long, double> temDic = AdvanceModule.MainGoodsData.ExcellenceDic;
				var iter = temDic.GetEnumerator();
				while (iter.MoveNext())
				{
					// Stored keys go through GetIDByStoreKey before the table lookup; the lookup
					// also depends on the suit ID and the item's ExcellenceInfo.
					ExcellentPropVO data = ExcellentPropTable.GetExcellentPropVO(mGoodsVo.NewSuitID, GoodsManager.GetIDByStoreKey(iter.Current.Key), AdvanceModule.MainGoodsData.ExcellenceInfo);
					if (data != null)
					{
						PrefabWidget tTargetPrefab = PrefabWidget.LoadUI("/Game/UI/Advance/ZuoYue_Item", false, false);

						string levelStr = ExcellentAttrLvVO.GetLvHintByAttributeTypeAndKey(data.ExcellentPropKey, data.AttrType, iter.Current.Value);
						string colorAttrStr = GoodsManager.GetZhuoyuePropStrWithColor(data, GoodsManager.GetIDByStoreKey(iter.Current.Key), iter.Current.Value, data.ID, false);
						colorAttrStr = levelStr + colorAttrStr;

						SetPerExcellentAttribute(tTargetPrefab, colorAttrStr, index);
						mNormalBaseAttribute_ScrollBox.AddChild(tTargetPrefab);
					}
					// Both counters advance even when the lookup fails, so an unresolved entry
					// still counts toward the cap without adding a row.
					index++;
					currentCOunt++;
				}
			}
			// Example: cap 4 with 2 stored entries gives 2 placeholder rows at indices 2 and 3.
			int iRemainCount = MaxExcellentAttrNum - currentCOunt;
			if (iRemainCount > 0)
			{
				for (int i = 0; i < iRemainCount; i++)
				{
					PrefabWidget tTargetPrefab = PrefabWidget.LoadUI("/Game/UI/Advance/ZuoYue_Item", false, false);
					SetPerExcellentAttribute(tTargetPrefab, "", index);
					mNormalBaseAttribute_ScrollBox.AddChild(tTargetPrefab);
					index++;
				}
			}

		}

		/// <summary>
		/// 设置单个卓越属性
		/// </summary>
		/// <param name="vPrefab"></param>
		/// <param name="vExcellentValue"></param>
		/// <param name="vLineNum"></param>
		private void SetPerExcellentAttribute(PrefabWidget vPrefab, string vExcellentValue, int vLineNum)
		{
			if (vPrefab == null)
			{
				return;
			}
			// Odd line numbers show the background image, so rows 1, 3 and 5 are striped and row 0
			// is not.
			TMImage pBg_Image = vPrefab.GetWidgetByName("Bg_Image") as TMImage;
			if (pBg_Image != null)
				pBg_Image.SetVisibility((vLineNum % 2 == 1) ? true : false, false, false);

			RichTextBlock AttributeContent_Text = vPrefab.GetWidgetByName("AttributeContent_Text") as RichTextBlock;
			if (AttributeContent_Text != null)
			{
				// An empty string marks a placeholder row, which shows the EquipJingLian_Text101
				// text.
				if (!string.IsNullOrEmpty(vExcellentValue))
				{
					AttributeContent_Text.text = vExcellentValue;
				}
				else
				{
					AttributeContent_Text.text = Global.GetLang("EquipJingLian_Text101");
				}
			}
		}
		/// <summary>
		/// 设置进阶材料
		/// </summary>
		/// <param name="goodsData"></param>
		public void SetCaiLiaoGoodsData(GoodsData goodsData = null)
		{
			// The parameter only has a default so the method can serve as a no-argument refresh;
			// the text shown always comes from AdvanceModule.MainGoodsData.
			GoodsData mGoodsData = AdvanceModule.MainGoodsData;
			int iJieShu = 0;
			if (goodsData != null)
			{
				iJieShu = goodsData.JieShu;
			}
			if (mGoodsData == null)
			{
				return;
			}
			string goodsName = GoodVOLogic.GetGoodsNameByID(mGoodsData.GoodsID);
			mTMText_Name.text = goodsName + EquipeAdvanceNewVO.GetNameById(mGoodsData.JieShu);
			SetNormalBaseAttribute();

			// Same wash-pending rule as in SetMainGoodsData: the red dot and button label follow
			// whether ExcellenceDic_Wash has entries.
			if(mGoodsData.ExcellenceDic_Wash != null && mGoodsData.ExcellenceDic_Wash.Count > 0)
			{
				mReplaceRedDot.SetVisibility(true, false, false);

				mAdvanceBtnTextBlock.text = Global.GetLang("EquipJinJieTiHuan_Text12");
			}
			else
			{
				mReplaceRedDot.SetVisibility(false, false, false);
				mAdvanceBtnTextBlock.text = Global.GetLang("EquipJinJieTiHuan_Text11");
			}
		}

		// 精炼按钮点击事件
		public void OnRefine_ClickEvt()
		{
			// Checks run in order: no main item, then pending wash, then no material, then a
			// bound-gold check before the request is sent.
			var mGoodsData = AdvanceModule.MainGoodsData;
			if (mGoodsData == null)
			{
				Super.HintMainText("EquipJinJie_Text2");
			}
			else if(mGoodsData.ExcellenceDic_Wash != null && mGoodsData.ExcellenceDic_Wash.Count > 0)
			{
				// 替换词条
				AdvanceZhuoYuePropManualReplaceUIView.Show(mGoodsData.Id, mGoodsData.ExcellenceDic, mGoodsData.ExcellenceDic_Wash);
			}
			else if (IsSelectedCostMaterial() == false)
			{
				//判断是否有精炼的材料
				Super.HintMainText("EquipJinJie_Text4");
			}
			else
			{
				// The gold check gets clickJinJieLogicZhuanSu as its continuation and uses the
				// cost that SetSecondCost stored when the material was picked.
				Super.CostBindGoldCheck(AdvanceModule.AdvanceData.moneyCost, clickJinJieLogicZhuanSu);
			}
			
		}

		/// <summary>
		/// Sends the main item with the live selection list to the module's refine logic.
		/// </summary>
		public void clickJinJieLogicZhuanSu()
		{
			AdvanceModule.ExecuteRefineLogic(AdvanceModule.MainGoodsData, GetSelectedMaterialDBIds());
		}


		/// <summary>
		/// Alternative advance request that passes a keep-main flag. It reads MainGoodsData.GoodsID
		/// without a null check, so callers need a main item set.
		/// </summary>
		public void clickJinJieLogic(bool vIsKeeyMain = false)
		{

			GoodsData pGoodsData = AdvanceModule.MainGoodsData;
			// Expired equipment only gets a hint and no request is sent.
			if (GoodsManager.EquipIsOutEffect(pGoodsData.GoodsID)) //是否过期的装备
			{
				//过期装备不给进阶
				Super.HintMainText("EquipJinJie_Text8");
			}
			else
			{
				// After the request the progress preview state is reset and the sweep animation on
				// the main prefab is stopped.
				AdvanceModule.Instance.RequestAdvance(pGoodsData.Id, GetSelectedMaterialDBIds(), vIsKeeyMain);
				mWhetherStartProgress = false;
				mCurrentCrossLevelNum = 0;
				mProgressBarPriviewValue = 0.0f;
				// 停止播放进度条扫光动画
				m_UIMainPrefab.PrefabStopUMGAnimationByName("YuXianShiLoopAnim");
			}
		}

		/// <summary>
		/// Handles the server's refine/advance result: closes the tip, clears the selection,
		/// reloads the material grid, updates the main item if it was the target, and then shows
		/// either the wash-replace view or the finish view.
		/// </summary>
		public void OnAdvanceUpdateUI(SCEquipAdvance equipAdvanceResponse)
		{
			OnCloseEquipTipsView();
			// The consumed material is no longer valid, so its dbid is dropped before the grid is
			// rebuilt.
			selectedDbIds.Clear();
			// 四,重新刷新UI
			GoodsData mGoodsData = AdvanceModule.MainGoodsData;
			mListView.RequestRefresh();
			if (mGoodsData != null)
			{
				goodsDataList = AdvanceModule.Instance.GetCaiLiaoBagGoodsDataList(mGoodsData.GoodsID);
			}
			// InitUIDatas fetches the material list again itself and then calls
			// SetCaiLiaoGoodsData.
			InitUIDatas();

			//刷新主武器UI
			if (mGoodsData != null && equipAdvanceResponse.main_dbid == mGoodsData.Id)
			{	
				//精炼后获取已有的转生ID(玩家已经转生时才有)
				int zhuansanCount = 0;
				// Reads the role's common integer parameter stored under key 72; a missing key
				// leaves zero, and zero or less changes nothing.
				Global.Data.roleData.RoleCommonUseIntPamams.TryGetValue(72, out zhuansanCount);
				if (zhuansanCount > 0)
				{
					// 转生成功
					AdvanceModule.MainGoodsData.ZhuanShuID = zhuansanCount;
				}

				// 更新玩家身上的装备
				List<GoodsData> usingEquipList = BagUtil.GetSortedUsingEquipGoodsDataList();
				if (usingEquipList != null && usingEquipList.Count > 0)
				{
					// The worn list may hold its own object for the same dbid, so the ID is copied
					// onto that entry as well as onto the main item.
					GoodsData tmpGoodsData = usingEquipList.Find(x => x.Id == equipAdvanceResponse.main_dbid);
					if (tmpGoodsData != null)
					{
						if (zhuansanCount > 0)
						{
							tmpGoodsData.ZhuanShuID = zhuansanCount;
						}
					}
				}
				SetCaiLiaoGoodsData();
			}

			// 一键洗练成功
			var tmpExcellenceDic = equipAdvanceResponse.ExcellenceDic_Wash;
			// If the result carries washed entries, the manual replace view opens after a
			// 0.5-second delay, once the blocking overlay has been closed.
			if (tmpExcellenceDic != null && tmpExcellenceDic.Count > 0)
			{
				// 新增的属性战力更高的话 打开属性替换的生成界面
				UIHelper.DelayInvoke(0.5f, (object s, EventArgs e) =>
				{
					Global.CloseEmptyBlockUIView();
					AdvanceZhuoYuePropManualReplaceUIView.Show(equipAdvanceResponse.main_dbid, equipAdvanceResponse.ExcellenceDic, equipAdvanceResponse.ExcellenceDic_Wash);
				});

			}
			else
			{
				//精炼完成后显示属性替换完成界面
				if (AdvanceModule.IsUp(AdvanceModule.Instance.OldExcellenceDic, equipAdvanceResponse.ExcellenceDic))
				{
					// Without washed entries, the finish view opens only if AdvanceModule.IsUp
					// reports the new excellence set as better than the one stored before the
					// request.
					AdvanceZhuoYuePropReplaceFinishUIView.Show(equipAdvanceResponse.main_dbid, AdvanceModule.Instance.OldExcellenceDic, equipAdvanceResponse.ExcellenceDic);
				}
				else
				{
					ZalbeRia.Debug.LogError("没有战力更高的卓越属性,就不显示卓越属性替换完成的界面了", false, false);
				}
				
			}



			//刷新材料红点
			AdvanceModule.Instance.DetectionRedPoint();
		}
		/// <summary>
		///设置消耗多少数字显示
		/// </summary>
		/// <param name="cost"></param>
		public void SetCostValue(int cost)
		{
			if (mCostTextBlock != null)
			{
				// Formats the cost through Global.ToString_Region; SetCostValue(0) is used to
				// reset the display when a material is deselected.
				mCostTextBlock.text = string.Format("{0}", Global.ToString_Region(cost));
			}
		}

		/// <summary>
		///设置消耗类型的图片显示图
		/// </summary>
		/// <param name="moneyTypes"></param>
		public void SetCostImageType(MoneyTypes moneyTypes)
		{
			// An unknown money type leaves the current icon unchanged.
			CoinVO coinVo = CoinVO.GetDataByMoneyType( moneyTypes);
			if (coinVo != null)
			{
				if (mCostImage != null)
				{
					mCostImage.SetSprite(coinVo.Image);
				}
			}
		}

		/// <summary>
		///设置消耗文本的颜色
		/// </summary>
		/// <param name="colorString"></param>
		public void SetCostTextColor(string colorString)
		{
			if (mCostTextBlock != null)
			{
				mCostTextBlock.SetColor(colorString);
			}
		}
		/// <summary>
		/// 设置装备卸载按钮的显示/隐藏
		/// </summary>
		/// <param name="IsVisibility"></param>
		public void SetMainQuChuButtonVisibility(bool IsVisibility)
		{
			if (mMainQuChuButton != null)
			{
				// The third argument here differs from the one used for plain images; these
				// buttons use the same visibility call pattern as the close button.
				mMainQuChuButton.SetVisibility(IsVisibility, false, true);
			}
		}

		/// <summary>
		/// 设置财料装备卸载按钮的显示/隐藏
		/// </summary>
		/// <param name="isVisibility"></param>
		public void SetCaiLiaoEquipQuChuButtonVisibility(bool isVisibility)
		{
			if (mQuChuButton0 != null)
			{
				mQuChuButton0.SetVisibility(isVisibility, false, true);

			}
		}

		/// <summary>
		/// 主装备卸载按钮事件注册
		/// </summary>
		/// <param name="quChuMainAction"></param>
		public void RegisterQuChuMainEvent(Action quChuMainAction)
		{
			if (mMainQuChuButton != null)
			{
				mMainQuChuButton.OnClick = quChuMainAction;
			}
		}


		/// <summary>
		/// 辅助装备卸载按钮事件注册0
		/// </summary>
		/// <param name="quChuAssistAction"></param>
		public void RegisterQuChuAssistEvent0(Action quChuAssistAction)
		{
			if (mQuChuButton0 != null)
			{
				mQuChuButton0.OnClick = quChuAssistAction;
			}
		}


		/// <summary>
		/// 进阶按钮事件注册
		/// </summary>
		/// <param name="advanceAction"></param>
		public void RegisterAdvanceEvent(Action advanceAction)
		{
			if (mAdvanceButton != null)
			{
				mAdvanceButton.OnClick = advanceAction;
			}
		}

		//重置精炼界面
		public void Reset()
		{
			// Clearing the main item also clears the selection, the grid content and the texts
			// through SetMainGoodsData(null).
			SetMainGoodsData(null);
		}

		//销毁
		public void Destroy()
		{
			// Removes exactly the four handlers added in the constructor and closes any open tip,
			// which also clears the module's replace data.
			UIEventCenter.Instance.UnRegisterObserver(EventType.AdvanceClearXiLianUpdate, OnAdvanceClearXiLianUpdateUI);
			UIEventCenter.Instance.UnRegisterObserver(EventType.AdvanceXiLianFinish, OnAdvanceXiLianFinishUpdateUI);
			UIEventCenter.Instance.UnRegisterObserver(EventType.JianDingGoodsData, OnJianDingGoodsDataEvent);
			UIEventCenter.Instance.UnRegisterObserver(EventType.AdvanceXiLianUpdate, OnAdvanceXiLianUpdateUI);
			mWhetherStartProgress = false;
			mCurrentCrossLevelNum = 0;
			mProgressBarPriviewValue = 0.0f;

			OnCloseEquipTipsView();
		}

		/// <summary>
		/// Runs before equipping items: with no items carrying pending washes the action runs at
		/// once; otherwise a dialog lets the player either keep the washed entries and equip, or
		/// open the refine panel to replace them.
		/// </summary>
		public static void OnChuanDaiLogic(List<GoodsData> washGoodsData, GoodsData mGoodsData, Action chuanDaiLogic)
		{
			// Both null and an empty list count as nothing pending.
			if (washGoodsData == null || washGoodsData.Count <= 0)
			{
				Global.SafeRunAction(chuanDaiLogic);
			}
			else
			{
				int handType = 0;
				if (Global.Data.roleData != null)
				{
					handType = Global.Data.roleData.OccupationID;
				}

				//为了以防双武器
				GoodsData targetGoodsData = null;
				// With two or more entries only the first two are considered: the first is chosen
				// when its hand type for the player's occupation is 1, otherwise the second.
				if (washGoodsData.Count > 1)
				{
					GoodVO pGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(washGoodsData[0].GoodsID);
					// The occupation ID defaults to 0 when there is no role data.
					if (pGoodVo.GetHandType(handType) == 1)
					{
						targetGoodsData = washGoodsData[0];
					}
					else
					{
						targetGoodsData = washGoodsData[1];
					}
				}
				else
				{
					targetGoodsData = washGoodsData[0];
				}


				// The dialog text differs between one pending item and several.
				string messageText = washGoodsData.Count > 1 ? Global.GetLang("EquipJinJieTiHuan_Text13") : Global.GetLang("EquipJinJieTiHuan_Text8");
				// The first button closes the dialog, asks the server to finish the wash for the
				// target item and then runs the equip action.
				MessageBoxView.ShowMessageBox(messageText, Global.GetLang("EquipJinJieTiHuan_Text9"), (MessageBoxView messageBoxView) =>
				{
					messageBoxView.CloseWindow();
					// 请求增加穿上装备
					AdvanceModule.Instance.RequestEquipExcellenceWashFinish(targetGoodsData.Id);

					Global.SafeRunAction(chuanDaiLogic);

				}, Global.GetLang("EquipJinJieTiHuan_Text7"), (MessageBoxView messageBoxView) =>
				{
					// The second button closes the equipment tip windows, opens the Advance UI on
					// the target item and shows the manual replace view; the equip action is not
					// run on this path.
					messageBoxView.CloseWindow();

					// 关闭已打开的界面
					UIViewManager.Instance.CloseWindow(UIViewID.EquipTip);
					UIViewManager.Instance.CloseWindow(UIViewID.EquipTipContrast); 

					// 打开洗练界面，并一键替换
					GoodVO goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(targetGoodsData.GoodsID);

					Global.ShowUI(UIViewID.Advance, false, null, 1, targetGoodsData);
			
					AdvanceZhuoYuePropManualReplaceUIView.Show(targetGoodsData.Id, targetGoodsData.ExcellenceDic, targetGoodsData.ExcellenceDic_Wash);

				}, true);
			}
		}
		/// <summary>
		/// 任务物品是否穿上
		/// </summary>
		/// <returns></returns>
		private bool IsWearEquip()
		{
			//获取存放身上已有的数据装备的集合
			List<GoodsData> tGoodLit = BagUtil.GetSortedUsingEquipGoodsDataList();
			//即判断当前装备是否已有
			if (tGoodLit == null || tGoodLit.Count == 0 || AdvanceModule.MainGoodsData == null)
			{
				return false;
			}

			// Matches by dbid, so a worn copy counts even if it is a different object from the
			// module's main item.
			for (int i = 0; i < tGoodLit.Count; i++)
			{
				if (tGoodLit[i].Id == AdvanceModule.MainGoodsData.Id)
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// 初始化UI组件
		/// </summary>
		/// <param name="mMainWindow">M main window.</param>
		public void InitUIComponents(PrefabWidget mMainWindow)
		{
			// Saves the prefab for later animation calls; clickJinJieLogic relies on it being set.
			m_UIMainPrefab = mMainWindow;
			mNormalBaseAttribute_ScrollBox = mMainWindow.GetWidgetByName("NormalBaseAttribute_ScrollBox") as ScrollBox;
			// Clears rows left in the prefab so ShowMainEquipExcellentAttribute starts from an
			// empty box.
			mNormalBaseAttribute_ScrollBox.ClearChildren();

			mEquipSuitInfoRichTextBlock = mMainWindow.GetWidgetByName("SuitInfo") as RichTextBlock;
			mSuitInfo_1 = mMainWindow.GetWidgetByName("SuitInfo_1") as RichTextBlock;
			mVerticalBar_Canvas = mMainWindow.GetWidgetByName("VerticalBar_Canvas") as CanvasPanel;
			mEquipSuitBuff = mMainWindow.GetWidgetByName("TMText_JiaCheng") as TextBlock;
			mNumProgress = mMainWindow.GetWidgetByName("_ProgressBar_Lucky") as ProgressBar;
			mSuitButton = mMainWindow.GetWidgetByName("SuitButton") as TMButton;

			advanceMainWindow = mMainWindow;
			// The suit button opens the equipment-suit module with the "Refine" argument.
			mSuitButton.OnClick = () => {
				ModuleManager.Instance.OpenUILogic<EquipSuitModule>("Refine");
			};
		}

		/// <summary>
		/// 清除属性
		/// </summary>
		public void ClearAttribute()
		{
			mNormalBaseAttribute_ScrollBox.ClearChildren();
		}

		/// <summary>
		/// 设置全部的属性UI
		/// </summary>
		public void SetNormalBaseAttribute()
		{

		}

		/// <summary>
		/// Fills one attribute comparison row. The source value is wrapped in a white tag and the
		/// target value is shown only when target data exists. Range and percent flags choose
		/// between four formats, each value scaled by frontIncrease for the source or backIncrease
		/// for the target.
		/// </summary>
		public void SetPerAttributeItemUI(PrefabWidget tTargetPrefab, AttributeDataForUIShow tSourceAttributeData, AttributeDataForUIShow tTargetAttributeData, int nIndex, float frontIncrease, float backIncrease)
		{
			if (tTargetPrefab == null || tSourceAttributeData == null) return;
			RichTextBlock tAttrNameUI = tTargetPrefab.GetWidgetByName("_AttributeName") as RichTextBlock;
			RichTextBlock tSourceAttrValueUI = tTargetPrefab.GetWidgetByName("_AttrSourceValue") as RichTextBlock;
			RichTextBlock tTargetAttrValueUI = tTargetPrefab.GetWidgetByName("_AttrTargetValue") as RichTextBlock;
			CanvasPanel tArrowCanvasPanel = tTargetPrefab.GetWidgetByName("CanvasPanel_61") as CanvasPanel;
			TMImage tBannerTMImageUI = tTargetPrefab.GetWidgetByName("TMImage_105") as TMImage;

			// Same odd-index striping as SetPerExcellentAttribute.
			tBannerTMImageUI.SetVisibility(nIndex % 2 == 1 ? true : false, false, false);

			// Without target data the arrow is hidden and the target text is emptied, so the row
			// shows only the current value.
			tAttrNameUI.text = string.Format("{0}：", tSourceAttributeData.ShowAttributeName);
			if (tTargetAttributeData != null)
			{
				tArrowCanvasPanel.SetVisibility(true, false, false);
			}
			else
			{
				tArrowCanvasPanel.SetVisibility(false, false, false);
				tTargetAttrValueUI.text = string.Empty;
			}

			// Range attributes show SingleValue~RangeValue; single attributes show SingleValue
			// alone.
			if (tSourceAttributeData.IsRange)
			{

				if (tSourceAttributeData.IsPercent)
				{
					// Percent values go through Global.CalcuateDouble(…, 2, false) before
					// formatting and get a % suffix.
					tSourceAttrValueUI.text = string.Format("<white>{0}%~{1}%</>",
						Global.ToString_Region(Global.CalcuateDouble(tSourceAttributeData.SingleValue * frontIncrease, 2, false)),
						Global.ToString_Region(Global.CalcuateDouble(tSourceAttributeData.RangeValue * frontIncrease, 2, false)));
					if (tTargetAttributeData != null)
					{
						tTargetAttrValueUI.text = string.Format("{0}%~{1}%",
							Global.ToString_Region(Global.CalcuateDouble(tTargetAttributeData.SingleValue * backIncrease, 2, false)),
							Global.ToString_Region(Global.CalcuateDouble(tTargetAttributeData.RangeValue * backIncrease, 2, false)));
					}
				}
				else
				{
					// Non-percent values are cast to int, which truncates toward zero: SingleValue
					// 10.7 with increase 1 shows 10.
					tSourceAttrValueUI.text = string.Format("<white>{0}~{1}</>",
						Global.ToString_Region((int)(tSourceAttributeData.SingleValue * frontIncrease)),
						Global.ToString_Region((int)(tSourceAttributeData.RangeValue * frontIncrease)));
					if (tTargetAttributeData != null)
					{
						tTargetAttrValueUI.text = string.Format("{0}~{1}",
							Global.ToString_Region((int)(tTargetAttributeData.SingleValue * backIncrease)),
							Global.ToString_Region((int)(tTargetAttributeData.RangeValue * backIncrease)));
					}
				}
			}
			else
			{
				if (tSourceAttributeData.IsPercent)
				{
					tSourceAttrValueUI.text = string.Format("<white>{0}%</>",Global.ToString_Region(Global.CalcuateDouble(tSourceAttributeData.SingleValue* frontIncrease, 2, false)));
					if (tTargetAttributeData != null)
					{
						tTargetAttrValueUI.text = string.Format("{0}%", Global.ToString_Region(Global.CalcuateDouble(tTargetAttributeData.SingleValue* backIncrease, 2, false)));
					}
				}
				else
				{
					tSourceAttrValueUI.text = string.Format("<white>{0}</>", Global.ToString_Region((int)(tSourceAttributeData.SingleValue * frontIncrease)));
					if (tTargetAttributeData != null)
					{
						// The single non-percent target value has no colour tag and no extra text.
						tTargetAttrValueUI.text = Global.ToString_Region((int)(tTargetAttributeData.SingleValue* backIncrease));
					}
					
				}
			}
		}
		/// <summary>
		/// Rebuilds the material grid for the current main item: the old list is cleared, the new
		/// list is fetched, the row count is computed, the rows are requested, and the suit red-dot
		/// callback is wired.
		/// </summary>
		private void InitUIDatas()
		{
			//计算参加精炼材料显示 的格子数量
			int totalCount = 0;
			//得到主装备，用于判断哪些可以当做材料
			if (AdvanceModule.MainGoodsData == null)
				totalCount = 0;

			//还原之前精炼材料中存放的数据实体
			if (goodsDataList != null)
			{
				// Clears the list object held from the previous call before a new list replaces
				// it.
				goodsDataList.Clear();
			}

			if (mListView != null)
				mListView.ClearItems();
			// The generator is set before AddItemData so that rows created by it are filled by
			// OnGenerateEntry.
			mListView.OnGenerateEntry = OnGenerateEntry;

			GoodsData mGoodsData = AdvanceModule.MainGoodsData;
			if (mGoodsData != null)
			{
				goodsDataList = AdvanceModule.Instance.GetCaiLiaoBagGoodsDataList(mGoodsData.GoodsID);
			}
			else
			{
				goodsDataList = new List<GoodsData>();
			}

			if (goodsDataList != null && goodsDataList.Count > 0)
			{
				totalCount = goodsDataList.Count;
			}

			//显示的格子数量
			int TemtotalCount = (totalCount < (3 * mTheNumberOfRows)) ? 3 : ((totalCount % mTheNumberOfRows) > 0) ? (totalCount / mTheNumberOfRows + 1) : (totalCount / mTheNumberOfRows);

			// Rows are ceil(count / 4) with a minimum of 3: 0 to 11 items give 3 rows, 13 gives 4
			// (13 % 4 = 1), 16 gives 4, 17 gives 5.
			mListView.AddItemData(TemtotalCount);
			// Refreshes name and wash state after the grid is rebuilt.
			SetCaiLiaoGoodsData();
			// The suit module calls RefreshActivateResult when activation changes; assigning it
			// replaces any earlier callback, so only the latest view is notified.
			EquipSuitModule.Instance.RefreshActivateRedDot_Dgt = RefreshActivateResult;
			mHongDian_Image.SetVisibility(EquipSuitModule.DetectionSuitRedDot(4), false, false);
		}

		/// <summary>
		/// Called by the suit module; updates the suit red dot and the suit-achievement texts.
		/// </summary>
		private void RefreshActivateResult()
		{
			mHongDian_Image.SetVisibility(EquipSuitModule.DetectionSuitRedDot(4), false, false);
			SetSuitAchieveBuffResult();
		}
		/// <summary>
		/// Fills one grid row of four slots from goodsDataList; slots past the end of the list are
		/// reset and keep no goods data.
		/// </summary>
		public void OnGenerateEntry(int index, PrefabWidget widget)
		{
			// 每排
			for (int j = 1; j <= mTheNumberOfRows; j++)
			{
				// Each row prefab has children named Icon1 to Icon4.
				PrefabWidget refineCaiLiaoContainer = widget.GetWidgetByName("Icon" + j) as PrefabWidget;
				refineCaiLiaoContainer.Visibility = UIVisibility.Visible;
				// The formula treats index as one-based: row 1 maps to slots 1–4, row 2 to slots
				// 5–8; slot n reads goodsDataList[n - 1].
				int curIndex = j + (index - 1) * mTheNumberOfRows;

				// The icon wrapper is created once per container and cached in userData, so
				// recycled rows reuse it and listAllIcon gets no duplicates.
				QuadGoodsIcon goodsIcon = refineCaiLiaoContainer.userData as QuadGoodsIcon;
				if (goodsIcon == null)
				{
					goodsIcon = new QuadGoodsIcon(refineCaiLiaoContainer, null);
					refineCaiLiaoContainer.userData = goodsIcon;
					goodsIcon.SupportCD = true;
					listAllIcon.Add(goodsIcon);
				}
				// Reset clears what the slot showed before, since containers are reused for
				// different items.
				goodsIcon.Reset();
				goodsIcon.ShowForgeLevel = true;
				goodsIcon.Index = curIndex;
				GoodsData goodsData = null;
				// Only slots within the list length get data, selection, tags and a click handler.
				if (curIndex <= goodsDataList.Count)
				{
					goodsData = goodsDataList[goodsIcon.Index - 1];
					SecondaryEquipCombatPowerList.Clear();
					if (goodsData != null)
					{
						SecondaryEquipCombatPowerList = AdvanceModule.GetEquipExcellenceCombatPower(AdvanceModule.MainGoodsData, goodsData.ExcellenceDic);
					}

					goodsIcon.SetCanRefineVisibility(UIVisibility.Hidden);
					// The selection mark is restored from selectedDbIds so that regenerating rows
					// keeps the chosen material marked.
					goodsIcon.SetSelect(selectedDbIds.Contains(goodsData.Id));
					
					goodsIcon.SetIsShowBusinessTag(GoodsManager.GoodsDataIsBusiness(goodsData));

					goodsIcon.GoodsDataObject = goodsData;

					// In equipment-replace mode, a slot holding the module's target item is
					// selected automatically as the grid is built.
					if (AdvanceModule.WhetherEquipReplace)
					{
						if (AdvanceModule.SourceGoodsData != null)
						{
							if (AdvanceModule.TargetGoodsData.Id == goodsData.Id)
							{
								OnClickGoodsIcon(goodsIcon);
							}
						}
					}

					// True here means the item cannot be used as material: it shows the blocking
					// overlay (the bool is mapped to enum value 0, false to 1) and the click
					// handler refuses it.
					bool isCanRefine = AdvanceModule.CantRefineShowRedMadk(AdvanceModule.MainGoodsData ,goodsData);
					// 是否可以作为洗练材料
					goodsIcon.SetCantUseImageVisibility((UIVisibility)(isCanRefine ? 0 : 1));

					goodsIcon.SetJianDingVisibility(GoodsManager.IsNeedJianDing(goodsData, false));

					

					// Per the inline note, 0 means equal, 1 higher and 2 lower than the current
					// item; the refine icon needs a result of 0 or less.
					double tCompareResult = GoodsManager.GetEquipZhanLiCompareState(goodsData, true);  //--结果：0战力一样，1比当前服饰更高，2比当前服饰低

					bool isCompareWithWardrobe = WardrobeModule.IsCombatForceHigher(goodsData, false);
					
					// The refine hint icon appears only for identified items that are not stronger
					// than the current equipment or the wardrobe and that
					// AdvanceModule.IsShowRefineIcon accepts.
					if (!GoodsManager.IsNeedJianDing(goodsData, false) &&
						 tCompareResult <= 0 && 
						 isCompareWithWardrobe == false)
					{
						if (AdvanceModule.IsShowRefineIcon(AdvanceModule.MainGoodsData, goodsData))
						{
							goodsIcon.SetCanRefineVisibility(UIVisibility.HitTestInvisible);
						}
					}
					// The closure keeps the isCanRefine value from when the row was built; it
					// changes only when the row is generated again.
					goodsIcon.OnClick =() =>
					{
						if (isCanRefine)
						{
							Super.HintMainText("EquipJingLian_Text102");
							return;
						}
						if (AdvanceModule.MainGoodsData != null && AdvanceModule.MainGoodsData.ExcellenceDic_Wash != null &&
							AdvanceModule.MainGoodsData.ExcellenceDic_Wash.Any())
						{
							Super.HintMainText("EquipJinJieTiHuan_Text15");
							return;

						}
						OnClickGoodsIcon(goodsIcon);


					};
				}

			}
		}

		/// <summary>
		/// 选中框按钮事件
		/// </summary>
		/// <param name="icon">Icon.</param>
		public void OnClickGoodsIcon(QuadGoodsIcon icon)
		{
			// Empty slots have no goods data and are ignored.
			if (icon != null && icon.GoodsDataObject == null)
			{
				return;
			}
			GoodsData goodsData = icon.GoodsDataObject;

			// 选中材料洗练图标时，先关闭已打开的装备提示
			OnCloseEquipTipsView();

			

			// Unidentified items are not selected; after the player confirms, an identify request
			// is sent and OnJianDingGoodsDataEvent continues from its result.
			if (GoodsManager.IsNeedJianDing(goodsData, false))
			{
				MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.EquipJinJieJianDing, Global.GetLang("EquipJinJie_Text5"), () => {
					GameInstance.Game.RequesrCMD_GOODSDATA_IDENTIFY(goodsData.Id);
				});
			}
			else
			{
				// Selecting replaces any previous choice: the list is cleared, the tip opens, all
				// marks are cleared, and then this icon's mark is toggled on.
				if (!icon.IsSelected)
				{
					bool isShow = AdvanceModule.CantRefineShowRedMadk(AdvanceModule.MainGoodsData,goodsData);
					if (isShow)
					{
						Super.HintMainText("EquipJingLian_Text102");
						return;
					}
					// Inside the tip callback the tip window is hidden, moved next to the grid and
					// shown again; the comparison tip is moved to the other side, and the cost is
					// priced from this material.
					selectedDbIds.Clear();
					selectedDbIds.Add(goodsData.Id);

					// 打开装备Tips
					Global.ShowTips(goodsData, (viewT) => {
						mEquipmentTipView = viewT as EquipTipView;
						mEquipmentTipView.MainWindow.SetVisibility(false, false, false);
						mEquipmentTipView.SetCloseBtnVisibleState(UIVisibility.HitTestInvisible);
						mEquipmentTipView.mHorizontalBoxRoot.SetAnchor(new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f));
						mEquipmentTipView.mHorizontalBoxRoot.Alignment = new Vector2(0.27f, 0.5f);
						mEquipmentTipView.MainWindow.transformPosition = new Vector2(64, 0);
						mEquipmentTipView.MainWindow.SetVisibility(true, false, false);

						if (mEquipmentTipView.ContrastTipsView != null)
						{
							mEquipmentTipView.ContrastTipsView.mHorizontalBoxRoot.SetAnchor(new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f));
							mEquipmentTipView.ContrastTipsView.mHorizontalBoxRoot.Alignment = new Vector2(0.33f, 0.5f);
							mEquipmentTipView.ContrastTipsView.SetChangeBtnVisibility();
							mEquipmentTipView.ContrastTipsView.MainWindow.transformPosition = new Vector2(-315, 0);
						}

						// 更新钱
						GoodVO pGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
						SetSecondCost(goodsData,pGoodsVo);

						// 设置关闭按钮的显示状态
						if (mEquipmentTipView != null)
						{
							mEquipmentClose_Btn.SetVisibility(true, false, true);
						}

					}, GoodsOwnerTypes.EquipRefine, UIViewID.Advance, new System.Collections.Generic.List<int>(new int[] { 22, 19 }));


					// 隐藏其他已选中装备的选中图片标记
					HideAllGoodsIconSelectedState();
				}
				else
				{
					// Clicking the selected icon deselects it: the selection is emptied, the mark
					// toggled off and the cost reset to 0 in white.
					selectedDbIds.Clear();
				}
				// IsSelected is read again after this toggle, so the check below sees the new
				// state.
				icon.SetSelect(!icon.IsSelected);

				if (!icon.IsSelected)
				{
					SetCostValue(0);
					SetCostTextColor(COST_COLOR_STRING);
				}
				// Refreshes name and wash state after either branch.
				SetCaiLiaoGoodsData();
			}

			// 设置关闭按钮的显示状态
			if (mEquipmentTipView != null)
			{
				mEquipmentClose_Btn.SetVisibility(true, false, true);
			}
		}


		//注册鉴定的广播
		public void OnJianDingGoodsDataEvent(EventObject obj)
		{
			// The event carries the identified item's dbid as a boxed long in its first parameter.
			DefaultEventObject defaultEvent = obj as DefaultEventObject;
			if (defaultEvent != null && defaultEvent.Param != null && defaultEvent.Param.Length > 0)
			{
				//被鉴定物品dbid
				long dbid = (long)defaultEvent.Param[0];

				// The identified item becomes the selection only if it is usable as material
				// against the current main item.
				selectedDbIds.Clear();
				//获取更新之后的数据实体
				GoodsData newGoodsData = AdvanceModule.GetGoodsDataById(dbid);
				//静态数据中更新
				SetCaiLiaoGoodsData(dbid, newGoodsData);

				// Same blocking rule as in the grid: true means the item cannot be used.
				bool isShow = AdvanceModule.CantRefineShowRedMadk(AdvanceModule.MainGoodsData, newGoodsData);
				//判断这个被鉴定的装备是否能洗练
				if (!isShow) selectedDbIds.Add(dbid);

				// Read after the in-place replacement, so the tip shows the identified data.
				Server.Data.GoodsData selectedGoodsData = GetGoodsDataInList(dbid);
				//鉴定结束之后当前材料的数量
				int totalCount = goodsDataList.Count < (3 * mTheNumberOfRows) ? 3 : goodsDataList.Count % mTheNumberOfRows > 0 ? goodsDataList.Count / mTheNumberOfRows + 1 : goodsDataList.Count / mTheNumberOfRows;
				// The row count uses the same formula as InitUIDatas; rebuilding the rows lets
				// OnGenerateEntry redraw the identified slot and its selection mark.
				mListView.ClearItems();
				mListView.AddItemData(totalCount);
				// An unusable item only gets the hint; a usable one gets the tip again and a new
				// cost.
				if (isShow)
				{
					Super.HintMainText("EquipJingLian_Text102");
				}
				else
				{
					// In this callback the comparison tip uses 0.33 alignment for the main tip
					// too, unlike the 0.27 used in OnClickGoodsIcon.
					SetCaiLiaoGoodsData();
					// 鉴定完毕重新弹出一次TIP
					Global.ShowTips(selectedGoodsData, (viewT) =>
					{
						mEquipmentTipView = viewT as EquipTipView;
						mEquipmentTipView.MainWindow.SetVisibility(false, false, false);

						mEquipmentTipView.mHorizontalBoxRoot.SetAnchor(new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f));
						mEquipmentTipView.mHorizontalBoxRoot.Alignment = new Vector2(0.33f, 0.5f);
						mEquipmentTipView.MainWindow.transformPosition = new Vector2(64, 0);
						mEquipmentTipView.MainWindow.SetVisibility(true, false, false);

						if (mEquipmentTipView.ContrastTipsView != null)
						{
							mEquipmentTipView.ContrastTipsView.mHorizontalBoxRoot.SetAnchor(new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f));
							mEquipmentTipView.ContrastTipsView.mHorizontalBoxRoot.Alignment = new Vector2(0.33f, 0.5f);
							mEquipmentTipView.ContrastTipsView.SetChangeBtnVisibility();
							mEquipmentTipView.ContrastTipsView.MainWindow.transformPosition = new Vector2(-315, 0);
						}

						mEquipmentTipView.SetCloseBtnVisibleState(UIVisibility.HitTestInvisible);
						// 设置关闭按钮的显示状态
						if (mEquipmentTipView != null)
						{
							mEquipmentClose_Btn.SetVisibility(true, false, true);
						}
						// 更新钱
						GoodVO pGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(selectedGoodsData.GoodsID);
						SetSecondCost(selectedGoodsData, pGoodsVo);
						//刷新材料红点
						AdvanceUIView.UpdateAllItemUIRedDot();
					}, GoodsOwnerTypes.EquipRefine, UIViewID.Advance, new System.Collections.Generic.List<int>(new int[] { 22, 19 }));
				}
			}
		}


		/// <summary>
		/// Linear search by dbid; null when the list is empty or holds no match.
		/// </summary>
		private GoodsData GetGoodsDataInList(long goodsDbId)
		{
			if (goodsDataList != null && goodsDataList.Count > 0)
			{
				for (int i = 0; i < goodsDataList.Count; ++i)
				{
					if (goodsDataList[i].Id == goodsDbId)
						return goodsDataList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// 更新精炼数据
		/// </summary>
		/// <param name="goodsDbId"></param>
		/// <param name="newGoodsData"></param>
		private void SetCaiLiaoGoodsData(long goodsDbId, GoodsData newGoodsData)
		{
			// Replaces only the first entry with the dbid; if none matches the list is unchanged.
			if (goodsDataList != null && goodsDataList.Count > 0)
			{
				for (int i = 0; i < goodsDataList.Count; ++i)
				{
					if (goodsDataList[i].Id == goodsDbId)
					{
						goodsDataList[i] = newGoodsData;
						return;
					}
				}
			}
		}

		/// <summary>
		/// 关闭选中的装备信息提示窗口
		/// </summary>
		private void OnCloseEquipTipsView()
		{
			// Does nothing when no tip is open; otherwise it closes the tip, hides the close
			// button and clears the module's replace data.
			if (mEquipmentTipView != null)
			{
				mEquipmentTipView.ManualCloseUI();
				mEquipmentTipView = null;
				mEquipmentClose_Btn.SetVisibility(false, false, true);
				AdvanceModule.ClearReplaceData();
			}
		}

		/// <summary>
		/// 根据数据实体DBID查找图标
		/// </summary>
		/// <returns></returns>
		public QuadGoodsIcon GetGoosdIconById(long dbId)
		{
			// Returns the first cached icon whose current goods data has the dbid, or null.
			if (listAllIcon != null && listAllIcon.Count > 0)
			{
				for (int i = 0; i < listAllIcon.Count; ++i)
				{
					if (listAllIcon[i].GoodsDataObject != null && listAllIcon[i].GoodsDataObject.Id == dbId)
					{
						return listAllIcon[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// 隐藏材料列表中的装备的选中图片
		/// </summary>
		private void HideAllGoodsIconSelectedState()
		{
			// Clears the mark on every cached icon, including icons in rows that are not currently
			// shown.
			if (listAllIcon == null || listAllIcon.Count == 0)
				return;
			for (int i = 0; i < listAllIcon.Count; ++i)
			{
				listAllIcon[i].SetSelect(false);
			}
		}

		/// <summary>
		/// 根据列表索引返回“老的”GoodsIcon
		/// </summary>
		/// <param name="arrayIndex"></param>
		/// <returns></returns>
		public QuadGoodsIcon GetGoosdIconByArrayIndex(int arrayIndex)
		{
			// The index refers to creation order in listAllIcon, not to a grid position;
			// out-of-range indices return null.
			if (listAllIcon != null && listAllIcon.Count > 0)
			{
				if (arrayIndex < listAllIcon.Count)
				{
					return listAllIcon[arrayIndex];
				}
			}
			return null;
		}

		/// <summary>
		/// 判断是否选择了进阶材料
		/// </summary>
		/// <returns></returns>
		private bool IsSelectedCostMaterial()
		{
			// True only when the selection list is non-null and holds an id.
			if (selectedDbIds != null && selectedDbIds.Count > 0)
			{
				return (selectedDbIds.Count > 0);
			}
			else
				return false;
		}

		/// <summary>
		/// 获取已选择的材料实体ID集合
		/// </summary>
		/// <returns></returns>
		private List<long> GetSelectedMaterialDBIds()
		{
			// Returns the field itself, so later clears of the selection are visible to anyone
			// still holding the list.
			return selectedDbIds;
		}

		/// <summary>
		/// 洗练界面更新
		/// </summary>
		private void OnAdvanceXiLianUpdateUI(EventObject eventObject)
		{
			// Runs after the one-key replace event: it updates the orange tip, the suit texts and,
			// for ERefine, the ironsmith state, then refreshes the whole panel through
			// SetMainGoodsData.
			GoodVO pGoodVo = null;
			if (AdvanceModule.MainGoodsData != null)
			{
				pGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(AdvanceModule.MainGoodsData.GoodsID);
			}

			bool iWheterShow = false;
			if (pGoodVo != null && !string.IsNullOrEmpty(pGoodVo.JingLianGuaDianTeXiao))
			{
				iWheterShow = AdvanceModule.WhetherShowOrangeMax(AdvanceModule.MainGoodsData, pGoodVo);
				if (mTMRichText_TiShi != null)
				{
					mTMRichText_TiShi.SetVisibility(!iWheterShow, false, false);
				}
			}
			else
			{
				mTMRichText_TiShi.SetVisibility(false, false, false);
			}
			// Suit results are recomputed first so the suit texts reflect the replaced entries.
			SetSuitAchieveBuffResult();
			// 更新UI
			if (UIType == ERefineUIType.ERefine)
			{
				EquipManager.SetIronsmithVisibleState(AdvanceModule.MainGoodsData);
			}
			// 更新界面
			SetMainGoodsData(AdvanceModule.MainGoodsData);
			// SetMainGoodsData already rebuilt the grid through InitUIDatas; the rows are cleared
			// and added again with the same ceil(count / 4), minimum 3, formula.
			int totalCount = goodsDataList.Count < (3 * mTheNumberOfRows) ? 3 : goodsDataList.Count % mTheNumberOfRows > 0 ? goodsDataList.Count / mTheNumberOfRows + 1 : goodsDataList.Count / mTheNumberOfRows;
			mListView.ClearItems();
			mListView.AddItemData(totalCount);
		}

		public void UpdataUI()
		{

		}

		/// <summary>
		/// 设置套装成就结果
		/// </summary>
		private void SetSuitAchieveBuffResult()
		{
			// Recomputes the module's current suit data before it is read below.
			AdvanceModule.Instance.GetCurrentExcellentVuffVo();
			if (AdvanceModule.Instance.ExcellentSuitVo != null)
			{
				// The shown count is capped at AllExcellentLv: with 7 achieved and a target of 5
				// the text shows 5 of 5.
				int BuffCount = AdvanceModule.Instance.mBuffAchieveGoalsCount > AdvanceModule.Instance.ExcellentSuitVo.AllExcellentLv ? AdvanceModule.Instance.ExcellentSuitVo.AllExcellentLv : AdvanceModule.Instance.mBuffAchieveGoalsCount;
				string tMinGearInfo = string.Format(Global.GetLang("EquipSuit_TextInfo"), Global.ToString_Region(BuffCount), Global.ToString_Region(AdvanceModule.Instance.ExcellentSuitVo.AllExcellentLv));
				mSuitInfo_1.text = tMinGearInfo;
				SetEquiSuitInfoText(AdvanceModule.Instance.ExcellentSuitVo.GetDescribeText_Language());
				SetEquipSuitBuff(AdvanceModule.Instance.ExcellentSuitVo.GetPropertyText_Language());
				// Float division keeps the fraction: 3 achieved of 10 gives 0.3.
				mNumProgress.value = AdvanceModule.Instance.mBuffAchieveGoalsCount / (float)AdvanceModule.Instance.ExcellentSuitVo.AllExcellentLv;
				SetVerticalBar(AdvanceModule.Instance.ExcellentSuitVo.MaxBar);
			}
			else
			{
				// With no suit data the start text is shown and the buff text emptied; progress,
				// count and divider bars are left as they were.
				SetEquiSuitInfoText(Global.GetLang("EquipSuit_StartAttr"));
				SetEquipSuitBuff("");
			}
			mHongDian_Image.SetVisibility(EquipSuitModule.DetectionSuitRedDot(4), false, false);
		}

		/// <summary>
		/// 根据分割线总数设置分割线图片与数值
		/// </summary>
		/// <param name="vVerticalBarNum"></param>
		private void SetVerticalBar(int vVerticalBarNum)
		{
			// Zero returns before clearing, so the existing dividers stay and no division by zero
			// happens.
			if (vVerticalBarNum == 0)
			{
				return;
			}

			//清空
			mVerticalBar_Canvas.ClearChildren();
			//确定分割线数值
			float vEquipmentInfoValue = mVerticalBar_Canvas.TrueSlotSize.x / vVerticalBarNum;
			// Dividers are spaced evenly across the canvas width: width 300 with 3 bars puts them
			// at 0, 100 and 200.
			for (int i = 0; i < vVerticalBarNum; i++)
			{
				//加载预设
				PrefabWidget tPrefab = PrefabWidget.LoadUI("/Game/UI/Equip/FenGeXian", false, false);
				//确定预设位置
				Vector2 vPos = new Vector2(vEquipmentInfoValue * i, 0);
				//设置分割线偏移位置
				tPrefab.transformPosition = vPos;
				//设置分割线隐藏显示
				if (i == 0)
				{
					// The divider at position 0 is hidden, since it would sit at the bar's start
					// edge.
					tPrefab.SetVisibility(false, false, false);
				}
				else
				{
					tPrefab.SetVisibility(true, false, false);
				}
				//添加子类
				mVerticalBar_Canvas.AddChild(tPrefab);
			}
		}

		/// <summary>
		/// 设置套装成就描述
		/// </summary>
		/// <param name="text"></param>
		public void SetEquiSuitInfoText(string text)
		{
			if (mEquipSuitInfoRichTextBlock != null)
			{
				mEquipSuitInfoRichTextBlock.text = text;
			}
		}
		/// <summary>
		/// 设置套装成就属性
		/// </summary>
		/// <param name="text"></param>
		public void SetEquipSuitBuff(string text)
		{
			// Unlike SetEquiSuitInfoText there is no null check, so the widget must have been
			// found by InitUIComponents.
			mEquipSuitBuff.text = text;
		}
	}
}
