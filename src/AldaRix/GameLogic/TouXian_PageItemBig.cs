/*
 * Sets up one title entry of a paged list from a prefab widget and a FightTitleVO record. The
 * constructor finds the child widgets by name, fills in the title icon and name sprite, and, for
 * level-5 titles, adds a reward icon and a preview button. It then compares the title's ID with
 * TouXianModule's next title ID to set the entry's gray and marker state. SetSelect toggles the
 * selection panel, OnClick hands the main button's handler through, and PlayAnim replays the
 * entry's animation when a refresh ID matches this record.
 */
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Runtime.CompilerServices;
using PELLAREX;

namespace AldaRix.GameLogic
{
	public class TouXian_PageItemBig
	{
		public PrefabWidget mTMImage_DangQian;

		public TMButton mTMButton_Dian;

		public CanvasPanel mCanvasPanel_XuanZhong;

		public TMImage mTMImage_TouXianDi;

		public TMImage mTMImage_TouXiaBiaoJi;

		public CanvasPanel mCanvasPanel_Name;

		public TMImage mTMImage_Name;

		public TMTextBlock mTMTextBlock_Name;

		public TMTextBlock mTMTextBlock_GoodsName;

		public TMImage mTMImage_Liang;

		public PrefabWidget mTouXian_PageItemBig;

		public CanvasPanel mCanvasPanel_JiangLi;

		public TMButton mTMButton_YongJin;

		public PrefabWidget mIcon;

		public int mIndex;

		/// <summary>
		/// Kept after construction so PlayAnim can compare its ID with the refresh ID.
		/// </summary>
		public FightTitleVO mFightTitleVO;

		public PrefabWidget PrefabWidget_TouXian_PageItemBig
		{
			get
			{
				return this.mTouXian_PageItemBig;
			}
			set
			{
				this.mTouXian_PageItemBig = value;
			}
		}

		public int Index
		{
			get
			{
				return this.mIndex;
			}
			set
			{
				this.mIndex = value;
			}
		}

		/// <summary>
		/// Reads and replaces the handler on the button found under "_TMButton_Dian", so that child
		/// must exist before either accessor is used.
		/// </summary>
		public Action OnClick
		{
			get
			{
				return this.mTMButton_Dian.OnClick;
			}
			set
			{
				this.mTMButton_Dian.OnClick = value;
			}
		}

