/*
 * Drives two prefab-based panels. InheritanceUIItem binds one item slot: the constructor finds
 * named child widgets, then InitUIDatas fills them from the held GoodsData and its GoodVO config,
 * showing either the item with name, forge experience and attribute rows or an empty hint. A
 * non-original slot also previews a level and capped experience from its own experience plus the
 * value given to SetUIData; its delete button empties the slot and reports the side through
 * m_DeleteEquip_Dgt. DaTianShiAdvanceView holds widgets for four item slots, six property rows,
 * cost, info and buttons, filled by the owner through setters and emptied by Reset.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class InheritanceUIItem
	{
		private TMTextBlock mOperateTitle_Text;				// 操作区域的文本
		private PrefabWidget mEquipIcon_Prefab;             // 图标
		private TMButton mDeleteEquip_Btn;					// 删除按钮

		private CanvasPanel mHasEquip_Canvas;				// 当前有物品的画布
		private TMTextBlock mLeftName_Text;					// 左边的名字
		private CanvasPanel mRightName_Canvas;				// 右边的名字画布
		private TMTextBlock mRightName_Text;                // 右边的名字
		private TMTextBlock mLeftExp_Text;					// 左边的经验
		private CanvasPanel mRightExp_Canvas;				// 右边的经验画布
		private TMTextBlock mRightExp_Text;                 // 右边的经验
		private VerticalBox mAttributes_Vertical;			// 属性滚动列表

		private TMTextBlock mEmptyHint_Text;				// 空物品的提示文本
		private TMButton mPlus_Btn;							// 加号按钮
		private CanvasPanel mEmpty_Canvas;                  // 空物品的画布

		private PrefabWidget mMainWindow = null;			// 主界面预制体
		private GoodsData m_GoodsData = null;               // 装备的数据
		private GoodVO m_GoodVo = null;                     // 物品配表数据
		/// <summary>
		/// Chooses the side: true shows only the item, false also fills the right-hand name and
		/// experience preview.
		/// </summary>
		private bool m_IsOriginal = true;					// 当前是不是原始的装备
		private QuadGoodsIcon m_EquipIcon = null;           // 四边形物品图标
		/// <summary>
		/// Read only when m_IsOriginal is false; set through SetUIData and 0 by default, so the
		/// preview uses just this item's own experience until the owner passes the other side's
		/// value.
		/// </summary>
		private long m_OriginalExpe = 0;					// 原始装备的经验
		public Action<bool> m_DeleteEquip_Dgt = null;		// 删除装备回调 返回当前装备是原始还是继承

		/// <summary>
		/// 构造
		/// </summary>
		/// <param name="vPrefab"></param>
		/// <param name="vGoodsData"></param>
		/// <param name="vIsOriginal"></param>
		public InheritanceUIItem(PrefabWidget vPrefab,GoodsData vGoodsData , bool vIsOriginal)
		{
			// With a null prefab the constructor returns before any widget lookup, so every widget
			// field stays null and InitUIDatas is not run.
			if (vPrefab == null) return;

			m_IsOriginal = vIsOriginal;
			mMainWindow = vPrefab;
			m_GoodsData = vGoodsData;

			// Widgets must be found first, because InitUIDatas writes to them without null checks.
			InitUIComponents();
			InitUIDatas();
		}

		/// <summary>
		/// 初始化组件
		/// </summary>
		private void InitUIComponents()
		{
			mOperateTitle_Text = mMainWindow.GetWidgetByName("_OperateTitle_Text") as TMTextBlock;
			mEquipIcon_Prefab = mMainWindow.GetWidgetByName("_EquipIcon_Prefab") as PrefabWidget;
			mDeleteEquip_Btn = mMainWindow.GetWidgetByName("_DeleteEquip_Btn") as TMButton;
			mHasEquip_Canvas = mMainWindow.GetWidgetByName("_HasEquip_Canvas") as CanvasPanel;
			mLeftName_Text = mMainWindow.GetWidgetByName("_LeftName_Text") as TMTextBlock;
			mRightName_Canvas = mMainWindow.GetWidgetByName("_RightName_Canvas") as CanvasPanel;
			mRightName_Text = mMainWindow.GetWidgetByName("_RightName_Text") as TMTextBlock;
			mLeftExp_Text = mMainWindow.GetWidgetByName("_LeftExp_Text") as TMTextBlock;
			mRightExp_Canvas = mMainWindow.GetWidgetByName("_RightExp_Canvas") as CanvasPanel;
			mRightExp_Text = mMainWindow.GetWidgetByName("_RightExp_Text") as TMTextBlock;
			mAttributes_Vertical = mMainWindow.GetWidgetByName("_Attributes_Vertical") as VerticalBox;
			mEmptyHint_Text = mMainWindow.GetWidgetByName("_EmptyHint_Text") as TMTextBlock;
			mPlus_Btn = mMainWindow.GetWidgetByName("_Plus_Btn") as TMButton;
			mEmpty_Canvas = mMainWindow.GetWidgetByName("_Empty_Canvas") as CanvasPanel;

			// 注册按钮点击回调
			mPlus_Btn.OnClick = () => {
				// 由于需要切页 不好直接添加物品 需要玩家自己点击下方的物品
				Super.HintMainText("EquipJingLianInherit_Text10");
			};
		}

		/// <summary>
		/// 更新数据
		/// </summary>
		public void SetUIData(GoodsData vGoodsData,long vOriginalExpe = 0)
		{
			// Replaces the item and the other side's experience, then redraws everything; null
			// data sends InitUIDatas to Reset and shows the empty state.
			m_GoodsData = vGoodsData;
			m_OriginalExpe = vOriginalExpe;
			InitUIDatas();

		}

		/// <summary>
		/// 得到数据  用于处理添加物品
		/// </summary>
		/// <returns></returns>
		public GoodsData GetGoodsData()
		{
			// Null after Reset or the delete button.
			return m_GoodsData;
		}

		/// <summary>
		/// 初始化数据
		/// </summary>
		private void InitUIDatas()
		{
			// 物品图标部分
			if (m_GoodsData != null)
			{
				// 显示第一个图标
				mEquipIcon_Prefab.SetVisibility(true);
				// Each call with data wraps the same icon prefab in a new QuadGoodsIcon and adds
				// its tip event; m_EquipIcon keeps the latest wrapper, which DeleteEquip_ClickEvt
				// later clears.
				m_EquipIcon = new QuadGoodsIcon(mEquipIcon_Prefab);
				
				m_EquipIcon.AddGoodsTipEvent();
				m_EquipIcon.SetGoodsData(m_GoodsData);
			}
			else
			{
				// 隐藏图标
				mEquipIcon_Prefab.SetVisibility(false);
			}

			// 操作区域的文本
			mOperateTitle_Text.text = m_IsOriginal ? Global.GetLang("EquipJingLianInherit_Text6") : Global.GetLang("EquipJingLianInherit_Text7");

			// Title and empty hint texts are picked by side from separate language keys.
			mEmptyHint_Text.text = m_IsOriginal ? Global.GetLang("EquipJingLianInherit_Text8") : Global.GetLang("EquipJingLianInherit_Text9");

			// 继承结果的相关画布可见性控制
			mRightName_Canvas.SetVisibility(!m_IsOriginal);
			// Only the non-original side shows the right-hand canvases, which hold the preview
			// computed below.
			mRightExp_Canvas.SetVisibility(!m_IsOriginal);

			// 属性相关的文本
			if (m_GoodsData != null)
			{
				mHasEquip_Canvas.SetVisibility(true);
				mEmpty_Canvas.SetVisibility(false);
				mDeleteEquip_Btn.SetVisibility(true, false, true);

				// If the config lookup returns null, the filled canvas and delete button are shown
				// but names, experience, delete handler and attribute rows keep whatever they held
				// before.
				m_GoodVo = FlatBufferVO<GoodVO>.Instance.GetData(m_GoodsData.GoodsID);
				if (m_GoodVo != null)
				{
					// Name is the configured title followed by the name EquipeAdvanceNewVO returns
					// for the item's JieShu value.
					string nameStr = m_GoodVo.Title_Language + EquipeAdvanceNewVO.GetNameById(m_GoodsData.JieShu);
					mLeftName_Text.text = nameStr;

					mDeleteEquip_Btn.SetVisibility(true, false, true);
					// The handler is attached only here, after m_EquipIcon was created above, so
					// DeleteEquip_ClickEvt always has an icon to clear.
					mDeleteEquip_Btn.OnClick = DeleteEquip_ClickEvt;
					mLeftExp_Text.text = Global.ToString_Region(m_GoodsData.Forge_Exp);

					// 实心的更新
					mAttributes_Vertical.ClearChildren();
					// Rows were cleared just before, so repeated calls rebuild the list instead of
					// appending; each ExcellenceDic entry gets its own freshly loaded row, with
					// its key and value passed to CreatePerExcellentAtt.
					if (m_GoodsData.ExcellenceDic != null && m_GoodsData.ExcellenceDic.Count > 0)
					{
						foreach (var temp in m_GoodsData.ExcellenceDic)
						{
							// 处理单条记录
							PrefabWidget excellentPrefab = PrefabWidget.LoadUI("/Game/UI/Advance/JICShuXing");
							CreatePerExcellentAtt(excellentPrefab, temp.Key, temp.Value);
							mAttributes_Vertical.AddChild(excellentPrefab);
						}
					}

					// 空心的更新
					if (!m_IsOriginal)
					{
						// Example: 300 passed in as the original experience plus this item's 250
						// gives 550, which GetShowGradeLevel turns into a level and the text below
						// caps.
						long totalExpe = m_OriginalExpe + m_GoodsData.Forge_Exp;
						string rNameStr = m_GoodVo.Title_Language + EquipeAdvanceNewVO.GetNameById(GetShowGradeLevel(m_GoodVo.ID,totalExpe));
						int[] temp = m_GoodVo.NewGetJingLianLvUpCostExpArray();
						// 计算当前强化最高经验值上限
						int maxCanTotalExpe = 0;
						// The cap is the sum of all per-level costs; with a null or empty cost
						// array it stays 0, so any positive total displays as 0.
						if (temp != null && temp.Length != 0)
						{
							for (int i = 0; i < temp.Length; i++)
							{
								maxCanTotalExpe += temp[i];
							}
						}

						// 更新文本
						mRightName_Text.text = rNameStr;
						// Example: costs {100, 200, 300} sum to 600, so a total of 650 displays
						// 600, while the name above still uses the level computed from the full
						// 650.
						mRightExp_Text.text = Global.ToString_Region(totalExpe > maxCanTotalExpe ? maxCanTotalExpe : totalExpe);
					}
				}
			}
			else
			{
				Reset();
			}
		}

		/// <summary>
		/// 通过总经验值得到当前的强化等级
		/// </summary>
		private int GetShowGradeLevel(int vGoodsId, long vTotalExperience)
		{
			// Walks the per-level cost array, subtracting each cost while experience strictly
			// exceeds it; returns 0 when the config or the array is missing, otherwise a value
			// clamped to GetMaxJieShu().
			int minLv = 0;

			long expLeft = vTotalExperience;
			GoodVO goodInfo = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsId);
			if (goodInfo != null)
			{
				int[] needExpArray = goodInfo.NewGetJingLianLvUpCostExpArray();
				if (needExpArray != null && needExpArray.Length != 0)
				{
					// 计算最大能升的等级
					for (int i = 0; i < needExpArray.Length; i++)
					{
						// Example with costs {100, 200, 300}: 150 leaves 50 after the first step
						// and stops at 2; 0 stops at 1; 700 passes all three with 100 left and
						// gets 4.
						if (expLeft > needExpArray[i])
						{
							expLeft -= needExpArray[i];
							minLv = i + 1;
							// Fires only after the last cost, when experience remains beyond every
							// step, giving one past the array length.
							if (minLv == needExpArray.Length && expLeft > 0)
							{
								minLv++;
							}
						}
						else if (expLeft == needExpArray[i])
						{
							expLeft = 0;
							// An exact match counts as completing the step, so 100 with costs
							// {100, ...} gives 2, and 600 with {100, 200, 300} reaches the last
							// step with 300 left and gives 4.
							minLv = i + 2;
							break;
						}
						else
						{
							// Experience below this step's cost: the result is the step's
							// one-based index.
							minLv = i + 1;
							break;
						}
					}

					// Clamp so results past the array, like 4 above, never exceed the highest
					// value EquipeAdvanceNewVO reports.
					minLv = minLv >= EquipeAdvanceNewVO.GetMaxJieShu() ? EquipeAdvanceNewVO.GetMaxJieShu() : minLv;
				}

			}

			return minLv;
		}

		/// <summary>
		/// 删除装备
		/// </summary>
		private void DeleteEquip_ClickEvt()
		{
			// Clears the stored item and config and empties the icon, then tells the owner which
			// side was emptied by passing m_IsOriginal.
			m_GoodsData = null;
			m_GoodVo = null;
			m_EquipIcon.SetGoodsData(m_GoodsData);
			mEquipIcon_Prefab.SetVisibility(false);
			m_DeleteEquip_Dgt?.Invoke(m_IsOriginal);
		}

		/// <summary>
		/// 填充卓越属性详细
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		private void CreatePerExcellentAtt(PrefabWidget excellentPrefab,long key, double value)
		{
			// Row widgets are looked up before the data check; InitUIDatas only calls this once
			// m_GoodVo is set.
			if (excellentPrefab == null) return;

			TMRichTextBlock excellenceLvText = excellentPrefab.GetWidgetByName("TMText_LV") as TMRichTextBlock;
			TMRichTextBlock showPropTextWidget = excellentPrefab.GetWidgetByName("TMText_1") as TMRichTextBlock;
			TMRichTextBlock excellentBaseValueText = excellentPrefab.GetWidgetByName("TMText_2") as TMRichTextBlock;

			if (m_GoodVo == null || m_GoodsData == null) return;

			// The config is found from the item's suit id, the id derived from the store key and
			// the item's ExcellenceInfo; a null result blanks the level hint and both property
			// texts.
			ExcellentPropVO excellentPropVO = ExcellentPropTable.GetExcellentPropVO(m_GoodVo.NewSuitID
				, GoodsManager.GetIDByStoreKey(key), m_GoodsData.ExcellenceInfo);

			string excellentLvText = string.Empty;

			if (excellentPropVO != null)
			{
				excellentLvText = ExcellentAttrLvVO.GetLvHintByAttributeTypeAndKey(excellentPropVO.ExcellentPropKey, excellentPropVO.AttrType, value);
			}

			excellenceLvText.text = excellentLvText;

			ShowPropertyItemData showPropertyItemData = null;

			if (excellentPropVO != null)
			{
				showPropertyItemData = ShowPropertyItemData.GetPropStrWithColor(excellentPropVO, value);
			}

			if (showPropertyItemData != null)
			{
				// Rich text: the name sits inside a style tag named by NameColor; the value line
				// repeats that tag and appends ShowTag after it closes.
				showPropTextWidget.text = string.Format("<{0}>{1}</>", showPropertyItemData.NameColor, showPropertyItemData.ShowName);

				excellentBaseValueText.text = string.Format("<{0}>{1}</>{2}", showPropertyItemData.NameColor, showPropertyItemData.ShowValue, showPropertyItemData.ShowTag);
			}
			else
			{
				showPropTextWidget.text = string.Empty;
				excellentBaseValueText.text = string.Empty;
			}
		}

		public void Reset()
		{
			// Public so the owner can empty the slot, and used by InitUIDatas for null data;
			// clears data and attribute rows, hides icon and delete button and shows the empty
			// canvas.
			m_GoodsData = null;
			m_GoodVo = null;
			mEquipIcon_Prefab.SetVisibility(false);
			mHasEquip_Canvas.SetVisibility(false);
			mEmpty_Canvas.SetVisibility(true);
			mDeleteEquip_Btn.SetVisibility(false, false, true);
			mAttributes_Vertical.ClearChildren();
		}
	}


	public class DaTianShiAdvanceView
	{
		/// <summary>
		/// Number of property rows the constructor builds; mAdvancePropertyItemViewArray is sized
		/// with a literal 6, so the two must stay equal or the constructor loop writes past the
		/// array.
		/// </summary>
		public const int PROPERTY_COUNT = 6;
		/// <summary>
		/// Colour Reset passes to SetCostTextColor to restore the cost text.
		/// </summary>
		public const string COST_COLOR_STRING = "ffffff";

		// 画布
		public CanvasPanel mDaTianShiAdvanceCanvasPanel;
		
		// 物品格子
		public QuadGoodsIcon mMainGoodsIcon;
		public QuadGoodsIcon mAssistIcon0;
		public QuadGoodsIcon mAssistIcon1;
		public QuadGoodsIcon mResultGoodsIcon;
		
		// 取出按钮
		public TMButton mMainQuChuButton;
		public TMButton mAssistQuChuButton0;
		public TMButton mAssistQuChuButton1;

		// 消耗的金钱图片文本
		public TMImage mCostImage;
		public TextBlock mCostTextBlock;

		// 精炼按钮
		public TMButton mAdvanceButton;

		// 说明文字
		public TextBlock mInfoTextBlock;

		// 属性文本
		public ScrollBox DScrollBox;
		public AdvancePropertyItemView[] mAdvancePropertyItemViewArray=new AdvancePropertyItemView[6];

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="prefabWidget"></param>
		public DaTianShiAdvanceView(PrefabWidget prefabWidget)
		{
			// With a null prefab every field stays null; the guarded setters then do nothing, but
			// Reset and ResetPropertyItemViewList need the icons and rows built here.
			if (prefabWidget != null)
			{
				mDaTianShiAdvanceCanvasPanel = prefabWidget.GetWidgetByName("DaTianShiCanvasPanel") as CanvasPanel;

				// 物品格子
				PrefabWidget mainGoodsIconWidget = prefabWidget.GetWidgetByName("DMainIcon") as PrefabWidget;
				if (mainGoodsIconWidget != null)
				{
					mMainGoodsIcon = new QuadGoodsIcon(mainGoodsIconWidget);
					// Each input slot shows forge level and gets a tip event; the result slot
					// instead gets its own click handler below.
					mMainGoodsIcon.ShowForgeLevel = true;

					mMainGoodsIcon.AddGoodsTipEvent();
				}
				PrefabWidget assistGoodsIconWidget0 = prefabWidget.GetWidgetByName("DAssistIcon0") as PrefabWidget;
				if (assistGoodsIconWidget0 != null)
				{
					mAssistIcon0 = new QuadGoodsIcon(assistGoodsIconWidget0);
					mAssistIcon0.ShowForgeLevel = true;

					mAssistIcon0.AddGoodsTipEvent();
				}
				PrefabWidget assistGoodsIconWidget1 = prefabWidget.GetWidgetByName("DAssistIcon1") as PrefabWidget;
				if (assistGoodsIconWidget1 != null)
				{
					mAssistIcon1 = new QuadGoodsIcon(assistGoodsIconWidget1);
					mAssistIcon1.ShowForgeLevel = true;

					mAssistIcon1.AddGoodsTipEvent();
				}
				PrefabWidget resultGoodsIconWidget = prefabWidget.GetWidgetByName("DResultIcon") as PrefabWidget;
				if (resultGoodsIconWidget != null)
				{
					mResultGoodsIcon = new QuadGoodsIcon(resultGoodsIconWidget);
					mResultGoodsIcon.ShowForgeLevel = true;

					mResultGoodsIcon.OnClick = () =>
					{
						// Reads GoodsDataObject at click time, so the tips show whatever the
						// result icon holds then, as a self-bag item from the Bag view.
						Global.ShowTips(mResultGoodsIcon.GoodsDataObject, null, GoodsOwnerTypes.SelfBag, UIViewID.Bag, new List<int>() { 0, 1, 2, 13 }, false, false);
					};
				}
				
				// 取出按钮
				mMainQuChuButton = prefabWidget.GetWidgetByName("DMainQuChuButton") as TMButton;
				mAssistQuChuButton0 = prefabWidget.GetWidgetByName("DAssistQuChuButton0") as TMButton;
				mAssistQuChuButton1 = prefabWidget.GetWidgetByName("DAssistQuChuButton1") as TMButton;
				
				// 属性文本
				DScrollBox = prefabWidget.GetWidgetByName("DScrollBox") as ScrollBox;
				// Clearing first leaves only the rows built here, in the same order as the array
				// indexes the SetProperty methods use.
				DScrollBox.ClearChildren();
				for (int i = 0; i < PROPERTY_COUNT; i++)
				{
					PrefabWidget propertyItemWidget = PrefabWidget.LoadUI("/Game/UI/Advance/AdvanceItem");
					DScrollBox.AddChild(propertyItemWidget);

					RichTextBlock oldText = propertyItemWidget.GetWidgetByName("ZOldRichTextBlock") as RichTextBlock;
					RichTextBlock newText = propertyItemWidget.GetWidgetByName("ZNewRichTextBlock") as RichTextBlock;

					// Each row view keeps the row widget and its old and new text blocks.
					mAdvancePropertyItemViewArray[i]= new AdvancePropertyItemView();
					mAdvancePropertyItemViewArray[i].SetCanvasPanelWidget(propertyItemWidget);
					mAdvancePropertyItemViewArray[i].SetOldTextWidget(oldText);
					mAdvancePropertyItemViewArray[i].SetNewTextWidget(newText);
				}
				
				// 消耗的金钱图片文本
				mCostImage = prefabWidget.GetWidgetByName("DCostImage") as TMImage;
				mCostTextBlock = prefabWidget.GetWidgetByName("DCostTextBlock") as TextBlock;

				// 精炼按钮
				mAdvanceButton = prefabWidget.GetWidgetByName("DAdvanceButton") as TMButton;

				// 说明文字
				mInfoTextBlock = prefabWidget.GetWidgetByName("DInfoTextBlock") as TextBlock;
			}
		}

		/// <summary>
		/// 设置可见性
		/// </summary>
		/// <param name="visibility"></param>
		public void SetVisibility(UIVisibility visibility)
		{
			if (mDaTianShiAdvanceCanvasPanel != null)
			{
				mDaTianShiAdvanceCanvasPanel.Visibility = visibility;
			}
		}

		/// <summary>
		/// 设置物品格子数据
		/// </summary>
		public void SetMainGoodsData(GoodsData goodsData)
		{
			if (mMainGoodsIcon != null)
			{
				mMainGoodsIcon.SetGoodsData(goodsData);
			}

			// Only shows the take-out button; null leaves its visibility unchanged, and it is
			// hidden by ResetMainGoodsIcon or Reset.
			if (goodsData!=null)
			{
				SetMainQuChuButtonVisibility(UIVisibility.Visible);
			}
		}
		public GoodsData ResetMainGoodsIcon()
		{
			if (mMainGoodsIcon != null)
			{
				// Captured before Reset so the caller gets back what was in the slot; null is
				// returned when the icon was never created.
				GoodsData returnGoodsData=mMainGoodsIcon.GoodsDataObject;

				mMainGoodsIcon.Reset();

				SetMainQuChuButtonVisibility(UIVisibility.Hidden);

				return returnGoodsData;
			}

			return null;
		}
		/// <summary>
		/// Same contract as SetMainGoodsData, for the first assist slot and its button.
		/// </summary>
		public void SetAssistGoodsData0(GoodsData goodsData)
		{
			if (mAssistIcon0 != null)
			{
				mAssistIcon0.SetGoodsData(goodsData);
			}
			
			if (goodsData != null)
			{
				SetAssistQuChuButtonVisibility0(UIVisibility.Visible);
			}
		}
		/// <summary>
		/// Same as ResetMainGoodsIcon, for the first assist slot.
		/// </summary>
		public GoodsData ResetAssistGoodsIcon0()
		{
			if (mAssistIcon0 != null)
			{
				GoodsData returnGoodsData = mAssistIcon0.GoodsDataObject;

				mAssistIcon0.Reset();

				SetAssistQuChuButtonVisibility0(UIVisibility.Hidden);

				return returnGoodsData;
			}

			return null;
		}
		/// <summary>
		/// Same contract as SetMainGoodsData, for the second assist slot.
		/// </summary>
		public void SetAssistGoodsData1(GoodsData goodsData)
		{
			if (mAssistIcon1 != null)
			{
				mAssistIcon1.SetGoodsData(goodsData);
			}

			if (goodsData != null)
			{
				SetAssistQuChuButtonVisibility1(UIVisibility.Visible);
			}
		}
		public GoodsData ResetAssistGoodsIcon1()
		{
			if (mAssistIcon1 != null)
			{
				GoodsData returnGoodsData = mAssistIcon1.GoodsDataObject;

				mAssistIcon1.Reset();

				SetAssistQuChuButtonVisibility1(UIVisibility.Hidden);

				return returnGoodsData;
			}

			return null;
		}
		
		public void SetResultGoodsData(GoodsData goodsData)
		{
			if (mResultGoodsIcon != null)
			{
				mResultGoodsIcon.SetGoodsData(goodsData);
			}
		}
		public void SetResultGoodsId(int goodsId)
		{
			if (mResultGoodsIcon != null)
			{
				// Shows the result from an id with a count of 1 instead of a full GoodsData.
				mResultGoodsIcon.SetGoodsId(goodsId, 1);
			}
		}

		public void ResetResultGoodsIcon()
		{
			if (mResultGoodsIcon != null)
			{
				mResultGoodsIcon.Reset();
			}
		}

		/// <summary>
		/// 设置属性文本可见性
		/// </summary>
		/// <param name="index"></param>
		/// <param name="visibility"></param>
		public void SetPropertyItemVisibility(int index, UIVisibility visibility)
		{
			// Skipped unless TMTools.CheckArrayBound accepts the index and the row exists.
			if (TMTools.CheckArrayBound(mAdvancePropertyItemViewArray, index) && mAdvancePropertyItemViewArray[index] != null)
			{
				mAdvancePropertyItemViewArray[index].SetVisibility(visibility);
			}
		}

		/// <summary>
		/// 设置属性文本
		/// </summary>
		/// <param name="index"></param>
		/// <param name="text"></param>
		public void SetPropertyOldText(int index, string text)
		{
			if (TMTools.CheckArrayBound(mAdvancePropertyItemViewArray, index) && mAdvancePropertyItemViewArray[index] != null)
			{
				mAdvancePropertyItemViewArray[index].SetOldText(text);
			}
		}

		public void SetPropertyNewText(int index, string text)
		{
			if (TMTools.CheckArrayBound(mAdvancePropertyItemViewArray, index) && mAdvancePropertyItemViewArray[index] != null)
			{
				mAdvancePropertyItemViewArray[index].SetNewText(text);
			}
		}

		public void SetCostImageType(MoneyTypes moneyTypes)
		{
			// A money type with no CoinVO leaves the current image unchanged.
			CoinVO coinVO = CoinVO.GetDataByMoneyType(moneyTypes);
			if (coinVO != null)
			{
				SetCostImage(coinVO.Image);
			}
		}
		
		public void SetCostImage(string pathFilename)
		{
			if (mCostImage != null)
			{
				mCostImage.SetSprite(pathFilename);
			}
		}

		public void SetCostValue(int cost)
		{
			// Formats with Global.ToString_Region before writing the text.
			SetCostText(Global.ToString_Region(cost));
		}

		public void SetCostText(string text)
		{
			if (mCostTextBlock != null)
			{
				mCostTextBlock.text = text;
			}
		}

		public void SetInfoText(string text)
		{
			if (mInfoTextBlock != null)
			{
				mInfoTextBlock.text = text;
			}
		}

		public void SetCostTextColor(string colorString)
		{
			if (mCostTextBlock != null)
			{
				mCostTextBlock.SetColor(colorString);
			}
		}

		public void SetMainQuChuButtonVisibility(UIVisibility visibility)
		{
			if (mMainQuChuButton != null)
			{
				mMainQuChuButton.Visibility = visibility;
			}
		}

		public void SetAssistQuChuButtonVisibility0(UIVisibility visibility)
		{
			if (mAssistQuChuButton0 != null)
			{
				mAssistQuChuButton0.Visibility = visibility;
			}
		}
		public void SetAssistQuChuButtonVisibility1(UIVisibility visibility)
		{
			if (mAssistQuChuButton1 != null)
			{
				mAssistQuChuButton1.Visibility = visibility;
			}
		}

		public void RegisterQuChuMainEvent(Action quChuMainAction)
		{
			if (mMainQuChuButton != null)
			{
				// Assignment replaces any handler set earlier instead of adding another.
				mMainQuChuButton.OnClick = quChuMainAction;
			}
		}

		public void RegisterQuChuAssistEvent0(Action quChuAssistAction)
		{
			if (mAssistQuChuButton0 != null)
			{
				mAssistQuChuButton0.OnClick = quChuAssistAction;
			}
		}
		public void RegisterQuChuAssistEvent1(Action quChuAssistAction)
		{
			if (mAssistQuChuButton1 != null)
			{
				mAssistQuChuButton1.OnClick = quChuAssistAction;
			}
		}

		public void RegisterAdvanceEvent(Action advanceAction)
		{
			if (mAdvanceButton != null)
			{
				mAdvanceButton.OnClick = advanceAction;
			}
		}

		/// <summary>
		/// 重置属性显示.
		/// </summary>
		public void ResetPropertyItemViewList()
		{
			for (int i = 0; i < mAdvancePropertyItemViewArray.Length; i++)
			{
				// No null check: relies on the constructor having filled every slot.
				mAdvancePropertyItemViewArray[i].SetVisibility(UIVisibility.Hidden);
			}
		}

		public void Reset()
		{
			// Resets all four icons directly, so each icon widget must have been found by the
			// constructor; then hides the take-out buttons and rows and sets the cost to 0 in
			// COST_COLOR_STRING.
			mMainGoodsIcon.Reset();
			mAssistIcon0.Reset();
			mAssistIcon1.Reset();
			mResultGoodsIcon.Reset();

			SetMainQuChuButtonVisibility(UIVisibility.Hidden);
			SetAssistQuChuButtonVisibility0(UIVisibility.Hidden);
			SetAssistQuChuButtonVisibility1(UIVisibility.Hidden);

			ResetPropertyItemViewList();

			SetCostValue(0);
			SetCostTextColor(COST_COLOR_STRING);
		}

		public void RefreshResultGoodsIcon()
		{
			if (mResultGoodsIcon != null)
			{
				// Does nothing if the result icon was never created.
				mResultGoodsIcon.RefreshData();
			}
		}

	}
}
