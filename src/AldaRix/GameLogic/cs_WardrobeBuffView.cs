/*
 * Builds a tooltip that lists, for one wardrobe page level passed on open, the suit bonuses of
 * three suit group types. OnOpen wraps three prefab slots in WardrobeBuffBlock objects, and Init
 * fills each slot. Init filters the suit config rows by occupation, page and group type, groups
 * them by SuitGroupID, and counts the items stored on that page for each group. It then adds one
 * WardrobeBuffLine for each tier whose EquipNum that count reaches. A slot with no qualifying tier
 * shows its empty panel instead.
 */
using System.Collections.Generic;
using PELLAREX;
using AldaRix.GameFramework;
using System.Linq;

namespace AldaRix.GameLogic
{
	public class WardrobeBuffView : UIView
	{
		private TMImage imgBG;
		private List<WardrobeBuffBlock> blocks = new List<WardrobeBuffBlock>(3);
		private int currLevel = 0;

		protected internal override void OnOpen(params object[] parameters)
		{
			// parameters[0] is required and must be a boxed int page level.
			currLevel = (int)parameters[0];
			mMainWindow = LoadUI(GetUIPath());

			imgBG = mMainWindow.GetWidgetByName ("TMImage_Close") as TMImage;

			for (int i = 0; i < 3; i++)
			{
				PrefabWidget w = mMainWindow.GetWidgetByName("Item_tipbuff_C_" + i) as PrefabWidget;
				WardrobeBuffBlock es = new WardrobeBuffBlock (w);
				blocks.Add (es);
			}

			AddToViewport();

			imgBG.OnClick = (e)=>{
				CloseWindow();
			};

			Init();
		}

		public override string GetUIPath()
		{
			return "/Game/UI/YiChu/Tip_buff";
		}

