/*
 * Base view for one selected item's info: its name, level, icon and power, plus its basic and
 * addition attribute rows. It also runs a cooldown-gated lock/unlock flow on the addition
 * attributes. OnOpen takes the shared XingHunAtributeModule and the label widgets, then InitData
 * sets the cooldown and subscribes to the XHLock event. RefreshAdditionAttrPanel in ShowAll mode
 * rebuilds mModule.LockedIndexList and mAddAttrWidgetList side by side. A lock click stores the
 * row index in mModule.LockIndex and sends a request. The XHLock reply then writes the result into
 * that list slot, and RefreshSuoUI redraws the buttons from it.
 */
using Server.Data;
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.Network;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class XingMingBase : UIView
	{
		/// <summary>
		/// Shared module holding the selection (LastSelectID), the pending LockIndex and the
		/// per-row lock states.
		/// </summary>
		public XingHunAtributeModule mModule;

		public TextBlock mNameText;

		public TextBlock mZhanLiText;

		public PrefabWidget mIcon;

		public TextBlock mLevelText;

		public TextBlock mNothingText;

		public TMGridCanvasPanel mBasicGrid;

		/// <summary>
		/// Widgets for active addition rows only, in the same order as mModule.LockedIndexList, so
		/// RefreshSuoUI can index both with one counter.
		/// </summary>
		public List<PrefabWidget> mAddAttrWidgetList = new List<PrefabWidget>();

		public int mLockIndex;

		/// <summary>
		/// Time of the last accepted lock request, in the units of Global.GetCorrectLocalTime;
		/// InitData sets it to the open time.
		/// </summary>
		public long mLastLockTick = 0L;

		/// <summary>
		/// Minimum gap between accepted lock requests, overwritten from the StarLockCD config value
		/// in InitData.
		/// </summary>
		public long mTimeLimit = 1000L;

		/// <summary>
		/// UpdateRefresh draws its countdown only while this is true.
		/// </summary>
		public bool mStartTimer = false;

		protected internal override void OnOpen(params object[] parameters)
		{
			// The module must be set before InitData, because the XHLock handler and the click
			// delegates read it.
			this.mModule = ModuleManager.Instance.OpenUILogic<XingHunAtributeModule>(new object[0]);
			this.mNameText = (this.mMainWindow.GetWidgetByName("NameText") as TextBlock);
			this.mZhanLiText = (this.mMainWindow.GetWidgetByName("zhanLiText") as TextBlock);
			this.mLevelText = (this.mMainWindow.GetWidgetByName("LevelText") as TextBlock);
			this.mIcon = (this.mMainWindow.GetWidgetByName("InfoIcon") as PrefabWidget);
			this.mNothingText = (this.mMainWindow.GetWidgetByName("NothingTipText") as TextBlock);
			this.InitData();
		}

		public void InitData()
		{
			this.mTimeLimit = UnifiedConfig.SpecialPara.GetIntData("StarLockCD");
			this.mLastLockTick = Global.GetCorrectLocalTime();
			// From here on, every XHLock event calls RefreshLockBtnStyle, which expects a bool as
			// its first parameter.
			base.RegisterUIEvent(EventType.XHLock, new Action<EventObject>(this.RefreshLockBtnStyle));
		}

		/// <summary>
		/// Writes the time left until the timestamp next reaches a multiple of 86400 seconds, with
		/// no zero padding.
		/// </summary>
		public void UpdateRefresh(TextBlock timeText)
		{
			if (this.mStartTimer)
			{
				long correctLocalTime = Global.GetCorrectLocalTime();
				// Milliseconds become whole seconds, then the remainder modulo one day; for
				// example 82800000 ms gives 82800.
				int secondsOfDay = (int)(correctLocalTime / 1000L % 86400L);
				int secondsLeft = 86400 - secondsOfDay;
				// Clamps to zero so a negative count is never formatted.
				if (!(secondsLeft > 0))
				{
					secondsLeft = 0;
				}
				// The format shrinks with the value: 3600 gives "1:0:0", 125 gives "2:5", and 42
				// gives "42".
				if (secondsLeft / 3600 == 0)
				{
					if (secondsLeft / 60 == 0)
					{
						timeText.text = string.Format(Global.GetLang("{0}"), secondsLeft % 3600 % 60);
					}
					else
					{
						timeText.text = string.Format(Global.GetLang("{0}:{1}"), secondsLeft % 3600 / 60, secondsLeft % 3600 % 60);
					}
				}
				else
				{
					timeText.text = string.Format(Global.GetLang("{0}:{1}:{2}"), secondsLeft % 86400 / 3600, secondsLeft % 3600 / 60, secondsLeft % 3600 % 60);
				}
			}
		}

		/// <summary>
		/// Applies the server's lock result to the row saved in mModule.LockIndex by the click
		/// handler, then redraws the buttons and the cost. If the selected item is no longer found,
		/// nothing changes.
		/// </summary>
		public void RefreshLockBtnStyle(EventObject obj)
		{
			DefaultEventObject defaultEventObject = obj as DefaultEventObject;
			bool isLock = (bool)defaultEventObject.Param[0];
			GoodsData goodsDataByDbID = GoodsManager.GetGoodsDataByDbID(this.mModule.LastSelectID, 0);
			if (goodsDataByDbID == null)
			{
				return;
			}
			int activedAttrNum = XingMingManager.GetActivedAttrNum(goodsDataByDbID.Forge_level);
			this.mModule.LockedIndexList[this.mModule.LockIndex] = isLock;
			this.RefreshSuoUI(activedAttrNum);
			// Virtual hook, empty here, so subclasses can update cost displays after a lock
			// change.
			this.RefreshCost();
		}

		public virtual void RefreshCost()
		{
		}
		
		/// <summary>
		/// The lock button shows on locked rows. The unlock button shows on unlocked rows only
		/// while fewer than activeAttrNum - 1 rows are locked, so at least one active attribute
		/// stays unlocked. With 4 active and 3 locked, 3 &lt; 3 fails and unlocked rows hide both
		/// buttons.
		/// </summary>
		public void RefreshSuoUI(int activeAttrNum)
		{
			int count = this.mModule.LockedIndexList.FindAll((bool x) => x).Count;
			for (int i = 0; i < this.mModule.LockedIndexList.Count; i++)
			{
				TMButton lockBtn = this.mAddAttrWidgetList[i].GetWidgetByName("LockBtn") as TMButton;
				TMButton unlockBtn = this.mAddAttrWidgetList[i].GetWidgetByName("UnlockBtn") as TMButton;
				if (!this.mModule.LockedIndexList[i])
				{
					if (count < activeAttrNum - 1)
					{
						this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Hidden, UIVisibility.Visible);
					}
					else
					{
						this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Hidden, UIVisibility.Hidden);
					}
				}
				else if (this.mModule.LockedIndexList[i])
				{
					this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Visible, UIVisibility.Hidden);
				}
			}
		}

		/// <summary>
		/// Fills name (with quality color), "Lv.current/max", power and icon from the goods data
		/// and its config records.
		/// </summary>
		public void RefreshBasicInfoPanel(GoodsData data)
		{
			GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
			XingHunBasicVO basicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);
			this.mNameText.text = goodVO.Title_Language;
			this.mNameText.SetColor(GoodsManager.GetGoodsColor(data.GoodsID));
			this.mLevelText.text = string.Format("Lv.{0}/{1}", Global.ToString_Region(data.Forge_level), Global.ToString_Region(basicVO.MaxLevel));
			this.mZhanLiText.text = Global.ToString_Region((int)GoodsManager.GetEquipZhanLi(data, true));
			QuadGoodsIcon quadGoodsIcon = new QuadGoodsIcon(this.mIcon, null);
			quadGoodsIcon.GoodsDataObject = data;
		}

		public void RefreshBasicAttrPanel(GoodsData data)
		{
			XingHunBasicVO basicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);
			this.mBasicGrid.ClearChildren();
			// Index i also reads LvUpAddProValList, so that list must be at least as long as
			// BasicInfoList.
			for (int i = 0; i < basicVO.BasicInfoList.Count; i++)
			{
				PrefabWidget prefabWidget = PrefabWidget.LoadUI("/Game/UI/XingMing/BasicAtributeItem", false, false);
				(prefabWidget.GetWidgetByName("Name") as TextBlock).text = XingMingManager.GetAttrNameByType(basicVO.BasicInfoList[i].AttrType);
				(prefabWidget.GetWidgetByName("Value") as TextBlock).text = XingMingManager.GetShowBasicValue(data, basicVO.BasicInfoList[i], basicVO.LvUpAddProValList[i], false).ToString();
				this.mBasicGrid.AddChildToReposition(prefabWidget, true);
			}
		}

		/// <summary>
		/// Rebuilds the addition rows from either the saved props or, with isFresh, the
		/// not-yet-saved ones. Rows past the active count get a mask and a level hint. In quick
		/// mode, ShowLocked and ShowAll leave those rows out entirely.
		/// </summary>
		public void RefreshAdditionAttrPanel(GoodsData data, TMGridCanvasPanel grid, ShowType type = ShowType.None, bool isFresh = false, bool isQuickXL = false)
		{
			grid.ClearChildren();
			this.mAddAttrWidgetList.Clear();
			List<ExtPropData> list = (!isFresh) ? data.Star_WashProps : data.Star_Wash_NotSaveProps;
			// Cleared for every type; only ShowAll refills it, so after the other types it stays
			// empty.
			this.mModule.LockedIndexList.Clear();
			string itemPath = (!isQuickXL) ? "/Game/UI/XingMing/AddtionAtributeItem" : "/Game/UI/XingMing/Xilian_Item";
			for (int i = 0; i < list.Count; i++)
			{
				int activedAttrNum = XingMingManager.GetActivedAttrNum(data.Forge_level);
				PrefabWidget prefabWidget = PrefabWidget.LoadUI(itemPath, false, false);
				XingHunAddPropertyVO propertyVO = ConfigVO<XingHunAddPropertyVO>.Instance.GetData(list[i].PropID);
				int addAttrColor = XingMingManager.GetAddAttrColor(propertyVO, (int)list[i].PropValue);
				(prefabWidget.GetWidgetByName("Name") as RichTextBlock).text = string.Format(XingMingManager.GetRichTextStr(addAttrColor), XingMingManager.GetAttrNameByType(propertyVO.AttrID));
				(prefabWidget.GetWidgetByName("Bar") as ProgressBar).SetValue((float)(list[i].PropValue / 100.0));
				(prefabWidget.GetWidgetByName("ProgressValueText") as RichTextBlock).text = string.Format(XingMingManager.GetRichTextStr(addAttrColor), XingMingManager.GetShowAddValue(list[i].PropValue, propertyVO) + "/" + XingMingManager.GetShowAddValue(100.0, propertyVO));
				TMButton lockBtn = null;
				TMButton unlockBtn = null;
				// PropValue is on a 0..100 scale: the bar gets PropValue/100 (50 gives 0.5), and
				// the text shows the value against the value at 100.
				switch (type)
				{
				case ShowType.None:
					// Rows are 1-based against the active count, so with 2 active attributes,
					// indices 2 and up get the mask.
					if (i + 1 > activedAttrNum)
					{
						this.SetUnlockAttr(prefabWidget, true);
						this.SetLockInfoText(prefabWidget, i, true);
					}
					grid.AddChildToReposition(prefabWidget, true);
					break;
				case ShowType.ShowLocked:
					if (i < activedAttrNum)
					{
						lockBtn = (prefabWidget.GetWidgetByName("LockBtn") as TMButton);
						unlockBtn = (prefabWidget.GetWidgetByName("UnlockBtn") as TMButton);
						// Lock state is read from the saved props even when isFresh shows the
						// unsaved list, and the unlock button is never shown in this mode.
						if (data.Star_WashProps[i].isLock)
						{
							this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Visible, UIVisibility.Hidden);
						}
						else
						{
							this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Hidden, UIVisibility.Hidden);
						}
						grid.AddChildToReposition(prefabWidget, true);
					}
					else if (!isQuickXL)
					{
						this.SetUnlockAttr(prefabWidget, true);
						this.SetLockInfoText(prefabWidget, i, true);
						grid.AddChildToReposition(prefabWidget, true);
					}
					break;
				// Interactive mode: both buttons send the same toggle request, and the row's lock
				// state is recorded for RefreshSuoUI.
				case ShowType.ShowAll:
					if (i < activedAttrNum)
					{
						lockBtn = (prefabWidget.GetWidgetByName("LockBtn") as TMButton);
						unlockBtn = (prefabWidget.GetWidgetByName("UnlockBtn") as TMButton);
						this.LockBtnClick(i, lockBtn);
						this.LockBtnClick(i, unlockBtn);
						this.mModule.LockedIndexList.Add(list[i].isLock);
						int count = list.FindAll((ExtPropData x) => x.isLock).Count;
						if (list[i].isLock)
						{
							this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Visible, UIVisibility.Hidden);
						}
						else if (count < XingMingManager.GetActivedAttrNum(data.Forge_level) - 1)
						{
							this.SetLockBtnStyle(lockBtn, unlockBtn, UIVisibility.Hidden, UIVisibility.Visible);
						}
						// Only active rows are added, keeping this list aligned with
						// LockedIndexList.
						this.mAddAttrWidgetList.Add(prefabWidget);
						grid.AddChildToReposition(prefabWidget, true);
					}
					else if (!isQuickXL)
					{
						this.SetUnlockAttr(prefabWidget, true);
						this.SetLockInfoText(prefabWidget, i, true);
						grid.AddChildToReposition(prefabWidget, true);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Both the lock and the unlock button get this handler, since the server decides the new
		/// state. Example: limit 1000, last tick 5000, click at 5600 gives 600 &lt; 1000, so a hint
		/// shows and the tick stays.
		/// </summary>
		public void LockBtnClick(int index, TMButton btn)
		{
			btn.OnClick = delegate
			{
				long correctLocalTime = Global.GetCorrectLocalTime();
				// The tick updates only on accepted clicks, so rejected clicks don't extend the
				// wait.
				if (correctLocalTime - this.mLastLockTick >= this.mTimeLimit)
				{
					this.mModule.LockIndex = index;
					this.mModule.SendLockAttr();
					this.mLastLockTick = correctLocalTime;
				}
				else
				{
					Super.HintMainText("XM_OpQuickly", false, false);
				}
			};
		}

		/// <summary>
		/// Same throttled request as LockBtnClick, attached to the given unlock button.
		/// </summary>
		public void UnLockBtnClick(int index, GoodsData data, TMButton lockBtn, TMButton UnLockBtn)
		{
			UnLockBtn.OnClick = delegate
			{
				long correctLocalTime = Global.GetCorrectLocalTime();
				if (correctLocalTime - this.mLastLockTick >= this.mTimeLimit)
				{
					this.mModule.LockIndex = index;
					this.mModule.SendLockAttr();
					this.mLastLockTick = correctLocalTime;
				}
				else
				{
					Super.HintMainText("XM_OpQuickly", false, false);
				}
			};
		}

		public void SetLockBtnStyle(TMButton lockBtn, TMButton UnLockBtn, UIVisibility v1, UIVisibility v2)
		{
			lockBtn.Visibility = v1;
			UnLockBtn.Visibility = v2;
		}

		public void SetUnlockAttr(PrefabWidget addAttr, bool show)
		{
			TMImage tMImage = addAttr.GetWidgetByName("TMImage_zhezhao") as TMImage;
			tMImage.SetVisibility(show, false, false);
		}

		/// <summary>
		/// Shows the level required to reach index + 1 active attributes.
		/// </summary>
		public void SetLockInfoText(PrefabWidget addAttr, int index, bool show)
		{
			TextBlock tMTextBlock = addAttr.GetWidgetByName("LockInfoText") as TextBlock;
			tMTextBlock.SetVisibility(true, false, false);
			tMTextBlock.text = string.Format(Global.GetLang("STR_102123"), XingMingManager.GetNeedLvByAttrNum(index + 1));
		}
	}
}
