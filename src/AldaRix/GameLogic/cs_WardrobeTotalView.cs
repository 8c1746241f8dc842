/*
 * Drives a two-tab summary window for the wardrobe. The attribute tab, shown on open, sums the
 * attributes of every stored item across all pages into one table keyed by property id and lists
 * each nonzero entry. The buff tab fills three EquipSuitItem slots, one per suit group type, with
 * the tiers earned on the page recorded as active for that type. Each tab button toggles the
 * on/off button panels and the two content panels, then rebuilds that tab's content.
 */
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using System.Linq;
using System;
using Server.Data;
using AldaRix.GameLogic.Properties;

namespace AldaRix.GameLogic
{
	public class WardrobeTotalView : UIView
	{
		public TMButton      btnClose;
		public TMButton      btnAttribute;
		public CanvasPanel   pnlAttrOn;
		public CanvasPanel   pnlAttrOff;
		public VerticalBox   boxAttr;
		public CanvasPanel   pnlAttr;
		public TMButton      btnBuff;
		public CanvasPanel   pnlBuffOn;
		public CanvasPanel   pnlBuffOff;
		public CanvasPanel   pnlBuff;
		public CanvasPanel   pnlNone;

		/// <summary>
		/// One EquipSuitItem per suit group type, in the same order as ListBuffActivated[i + 1].
		/// </summary>
		public List<EquipSuitItem> listSuits = new List<EquipSuitItem>(3);

		protected internal override void OnOpen(params object[] parameters)
		{
			mMainWindow = LoadUI(GetUIPath());

			btnClose = mMainWindow.GetWidgetByName("CloseButton") as TMButton;
			btnAttribute = mMainWindow.GetWidgetByName("TabButton0") as TMButton;
			btnBuff = mMainWindow.GetWidgetByName("TabButton1") as TMButton;
			pnlAttrOn = mMainWindow.GetWidgetByName("BtnGroup_on0") as CanvasPanel;
			pnlAttrOff = mMainWindow.GetWidgetByName("BtnGroup_off0") as CanvasPanel;
			pnlBuffOn = mMainWindow.GetWidgetByName("BtnGroup_on1") as CanvasPanel;
			pnlBuffOff = mMainWindow.GetWidgetByName("BtnGroup_off1") as CanvasPanel;
			boxAttr = mMainWindow.GetWidgetByName("VerticalBox_0") as VerticalBox;
			pnlAttr = mMainWindow.GetWidgetByName("CanvasPanel_ShuXing") as CanvasPanel;
			pnlBuff = mMainWindow.GetWidgetByName("Canvas_TaoZhuang") as CanvasPanel;
			pnlNone = mMainWindow.GetWidgetByName ("CanvasPanel_71") as CanvasPanel;

			for (int i = 0; i < 3; i++)
			{
				PrefabWidget w = mMainWindow.GetWidgetByName("EquipSuitItem_C_" + i) as PrefabWidget;
				EquipSuitItem es = new EquipSuitItem (w);
				listSuits.Add (es);
			}

			AddToViewport();

			btnClose.OnClick = ()=>{
				CloseWindow();
			};
			// Switching to the buff tab also hides pnlNone, which ShowAttribute may have shown for
			// an empty wardrobe.
			btnBuff.OnClick = ()=>{
				pnlBuffOn.SetVisibility(true);
				pnlBuffOff.SetVisibility(false);
				pnlAttrOn.SetVisibility(false);
				pnlAttrOff.SetVisibility(true);
				pnlBuff.SetVisibility(true);
				pnlAttr.SetVisibility(false);
				pnlNone.SetVisibility(false);
				ShowBuff();
			};
			btnAttribute.OnClick = ()=>{
				pnlBuffOn.SetVisibility(false);
				pnlBuffOff.SetVisibility(true);
				pnlAttrOn.SetVisibility(true);
				pnlAttrOff.SetVisibility(false);
				pnlBuff.SetVisibility(false);
				pnlAttr.SetVisibility(true);
				ShowAttribute();
			};

			// This initial state matches the attribute tab's click handler, so the window opens on
			// the attribute tab.
			pnlBuffOn.SetVisibility(false);
			pnlBuffOff.SetVisibility(true);
			pnlAttrOn.SetVisibility(true);
			pnlAttrOff.SetVisibility(false);
			pnlBuff.SetVisibility(false);
			pnlAttr.SetVisibility(true);
			ShowAttribute();
		}

		public override string GetUIPath()
		{
			return "/Game/UI/YiChu/Tip_ZongLan";
		}