		public void Init()
		{
			List<EquipSuitConfigVO> l = FlatBufferVO<EquipSuitConfigVO>.Instance.GetDataList (true);

			// Slot i covers SuitGroupType i+1, so slots 0..2 map to types 1..3. ListBuffActivated
			// is indexed the same way.
			for (int i = 0; i < 3; i++)
			{
				List<EquipSuitConfigVO> list = new List<EquipSuitConfigVO> ();
				foreach (EquipSuitConfigVO info in l)
				{
					// A row matches when its Occupation equals the player's or is negative, it
					// lists this page among its WardrobeIDs, and its group type fits the slot.
					if ((info.Occupation == Global.Data.roleData.Occupation || info.Occupation < 0) && info.WardrobeIDs.Contains(currLevel) && info.SuitGroupType == (i+1))
					{
						list.Add (info);
					}
				}

				blocks[i].txtName.text = WardrobeModule.GetSuitTitle(i);

				// The intro text only says whether this page is the one recorded as active for
				// this group type. It does not affect which lines are listed.
				bool isActivated = WardrobeModule.ListBuffActivated [i + 1] == currLevel;
				if (isActivated)
				{
					blocks[i].txtIntro.text = Global.GetLang ("Wardrobe_SuitEquipUseDescribe");
				}
				else
				{
					blocks[i].txtIntro.text = Global.GetLang ("Wardrobe_SuitEquipTipUnuseDescribe");
				}
				bool providedBuff = false;
				if (list.Count > 0)
				{
					// Rows are grouped by SuitGroupID so that each group's stored-item count is
					// computed once and then compared against every tier in the group.
					Dictionary<int, List<EquipSuitConfigVO>> suits = new Dictionary<int, List<EquipSuitConfigVO>>();
					foreach (EquipSuitConfigVO evo in list)
					{
						if (!suits.ContainsKey (evo.SuitGroupID)){
							List<EquipSuitConfigVO> groupSuits = new List<EquipSuitConfigVO>();
							suits.Add(evo.SuitGroupID, groupSuits);
						}
						suits [evo.SuitGroupID].Add (evo);
					}

					foreach (KeyValuePair<int, List<EquipSuitConfigVO>> kvp in suits)
					{
						// Counts the non-null goods stored on this page whose EquipSuitGroupID
						// matches the group. A page missing from DicData gives 0, so none of its
						// tiers shows. Example: 3 stored items show the tiers with EquipNum 2 and
						// 3 but skip EquipNum 4.
						int storedCount = 0;
						if (WardrobeModule.DicData.ContainsKey (currLevel))
						{
							foreach (Server.Data.GoodsData gDataVO in WardrobeModule.DicData [currLevel].DicGoods.Values)
							{
								if (gDataVO != null && gDataVO.EquipSuitGroupID == kvp.Value [0].SuitGroupID) storedCount++;
							}
						}
						foreach (EquipSuitConfigVO suit in kvp.Value)
						{
							WardrobeBuffLine line = new WardrobeBuffLine();
							if (storedCount < suit.EquipNum)
								continue;
							// The repeat text is used when the group is in listBuffRepeat and
							// listBuffInBag holds at least EquipNum for it; otherwise the collect
							// text is used. The inner Format puts a different marker string into
							// the effect description in each branch.
							if (WardrobeModule.listBuffRepeat.Contains (suit.SuitGroupID) && WardrobeModule.listBuffInBag [suit.SuitGroupID] >= suit.EquipNum)
								line.text.text = string.Format (Global.GetLang ("Wardrobe_RepeatSkillSuitDescribe"),
								                                                  suit.EquipNum, suit.GetSuitGroupName_Language () + suit.SuitID,
								                                                  string.Format (suit.GetSuitEffectDescribe_Language (), "EquipSuitNoActivity"));
							else
								line.text.text = string.Format (Global.GetLang ("Wardrobe_CollectDescribe"),
								                                                  suit.EquipNum, suit.GetSuitGroupName_Language () + suit.SuitID,
								                                                  string.Format (suit.GetSuitEffectDescribe_Language (), "EquipSuitAttrActivity"));
							// Lines are appended to boxLine, which is emptied only when the block
							// is constructed, so each further Init call adds more lines after the
							// existing ones.
							blocks[i].boxLine.AddChild(line.m_selfWidget);
							providedBuff = true;
						}

					}

				}
				// providedBuff is set only when at least one line was added. The empty panel
				// therefore shows both when no rows match and when every group has too few stored
				// items.
				if (!providedBuff)
				{
					blocks [i].pnlNone.SetVisibility (true);
				}
				else
				{
					blocks[i].pnlNone.SetVisibility(false);
				}
			}
		}

		public void OnCloseBtnClick()
		{
			UIViewManager.Instance.CloseWindow(this);
		}
	}

	/// <summary>
	/// Wraps one prefab slot of the buff tooltip and looks up its child widgets by name.
	/// </summary>
	public class WardrobeBuffBlock
	{
		public PrefabWidget m_selfWidget;
		public TextBlock    txtName;
		public TextBlock    txtIntro;
		public TMTextBlock  txtRight;
		public CanvasPanel  pnlNone;
		public VerticalBox  box;
		public VerticalBox  boxLine;

		public WardrobeBuffBlock(PrefabWidget widget)
		{
			m_selfWidget = widget;
			txtName = m_selfWidget.GetWidgetByName ("TextBlock_name") as TextBlock;
			txtIntro = m_selfWidget.GetWidgetByName ("TextBlock_0") as TextBlock;
			txtRight = m_selfWidget.GetWidgetByName ("TMTextBlock_Yuan") as TMTextBlock;
			pnlNone = m_selfWidget.GetWidgetByName ("CanvasPanel_Kong") as CanvasPanel;
			box = m_selfWidget.GetWidgetByName ("VerticalBox_71") as VerticalBox;
			boxLine = m_selfWidget.GetWidgetByName ("VerticalBox_80") as VerticalBox;
			// Removes any children the prefab already has, so boxLine holds only the lines that
			// Init adds.
			boxLine.ClearChildren ();
		}
	}
}
