/*
 * Defines two widget wrappers for wardrobe screens. EquipSuitItem binds a prefab slot that has a
 * title, an intro and four icon/text description rows, for a caller to fill in. WardrobeLevelItem
 * loads its own prefab for one wardrobe page and reports clicks through actChoose with the page's
 * WardrobeID. Its Init shows the stored-item progress and the page image, grays the image below
 * the unlock level, and marks which suit group types have this page active.
 */
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;
using System;

namespace AldaRix.GameLogic
{
	public class EquipSuitItem
	{
		public PrefabWidget m_selfWidget;
		public TMImage      imgSuitIcon;
		public TextBlock    txtName;
		public TextBlock    txtShuLiang;
		public TextBlock    txtIntro;
		public TMTextBlock  txtRight;
		public List<HorizontalBox> boxes = new List<HorizontalBox>(4);
		public List<TMImage> icons = new List<TMImage>(4);
		public List<RichTextBlock> texts = new List<RichTextBlock>(4);

		public EquipSuitItem(PrefabWidget widget)
		{
			m_selfWidget = widget;
			imgSuitIcon = m_selfWidget.GetWidgetByName ("TMImage_Icon") as TMImage;
			txtName = m_selfWidget.GetWidgetByName ("Text_Title") as TextBlock;
			txtShuLiang = m_selfWidget.GetWidgetByName ("Text_Title_1") as TextBlock;
			txtIntro = m_selfWidget.GetWidgetByName ("Text_Title_Info") as TextBlock;

			// The four rows are found by the suffixes 0..3, so boxes, icons and texts share the
			// same index for each row.
			for (int i = 0; i < 4; i++)
			{
				HorizontalBox box = m_selfWidget.GetWidgetByName ("Desc_" + i) as HorizontalBox;
				boxes.Add (box);
				TMImage icon = m_selfWidget.GetWidgetByName ("TMImage_Icon_" + i) as TMImage;
				icons.Add (icon);
				RichTextBlock txt = m_selfWidget.GetWidgetByName ("RichText_Desc_" + i) as RichTextBlock;
				texts.Add (txt);
			}
		}
	}

	public class WardrobeLevelItem
	{
		public PrefabWidget m_selfWidget;
		public TMButton button;
		public CanvasPanel pnlChoose;
		public TMTextBlock txtName;
		public TMImage imgRedDot;
		public TMImage imgBG;
		/// <summary>
		/// Indexed by suit group type minus one, to match ListBuffActivated[i + 1] in Init. The
		/// lookups below fill it out of order by widget name.
		/// </summary>
		public TMImage[] imgGroups = new TMImage[3];

		public TMTextBlock txtProgress;
		public CanvasPanel pnlInfo;

		/// <summary>
		/// Must be set before any click, because the click handler invokes it directly.
		/// </summary>
		public Action<int> actChoose;

		public WardrobeVO vo;

		public WardrobeLevelItem(WardrobeVO vo)
		{
			this.vo = vo;
			m_selfWidget = PrefabWidget.LoadUI ("/Game/UI/Avatar/JueSeYuLan_Tao");
			button = m_selfWidget.GetWidgetByName ("TMButton_282") as TMButton;
			pnlChoose = m_selfWidget.GetWidgetByName ("XuanZhong") as CanvasPanel;
			txtName = m_selfWidget.GetWidgetByName ("TMTextBlock_550") as TMTextBlock;
			imgRedDot = m_selfWidget.GetWidgetByName ("TMImage_Red") as TMImage;
			imgBG = m_selfWidget.GetWidgetByName ("TMImage_TaoZhuang") as TMImage;
			imgGroups [2] = m_selfWidget.GetWidgetByName ("TMImage_Wu") as TMImage;
			imgGroups [0] = m_selfWidget.GetWidgetByName ("TMImage_Fang") as TMImage;
			imgGroups [1] = m_selfWidget.GetWidgetByName ("TMImage_Shi") as TMImage;

			txtProgress = m_selfWidget.GetWidgetByName ("TMTextBlock_71") as TMTextBlock;
			pnlInfo = m_selfWidget.GetWidgetByName ("CanvasPanel_54") as CanvasPanel;
			pnlInfo.SetVisibility (true);

			button.OnClick = ()=>{
				actChoose(vo.WardrobeID);
			};

			Init();
		}

		public void Init()
		{
			int count = WardrobeModule.GetCountByLevel(vo.WardrobeID);
			// Progress is shown as the count over a fixed 12; for example, a count of 5 gives 5/12
			// after region formatting.
			txtProgress.text = Global.ToString_Region (count) + "/12";

			imgBG.textureName = string.Format("/Game/UI/Atlas/0_20/TaoZhuangTu/{0}.{0}", vo.PageImage);
			txtName.text = vo.WardrobePageName;
			// Below UnlockLv the image is grayed and the progress is hidden. Init only sets these
			// states and never undoes them.
			if (Global.Data.roleData.Level < vo.UnlockLv) {
				imgBG.SetIsGray(true);
				txtProgress.SetVisibility(false);
			}

			for(int i=0; i<3; i++)
			{
				imgGroups [i].SetVisibility (WardrobeModule.ListBuffActivated [i + 1] == vo.WardrobeID);
			}
		}
	}
}