		/// <summary>
		/// Every lookup uses "as", so a child that is missing or has another type leaves its field
		/// null, and the calls below then fail on it.
		/// </summary>
		public TouXian_PageItemBig(PrefabWidget ItemWidget, FightTitleVO fightTitleVO)
		{
			this.mTouXian_PageItemBig = ItemWidget;
			this.mTMImage_DangQian = (this.mTouXian_PageItemBig.GetWidgetByName("TouXianTuBiao") as PrefabWidget);
			this.mTMButton_Dian = (this.mTouXian_PageItemBig.GetWidgetByName("_TMButton_Dian") as TMButton);
			this.mCanvasPanel_XuanZhong = (this.mTouXian_PageItemBig.GetWidgetByName("_CanvasPanel_XuanZhong") as CanvasPanel);
			this.mTMImage_TouXianDi = (this.mTouXian_PageItemBig.GetWidgetByName("_TMImage_TouXianDi") as TMImage);
			this.mTMImage_TouXiaBiaoJi = (this.mTouXian_PageItemBig.GetWidgetByName("_TMImage_TouXiaBiaoJi") as TMImage);
			this.mCanvasPanel_Name = (this.mTouXian_PageItemBig.GetWidgetByName("_CanvasPanel_Name") as CanvasPanel);
			this.mTMImage_Name = (this.mTouXian_PageItemBig.GetWidgetByName("_TMImage_Name") as TMImage);
			this.mTMTextBlock_Name = (this.mTouXian_PageItemBig.GetWidgetByName("_TMTextBlock_Name") as TMTextBlock);
			this.mCanvasPanel_JiangLi = (this.mTouXian_PageItemBig.GetWidgetByName("CanvasPanel_JiangLi") as CanvasPanel);
			this.mTMTextBlock_GoodsName = (this.mTouXian_PageItemBig.GetWidgetByName("TMTextBlock_405") as TMTextBlock);
			this.mTMButton_YongJin = (this.mTouXian_PageItemBig.GetWidgetByName("_TMButton_YongJin") as TMButton);
			this.mIcon = (this.mTouXian_PageItemBig.GetWidgetByName("_Icon") as PrefabWidget);
			this.mTMImage_Liang = (this.mTouXian_PageItemBig.GetWidgetByName("TMImage_Liang") as TMImage);
			this.mFightTitleVO = fightTitleVO;
			this.mTMImage_TouXiaBiaoJi.SetMaterial("/Game/ArtShare/BaseMaterial/UIMaterials/UIBaseMaterial.UIBaseMaterial");
			this.mTMImage_TouXiaBiaoJi.SetMaterialTexture(fightTitleVO.TitleIcon);
			this.mTMTextBlock_Name.text = fightTitleVO.GetFightTitle_Language();
			// The name is shown through the sprite set on the next line, so the localized text
			// block stays hidden.
			this.mTMTextBlock_Name.SetVisibility(false, false, false);
			this.mTMImage_Name.spriteName = fightTitleVO.TitleName;
			// Only level-5 titles with a positive AwardShowID get reward widgets. If the goods
			// lookup returns null, the icon and goods name keep their prefab contents, but the
			// preview button is still set up.
			if (fightTitleVO.TitleLv == 5 && fightTitleVO.AwardShowID > 0)
			{
				GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(fightTitleVO.AwardShowID);
				if (data != null)
				{
					GoodsData goodsData = new GoodsData();
					goodsData.GoodsID = fightTitleVO.AwardShowID;
					goodsData.GCount = fightTitleVO.AwardShowNum;
					QuadGoodsIcon quadGoodsIcon = new QuadGoodsIcon(this.mIcon, goodsData);
					quadGoodsIcon.AddGoodsTipEvent(false, UIViewID.None, false);
					this.mTMTextBlock_GoodsName.text = data.Title_Language;
				}
				// The button shows only when AwardShowCfgID is positive. The handler captures
				// fightTitleVO, so it opens the preview for this record's type and ID.
				this.mTMButton_YongJin.SetVisibility(fightTitleVO.AwardShowCfgID > 0, false, true);
				this.mTMButton_YongJin.OnClick = delegate
				{
					NewEquipPreviewIGameInterface.Open(fightTitleVO.AwardShowCfgType, fightTitleVO.AwardShowCfgID);
				};
			}
			// Read once here, so the entry does not change if the next title changes later. With
			// next ID 7: ID 5 gets GrayScale 0 and shows TMImage_Liang, ID 7 shows the
			// TouXianTuBiao marker with GrayScale 1, and ID 9 only gets GrayScale 1.
			int nextTitleID = TouXianModule.GetNextTitleID();
			this.mTMImage_DangQian.SetVisibility(fightTitleVO.ID == nextTitleID, false, false);
			this.mTMImage_TouXiaBiaoJi.SetMaterialProperty("GrayScale", (fightTitleVO.ID < nextTitleID) ? 0 : 1);
			this.mTMImage_Liang.SetVisibility(fightTitleVO.ID < nextTitleID, false, false);
		}

		public void SetSelect(bool SetSelect)
		{
			this.mCanvasPanel_XuanZhong.SetVisibility(SetSelect, false, false);
		}

		/// <summary>
		/// Called without an argument, the animation plays only for a record whose ID is -1.
		/// </summary>
		public void PlayAnim(int RefreshID = -1)
		{
			if (this.mFightTitleVO.ID != RefreshID)
			{
				return;
			}
			this.mTouXian_PageItemBig.PlayUMGAnimationByName("JiHouAnim", 0f, 1, 0, 1f, false);
			// Runs after the animation has started, on the same root widget.
			this.mTouXian_PageItemBig.CallFunctionByName("NewAlpha");
		}
	}
}