		public void ShowBuff()
		{
			List<EquipSuitConfigVO> l = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList (true);

			for (int i = 0; i < 3; i++)
			{
				// All four rows are reset first (icons and texts hidden, boxes shown), so rows
				// filled by an earlier call do not stay visible.
				for (int j = 0; j < 4; j++)
				{
					listSuits [i].icons [j].SetVisibility (false);
					listSuits [i].texts [j].SetVisibility (false);
					listSuits[i].boxes [j].SetVisibility (true);
				}

				listSuits [i].txtName.text = WardrobeModule.GetSuitTitle(i);
				// A value of 0 or less means no page is active for this type. The slot then shows
				// a hint for its type in the first text row and skips the rest. Slot 2, slot 0 and
				// slot 1 each get a different hint key.
				int wardrobeLevel = WardrobeModule.ListBuffActivated [i + 1];
				if (wardrobeLevel <= 0)
				{
					listSuits [i].txtIntro.text = "(" + Global.GetLang("Wardrobe_SuitEquipUIUnuseDescribe") + ")";
					listSuits [i].txtIntro.SetVisibility (true);
					listSuits [i].texts [0].SetVisibility (true);
					if (i == 2)
					{
						listSuits [i].texts [0].text = Global.GetLang("Wardrobe_SuitEquipUIUnuseWuqiDescribe");
					}
					else if (i == 0)
					{
						listSuits [i].texts [0].text = Global.GetLang("Wardrobe_SuitEquipUIUnuseFangjuDescribe");
					}
					else
					{
						listSuits [i].texts [0].text = Global.GetLang("Wardrobe_SuitEquipUIUnuseShipinDescribe");
					}
					continue;
				}
				WardrobeVO vo = WardrobeModule.GetVObyLevel (wardrobeLevel);
				listSuits [i].txtIntro.text = "(" + vo.Name + ")";
				listSuits [i].txtIntro.SetVisibility (true);
				List<EquipSuitConfigVO> list = new List<EquipSuitConfigVO> ();
				foreach (EquipSuitConfigVO info in l)
				{
					// Uses the same row filter as the buff tooltip, with the active page in place
					// of a chosen page.
					if ((info.Occupation == Global.Data.roleData.Occupation || info.Occupation < 0) && info.WardrobeIDs.Contains(wardrobeLevel) && info.SuitGroupType == (i+1))
					{
						list.Add (info);
					}
				}
				Dictionary<int, List<EquipSuitConfigVO>> suits = new Dictionary<int, List<EquipSuitConfigVO>>();
				foreach (EquipSuitConfigVO evo in list)
				{
					if (!suits.ContainsKey (evo.SuitGroupID)){
						List<EquipSuitConfigVO> groupSuits = new List<EquipSuitConfigVO>();
						suits.Add(evo.SuitGroupID, groupSuits);
					}
					suits [evo.SuitGroupID].Add (evo);
				}

				// index counts every shown tier of every group in this slot and selects the next
				// of the four rows.
				int index = 0;
				foreach (KeyValuePair<int, List<EquipSuitConfigVO>> kvp in suits)
				{
					// storedCount counts stored items on the page that belong to this suit group; a tier
					// shows once storedCount reaches its EquipNum.
					int storedCount = 0;
					if (WardrobeModule.DicData.ContainsKey (wardrobeLevel))
					{
						foreach (GoodsData gDataVO in WardrobeModule.DicData [wardrobeLevel].DicGoods.Values)
						{
							if (gDataVO != null && gDataVO.EquipSuitGroupID == kvp.Value [0].SuitGroupID)
								storedCount++;
						}
					}

					foreach (EquipSuitConfigVO suit in kvp.Value)
					{	
						if (storedCount < suit.EquipNum)
							continue;
						
						listSuits[i].icons [index].SetVisibility (true);
						listSuits [i].texts [index].SetVisibility (true);
						listSuits [i].icons [index].SetSprite (suit.SuitIcon);

						// The text follows the same repeat/collect rule as the buff tooltip; the
						// icon sprite comes from the tier's SuitIcon.
						if (WardrobeModule.listBuffRepeat.Contains (suit.SuitGroupID) && WardrobeModule.listBuffInBag [suit.SuitGroupID] >= suit.EquipNum)
							listSuits [i].texts [index].text = string.Format (Global.GetLang ("Wardrobe_RepeatSkillSuitDescribe"),
							                                                  suit.EquipNum, suit.GetSuitGroupName_Language () + suit.SuitID,
							                                                  string.Format (suit.GetSuitEffectDescribe_Language (), "EquipSuitNoActivity"));
						else
							listSuits [i].texts [index].text = string.Format (Global.GetLang ("Wardrobe_CollectDescribe"),
							                                                  suit.EquipNum, suit.GetSuitGroupName_Language () + suit.SuitID,
							                                                  string.Format (suit.GetSuitEffectDescribe_Language (), "EquipSuitAttrActivity"));
						index++;
					}
				}
			}
		}

