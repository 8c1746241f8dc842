/*
 * Main screen showing a fixed set of slots, each either filled with an equipped item, empty but
 * open, or locked. OnOpen subscribes to XHGetSLZTInfo, opens the shared module, requests tower
 * info and loads the model and UI. The refresh event and GetTowerLevelEvent both end in InitPanel.
 * InitPanel sends each slot through RefreshUISlot, which sets images, quality effects and a click
 * handler for that slot type. Clicks store the selection in the module and open the XingMing
 * windows. OnClose closes those windows and clears the module.
 */
using Server.Data;
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.Network;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class XingMingMainView : UIView
	{
		public XingHunAtributeModule mModule;

		public TMButton mCloseBtn;

		public TMButton mStoryBtn;

		public List<PrefabWidget> mSlotList = new List<PrefabWidget>();

		/// <summary>
		/// RefreshUISlot appends here once per slot on every refresh, adding null for empty and
		/// locked slots.
		/// </summary>
		public List<GoodsData> mEquipDataList = new List<GoodsData>(10);

		protected internal override void OnOpen(params object[] parameters)
		{
			base.RegisterUIEvent(EventType.XHGetSLZTInfo, new Action<EventObject>(this.RefreshPanelEvent));
            ZalbeRia.Debug.LogError("Open XingMingMainView..................", false, false);
			this.mModule = ModuleManager.Instance.OpenUILogic<XingHunAtributeModule>(new object[0]);
            // Asks the server for tower UI info; the tower level is what decides how many slots
            // are open.
            ShiLuoZhiTaHotfixGameInterface.Send_CMD_SPR_TOWER_GET_UI_INFO(TowerType.WanMoTa);
			// The model is stored on the module, which RefreshPanelEvent later reloads through
			// mModule.LoadModel.
			this.mModule.mMap = this.LoadModel("/Game/Prefabs/Model/Actorview_XingMing.Actorview_XingMing_C", true, 100000);
			this.mMainWindow = this.LoadUI(this.GetUIPath(), true, false);
			base.AddToViewport();
			this.mCloseBtn = (this.mMainWindow.GetWidgetByName("Close") as TMButton);
			this.mStoryBtn = (this.mMainWindow.GetWidgetByName("InfoButton") as TMButton);
			// Default tab id; OnClose casts it to a UIViewID and closes that window.
			this.mModule.CurSelectedTab = 8001;
			this.mStoryBtn.OnClick = new Action(this.OnStoryBtnClick);
			this.mCloseBtn.OnClick = new Action(base.CloseWindow);
		}
        public override String GetUIPath()
        {
            return "/Game/UI/XingMing/XingMingMain";
        }
		
		/// <summary>
		/// Rebuilds every slot. Slot indices below OpenSlotNum are open and get filled from the
		/// used list by BagIndex. Every index at or above it shows as locked. The total in zhanLiSum is
		/// summed but never read.
		/// </summary>
		public void InitPanel()
		{
			List<GoodsData> list = XingMingManager.GetUsedXHList();
			// Stored on the module so GetDataByBagIndex can look up items by slot.
			this.mModule.UsedGoodsDataList = list;
			double zhanLiSum = 0.0;
			for (int i = 0; i < this.mModule.XingHunWidgetList.Count; i++)
			{
				TMWidgetComponent tMWidgetComponent = this.mModule.XingHunWidgetList[i];
				// Slot indices below OpenSlotNum are open, so with OpenSlotNum 3, slots 0 to 2 are
				// open.
				if (i < this.mModule.OpenSlotNum)
				{
					GoodsData bagEquip = GetDataByBagIndex(i);
					if (bagEquip == null)
					{
						this.RefreshUISlot(tMWidgetComponent, null, SlotType.Empty, i);
					}
					else
					{
						zhanLiSum += (double)GoodsManager.GetEquipZhanLi(bagEquip, true);
						this.RefreshUISlot(tMWidgetComponent, bagEquip, SlotType.Normal, i);
					}
				}
				else
				{
					this.RefreshUISlot(tMWidgetComponent, null, SlotType.Locked, i);
				}
			}
		}

		/// <summary>
		/// Reads the tower level from the second field of the socket reply, turns it into open-slot
		/// and free-wash counts on the module, then rebuilds the panel. A reply that isn't socket
		/// args is ignored.
		/// </summary>
		public void GetTowerLevelEvent(EventObject obj)
		{
			DefaultEventObject defaultEventObject = obj as DefaultEventObject;
			SocketConnectEventArgs socketConnectEventArgs = defaultEventObject.Param[0] as SocketConnectEventArgs;
			if (socketConnectEventArgs == null)
			{
				return;
			}
			int towerLevel = socketConnectEventArgs.fields[1].SafeConvertToInt32();
			XingMingManager.GetUnlockStarNum(towerLevel, ref this.mModule.OpenSlotNum, ref this.mModule.FreeXiLianNum);
            ZalbeRia.Debug.LogError("获取万魔当前挑战层数 | " + "111" + " | " + this.mModule.OpenSlotNum + " | " + this.mModule.FreeXiLianNum, false, false);
			this.InitPanel();
		}

		/// <summary>
		/// Handler for XHGetSLZTInfo: reloads the model, rebuilds the slots and hides the network
		/// notice.
		/// </summary>
		public void RefreshPanelEvent(EventObject obj)
		{
			this.mModule.LoadModel();
			this.InitPanel();
			NetworkNoticeView.Hide();
		}

		/// <summary>
		/// Locked slots don't touch XingHunImage or UpImage, so those keep whatever state they last
		/// had.
		/// </summary>
		public void RefreshUISlot(TMWidgetComponent slot, GoodsData data, SlotType type, int index)
		{
			switch (type)
			{
			case SlotType.Normal:
			{
				this.ShowQuality(data.GoodsID, slot);
				this.mEquipDataList.Add(data);
				TMImage tMImage = slot.FindWidgetByName("XingHunImage") as TMImage;
				tMImage.SetVisibility(true, false, false);
				this.AddQualityEffect(data, slot, true);
				tMImage.SetSprite(UIHelper.GetImageUrlByGoodID(data.GoodsID), false, true, 1f);
                (slot.FindWidgetByName("UpImage") as TMImage).Visibility = ((!XingMingManager.IsShowUpImage(data, 8000)) ? UIVisibility.Hidden : UIVisibility.Visible);
				(slot.FindWidgetByName("UnlockImage") as TMImage).Visibility = UIVisibility.Hidden;
				this.AddSlotClick(slot, data, type, index);
				break;
			}
			case SlotType.Empty:
			{
				this.mEquipDataList.Add(data);
				this.ShowQuality(-1, slot);
				this.AddQualityEffect(data, slot, false);
				(slot.FindWidgetByName("XingHunImage") as TMImage).Visibility = UIVisibility.Hidden;
                (slot.FindWidgetByName("UpImage") as TMImage).Visibility = ((!XingMingManager.IsEmptyShowUpImage(8000)) ? UIVisibility.Hidden : UIVisibility.Visible);
				(slot.FindWidgetByName("UnlockImage") as TMImage).Visibility = UIVisibility.Hidden;
				this.AddSlotClick(slot, data, type, index);
				break;
			}
			case SlotType.Locked:
			{
				this.mEquipDataList.Add(data);
				this.ShowQuality(-1, slot);
				this.AddQualityEffect(data, slot, false);
				(slot.FindWidgetByName("UnlockImage") as TMImage).Visibility = UIVisibility.Visible;
				this.AddSlotClick(slot, data, type, index);
				break;
			}
			default:
				break;
			}
		}

		public void OnStoryBtnClick()
		{
			ShiLiHotfixGameInterface.OpenCommonTipInfoViewByValue(Global.GetLang("XM_FirstUIInfo"));
		}

		/// <summary>
		/// The effect's visibility comes from show. The animation follows goods quality: 1 to 4 and
		/// 6 each have one, any other quality plays none. A null item skips the animation.
		/// </summary>
		public void AddQualityEffect(GoodsData data, TMWidgetComponent slot, bool show)
		{
			PrefabWidget tMPrefabWidget = slot.FindWidgetByName("XingMingQiu_Effect") as PrefabWidget;
			tMPrefabWidget.SetVisibility(show, false, false);
			if (data != null)
			{
				GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
				if (goodVO != null)
				{
					switch (goodVO.GoodsQuality)
					{
					case 1:
						tMPrefabWidget.PlayUMGAnimationByName("GreenBall", 0f, 0, 0, 1f, false);
						break;
					case 2:
						tMPrefabWidget.PlayUMGAnimationByName("BlueBall", 0f, 0, 0, 1f, false);
						break;
					case 3:
						tMPrefabWidget.PlayUMGAnimationByName("PurpleBall", 0f, 0, 0, 1f, false);
						break;
					case 4:
						tMPrefabWidget.PlayUMGAnimationByName("OrangeBall", 0f, 0, 0, 1f, false);
						break;
					case 6:
						tMPrefabWidget.PlayUMGAnimationByName("RedBall", 0f, 0, 0, 1f, false);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Linear search returning the first used item whose BagIndex equals the slot; null for a
		/// null or empty list, or no match.
		/// </summary>
		public GoodsData GetDataByBagIndex(int index)
		{
			GoodsData result;
			if (this.mModule.UsedGoodsDataList == null || this.mModule.UsedGoodsDataList.Count < 1)
			{
				result = null;
			}
			else
			{
				for (int i = 0; i < this.mModule.UsedGoodsDataList.Count; i++)
				{
					if (this.mModule.UsedGoodsDataList[i].BagIndex == index)
					{
						result = this.mModule.UsedGoodsDataList[i];
						return result;
					}
				}
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Replaces the button's handler each time, so repeated refreshes don't stack handlers.
		/// </summary>
		public void AddSlotClick(TMWidgetComponent slot, GoodsData data, SlotType type, int index)
		{
			TMButton button = slot.FindWidgetByName("Button") as TMButton;
			switch (type)
			{
			case SlotType.Normal:
				button.OnClick = delegate
				{
					this.mModule.SelectedIndex = index;
					// The XingMing window reads this Id back through
					// GoodsManager.GetGoodsDataByDbID.
					this.mModule.LastSelectID = data.Id;
					UIViewManager.Instance.OpenWindow(UIViewID.XingMing, true, new object[0]);
				};
				break;
			case SlotType.Empty:
				// The flag tells the opened views to show the bag, which opens on top of the
				// XingMing window.
				button.OnClick = delegate
				{
					this.mModule.OpenXingHunBag = true;
					UIViewManager.Instance.OpenWindow(UIViewID.XingMing, true, new object[0]);
					UIViewManager.Instance.OpenWindow(UIViewID.XMXingHunBag, true, new object[0]);
				};
				break;
			case SlotType.Locked:
				button.OnClick = delegate
				{
					// Slot numbers are 1-based here: slot index 3 asks for the minimum level of
					// slot 4.
					int minLv = XingMingManager.GetMinLv(index + 1);
					Super.ShowTextTipMessage(string.Format(Global.GetLang("STR_102140"), minLv), false);
				};
				break;
			}
		}

		public void ShowQuality(int goodId, TMWidgetComponent slot)
		{
			(slot.FindWidgetByName("XingHunBack") as TMImage).SetVisibility(true, false, false);
			TMImage frame1Image = slot.FindWidgetByName("_TMImg_Frames1") as TMImage;
			TMImage frame2Image = slot.FindWidgetByName("_TMImg_Frames2") as TMImage;
			// Callers pass -1 for empty and locked slots, which hides both frames while the back
			// image stays visible.
			bool value = goodId > 0;
			frame1Image.SetVisibility(value, false, false);
			frame2Image.SetVisibility(value, false, false);
			if (goodId > 0)
			{
				frame1Image.SetSprite(XingMingManager.GetQualityImage(goodId), true, false, 1f);
				frame2Image.SetSprite(XingMingManager.GetQualityImage(goodId), true, false, 1f);
			}
		}

		/// <summary>
		/// Clears the ten EquipParent_0 to EquipParent_9 overlays; the item list it fetches first
		/// is discarded.
		/// </summary>
		public void LoadRoleEquip()
		{
			GoodsManager.GetUsingGoodsDataList();
			for (int i = 0; i < 10; i++)
			{
				Overlay overlay = this.mMainWindow.GetWidgetByName("EquipParent_" + i) as Overlay;
				overlay.ClearChildren();
			}
		}

		protected override void OnClose()
		{
			UIViewManager.Instance.CloseWindow(UIViewID.XingMing);
			// CurSelectedTab is a view id stored as an int.
			UIViewManager.Instance.CloseWindow((UIViewID)this.mModule.CurSelectedTab);
			this.mModule.ClearData();
		}
	}
}