		public void ShowAttribute()
		{
			boxAttr.ClearChildren ();
			List<GoodsData> list = new List<GoodsData> ();
			List<GoodsData> wuqi = new List<GoodsData> ();
			// Stored items are split by whether their page is IsAngel. Only the non-angel items go
			// through the per-item loop below; angel pages add their values through the star tiers
			// afterwards.
			foreach (WardrobeModule.SingleWardrobeData data in WardrobeModule.DicData.Values) {
				if (!WardrobeModule.GetVObyLevel (data.Level).IsAngel) {
					foreach (GoodsData gData in data.DicGoods.Values) {
						if (gData != null)
							list.Add (gData);
					}
				} else {
					foreach (GoodsData gData in data.DicGoods.Values) {
						if (gData != null)
							wuqi.Add (gData);
					}
				}
			}
			// Items from both kinds of page count toward the empty check, so a wardrobe with only
			// angel items still shows the attribute panel.
			if(list.Count + wuqi.Count <= 0)
			{
				pnlNone.SetVisibility (true);
				pnlAttr.SetVisibility (false);
				return;
			}
			else
			{
				pnlNone.SetVisibility (false);
				pnlAttr.SetVisibility (true);
			}
				
				
			
			// Keys 0..299 are all present with a value of 0, so any later += on a property id in
			// that range needs no existence check.
			Dictionary<int, double> dic = new Dictionary<int, double> ();
			for(int i=0; i<300; i++)
			{
				dic.Add (i, 0);
			}
			Dictionary<int ,int> dicDianji = new Dictionary<int, int> ();
			foreach (GoodsData gData in list) {
				GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData (gData.GoodsID);
				// per is the item's WardrobeAttrPercent, scaled by the increase for its JieShu and
				// then divided by 100. Example: a percent of 20 with an increase of 0.5 gives 20 ×
				// 1.5 / 100 = 0.3.
				float per = (float)(vo.WardrobeAttrPercent * (1 + EquipeAdvanceNewVO.GetWardrobeAttrPercentIncrease (gData.JieShu))) / 100;
				double[] equipProps = GoodVOLogic.GetGoodsEquipPropsDoubleList (gData);

				// Excellence entries are added onto the base props by id before any scaling, so
				// per weights them as well.
				if(gData.ExcellenceDic != null && gData.ExcellenceInfo != 0)
				{
					foreach(KeyValuePair<long, double> kvp in gData.ExcellenceDic)
					{
						int id = GoodsManager.GetIDByStoreKey(kvp.Key);
						equipProps[id] += kvp.Value;
					}
				}

				// dicDianji is reused for each item and is cleared so that pairs from the previous
				// item do not carry over.
				dicDianji.Clear ();
				if (!string.IsNullOrEmpty (vo.WardrobeAttr)) {
					// WardrobeAttr is read as '|'-separated "id,value" pairs, and empty segments
					// are skipped. A duplicate id within one string makes Add throw.
					string[] s = vo.WardrobeAttr.Split (new char[]{ '|' });
					for (int i = 0; i < s.Length; i++) {
						if (!string.IsNullOrEmpty (s [i])) {
							string[] pair = s [i].Split (new char[]{ ',' });
							dicDianji.Add (Global.SafeConvertToInt32 (pair [0]), Global.SafeConvertToInt32 (pair [1]));
						}
					}
				}
				// When per is nonzero, every prop is scaled by per. Only when per is exactly 0 are
				// the fixed pairs used instead, and then only for ids within the length of
				// equipProps.
				for(int i=0; i<equipProps.Length; i++)
				{			
					if (per != 0) {
						dic [i] += equipProps[i] * per;
					} else {
						if (dicDianji.ContainsKey (i)) {
							dic [i] += dicDianji [i];
						}
					}
				}
			}

			foreach(WardrobeModule.SingleWardrobeData data in WardrobeModule.DicData.Values)
			{
				WardrobeVO vo = WardrobeModule.GetVObyLevel (data.Level);
				if (!vo.IsAngel)
					continue;
				// Angel pages add flat values from their star-tier tables. The item in slot 0
				// selects tiers from AttrAngelLeft and the item in slot 4 from AttrAngelRight. An
				// empty slot counts as star level 0.
				int[] index = {0, 4};
				GoodsData gData = data.DicGoods [index[0]];
				int lv = gData == null ? 0 : ConfigVO<AngelsWeaponVO>.Instance.GetData(gData.GoodsID).StarLv;
				foreach(KeyValuePair<int, Dictionary<int, float>> starTier in vo.AttrAngelLeft)
				{
					// Tiers are cumulative: every tier whose key is at or below the star level
					// adds its attributes. Example: star level 3 adds the tiers keyed 1, 2 and 3
					// when present, but not 4.
					if(starTier.Key <= lv)
					{
						foreach(KeyValuePair<int, float> tierAttr in starTier.Value)
						{
							dic[tierAttr.Key] += tierAttr.Value;
						}
					}
				}
				
				gData = data.DicGoods [index[1]];
				lv = gData == null ? 0 : ConfigVO<AngelsWeaponVO>.Instance.GetData(gData.GoodsID).StarLv;
				foreach(KeyValuePair<int, Dictionary<int, float>> starTier in vo.AttrAngelRight)
				{
					if(starTier.Key <= lv)
					{
						foreach(KeyValuePair<int, float> tierAttr in starTier.Value)
						{
							dic[tierAttr.Key] += tierAttr.Value;
						}
					}
				}
			}

			string name = "";
			int propIndex = 0;
			// Reads props 1, 3, 5, 7 and 9. Id 1 is shown alone as a percentage. Each other odd id
			// is paired with the next even id and shown as a min~max range under the odd id's
			// name.
			for (propIndex=1; propIndex<=10; propIndex+=2) {
				name = Global.GetLang(ExtPropIndexes.ExtPropIndexChineseNames [propIndex]);
				if (propIndex == 1) {
					if (dic [propIndex] == 0)
						continue;
					WardrobeTotalAttrLine line = new WardrobeTotalAttrLine ();
					line.name.text = name;
					// Fractions are multiplied by 100 and shown with two decimals, so 0.125 shows
					// as 12.50%.
					line.attr.text = string.Format ("{0}%", ((float)dic [propIndex] * 100).ToString ("f2"));
					boxAttr.AddChild (line.m_selfWidget);
				} else {
					int index = propIndex;
					int indexmax = propIndex + 1;
					if (dic [index] == 0 && dic [indexmax] == 0)
						continue;
					double min = dic [index];
					double max = dic [indexmax];
					
					WardrobeTotalAttrLine line = new WardrobeTotalAttrLine ();
					line.name.text = name;
					// Both ends are rounded up to whole numbers before formatting, so 10.2 and
					// 15.7 show as 11~16.
					line.attr.text = string.Format ("{0}~{1}", Global.ToString_Region (ZalbeRia.Mathf.CeilToInt ((float)min)),
					                                Global.ToString_Region (ZalbeRia.Mathf.CeilToInt ((float)max)));
					boxAttr.AddChild (line.m_selfWidget);
				}
			}
			// Ids 11 through 236 come next, skipping 47, 48 and any zero total. RoleTipVO decides
			// for each id whether its total is shown as a rounded-up integer or as a percentage.
			for(int i=11; i<237; i++)
			{
				if (i == 47 || i == 48)
					continue;
				if (dic [i] == 0)
					continue;

				name = RoleTipVO.GetNameByID (i);
				double d = dic[i];

				if (!RoleTipVO.IsInt (i)) {
					WardrobeTotalAttrLine line = new WardrobeTotalAttrLine ();
					line.name.text = name;
					line.attr.text = string.Format ("{0}%", ((float)d * 100).ToString ("f2"));
					boxAttr.AddChild (line.m_selfWidget);
				} else {
					WardrobeTotalAttrLine line = new WardrobeTotalAttrLine ();
					line.name.text = name;
					line.attr.text = string.Format ("{0}", Global.ToString_Region (ZalbeRia.Mathf.CeilToInt ((float)d)));
					boxAttr.AddChild (line.m_selfWidget);
				}
			}
		}

		public void OnCloseBtnClick()
		{
			UIViewManager.Instance.CloseWindow(this);
		}
	}

	/// <summary>
	/// One name/value row of the attribute list; each instance loads its own prefab.
	/// </summary>
	public class WardrobeTotalAttrLine
	{
		public PrefabWidget m_selfWidget;
		public TMTextBlock name;
		public TMTextBlock attr;

		public WardrobeTotalAttrLine()
		{
			m_selfWidget = PrefabWidget.LoadUI ("/Game/UI/YiChu/Item_ShuXingXiao1");
			name = m_selfWidget.GetWidgetByName ("TMTextBlock_name") as TMTextBlock;
			attr = m_selfWidget.GetWidgetByName ("TMTextBlock_ShiJI") as TMTextBlock;
		}
	}
}
