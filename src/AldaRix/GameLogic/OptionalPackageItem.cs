/*
 * Fills one row of a selectable package list from a goods ID and reports the player's pick. The
 * constructor caches the row's named widgets and wires its toggle. SetInfo(goodsID, …) then builds
 * the icon, name, type line and a status label, taking its colours from an ownership check, and
 * ends with SetThroneUI, which rewrites the label for throne items. Checking the toggle raises an
 * OptionalPackageChoose event with this row's id, and SetInfo(int) marks the row selected or not
 * for a chosen id.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameLogic
{
    public class OptionalPackageItem
    {
        public PrefabWidget mMainWindow;
        /// <summary>
        /// Goods ID shown by this row; stays -1 until SetInfo(goodsID, …) runs, and is what
        /// OnToggleChanged sends and SetInfo(int) compares against.
        /// </summary>
        public int id = -1;
        public int amount = 1;
        private TMImage imgSelect;
        private QuadGoodsIcon icon;
        private TMTextBlock txtName;
        private TMTextBlock txtBody;
        private TMTextBlock TMTextBlock_Suit;

        private TMTextBlock txtOwn;
        private Toggle toggle;
        /// <summary>
        /// Children are found by widget name in the prefab, and each `as` cast yields null if the
        /// widget has another type; the toggle callback is attached once here for the row's
        /// lifetime.
        /// </summary>
        public OptionalPackageItem(PrefabWidget pw)
        {
            mMainWindow = pw;
            imgSelect = mMainWindow.GetWidgetByName("SelectImage") as TMImage;
            txtName = mMainWindow.GetWidgetByName("TMTextBlock_0") as TMTextBlock;
            txtBody = mMainWindow.GetWidgetByName("TMTextBlock_131") as TMTextBlock;
            toggle = mMainWindow.GetWidgetByName("_Toggle") as Toggle;
            toggle.OnCheckStateChanged = OnToggleChanged;
            TMTextBlock_Suit = mMainWindow.GetWidgetByName("TMTextBlock_Suit") as TMTextBlock;
            txtOwn = mMainWindow.GetWidgetByName("TMTextBlock_WeiYongYou") as TMTextBlock;
        }

        /// <summary>
        /// Rebuilds every part of the row for one goods entry; isFake hides the toggle so the row
        /// cannot be picked, and SuitID feeds both the icon's suit marker and the suit label
        /// lookup.
        /// </summary>
        public void SetInfo(int goodsID, int count, bool bind, bool isFake, int SuitID)
        {
            id = goodsID;
            amount = count;
            PrefabWidget iconPlaceholder = mMainWindow.GetWidgetByName("Icon") as PrefabWidget;
            // A new icon wrapper is created on each call over the same placeholder widget.
            icon = new QuadGoodsIcon(iconPlaceholder);
            // Archangel equipment gets a hand-built GoodsData carrying only the ID and, when its
            // AngelDevelopVO row exists, the suit group; it opens tips on click instead of using
            // the standard tip event.
            if (!GoodsManager.IsArchangelEquipments(goodsID))
            {
                icon.SetGoodsDataByID(goodsID, count);

                // 添加物品Tip事件
                icon.AddGoodsTipEvent(true, UIViewID.None, false);

                // 添加专属标记（需要在SetGoodsDataByID()之后调用，否则不生效）
                icon.AddZhuanShuIcon();

                // 添加套装预览标记
                icon.SetPreviewTaoZhuangIcon(SuitID);
                icon.SetCantUseImageVisibility(GoodsManager.CanUseGoods(goodsID, false) ? UIVisibility.Hidden : UIVisibility.SelfHitTestInvisible);
            }
            else
            {
                AngelDevelopVO vo = ConfigVO<AngelDevelopVO>.Instance.GetData(goodsID);
                GoodsData goodsData = new GoodsData();
                goodsData.GoodsID = goodsID;
                if(vo != null)
                {
                    goodsData.EquipSuitGroupID = vo.SuitAttribute;
                }
                icon.SetGoodsData(goodsData);
                icon.OnClick = () =>
                {
                    Global.ShowTips(icon.GoodsDataObject);
                };
            }
            icon.SetBindingImageVisibility(bind ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed);

            GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(id);
            string name = GoodVOLogic.GetGoodsNameByID(id);
            // The suit label is shown only when a basic suit config exists for this item, suit ID
            // and the role's occupation; its text joins the localized group name, the suit ID and
            // the star name.
            EquipSuitConfigVO suitVO = GoodsManager.GetBasicSuitVO(goodsID, SuitID, Global.Data.roleData.Occupation);
            if (suitVO != null)
            {
                TMTextBlock_Suit.Visibility = UIVisibility.HitTestInvisible;
                TMTextBlock_Suit.text = suitVO.GetSuitGroupName_Language() + suitVO.SuitID + suitVO.StarName;
                TMTextBlock_Suit.SetColor(GoodsManager.GetGoodsColor(id));
            }
            else
            {
                TMTextBlock_Suit.Visibility = UIVisibility.Collapsed;
            }

            bool isOwn = false;
            // For archangel equipment, isOwn holds when the item is equipment,
            // GetTotalGoodsCountByID counts none of it, and it is not in use in the wardrobe.
            if (GoodsManager.IsArchangelEquipments(goodsVO))
            {
                isOwn = GoodsManager.IsEquip(goodsID) && GoodsManager.GetTotalGoodsCountByID(goodsID) == 0
                    && !WardrobeModule.IsUsingInWardrobe(goodsID);
            }
            else
            {
                // Counts held items of the same category whose NewSuitID and GoodsQuality both
                // reach this item's; isOwn holds when none do, or for rings when fewer than two
                // do. A ring with one such ring held gives c = 1 and isOwn true, while a non-ring
                // with one gives false.
                int c = 0;
                List<GoodsData> goodsList = GoodsManager.GetGoodsListByCategory((ItemCategories)goodsVO.Categoriy);
                for (int i = 0; i < goodsList.Count; i++)
                {
                    GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(goodsList[i].GoodsID);
                    if (vo.NewSuitID >= goodsVO.NewSuitID && vo.GoodsQuality >= goodsVO.GoodsQuality)
                    {
                        c++;
                    }
                }
                isOwn = goodsVO.Categoriy == (int)ItemCategories.EquipRing ? (c < 2) : (c < 1);
            }
            // The status label is shown only for equipment here; SetThroneUI may show it again for
            // throne items.
            txtOwn.SetVisibility(GoodsManager.IsEquip(goodsID), false, false);

            txtOwn.text = Global.GetLang(isOwn ? "SQZiXuan_Text1" : "ZiXuanXiang_Text1");
            txtOwn.SetColor(isOwn ? "FF929DFF" : "FFFFFFFF");
            txtBody.SetColor(UnifiedConfig.SpecialPara.GetStringData(isOwn ? "SelectBox_Text_Have" : "SelectBox_Text_UnHave"));
            txtName.text = name;
            txtName.SetColor(GoodsManager.GetGoodsColor(id));

            // Equipment shows its slot type for the role's occupation in parentheses; anything
            // else shows its localized function text.
            if (GoodsManager.IsEquip(id))
            {
                txtBody.text = "("
                    + EquipTipView.GetEquipType(goodsVO.Categoriy, goodsVO.GetActionType(Global.Data.roleData.OccupationID))
                    + ")";
            }
            else
            {
                txtBody.text = "(" + goodsVO.FunctionText_Language + ")";
            }

            toggle.SetVisibility(!isFake, false, false);
            // Runs last so its throne-specific text and colours replace the ones set above.
            SetThroneUI();
        }

        /// <summary>
        /// Sends this row's id when checked and -1 when unchecked, so listeners see a cleared
        /// choice when a row is unticked.
        /// </summary>
        public void OnToggleChanged(Toggle owner, bool isChecked)
        {
            UIEventCenter.Instance.Execute(EventType.OptionalPackageChoose, isChecked ? id : -1);
        }

        /// <summary>
        /// Syncs the toggle and highlight with the chosen id; only the row whose id equals choose
        /// shows as selected.
        /// </summary>
        public void SetInfo(int choose)
        {
            toggle.isChecked = choose == id;
            imgSelect.Visibility = (choose == id) ? UIVisibility.SelfHitTestInvisible : UIVisibility.Collapsed;
        }

        /// <summary>
        /// Only throne items, found by category, are changed; any other item or a missing GoodVO
        /// returns early.
        /// </summary>
        private void SetThroneUI()
        {
            //王座特殊显示
            bool isThrone = false;
            GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(id);
            if (vo == null) isThrone = false;
            else
            {
                isThrone = vo.Categoriy == (int)ItemCategories.Throne;
            }
            if (!isThrone) return;

            bool haveLevel = false;
            // The component ID from the throne config is integer-divided by 100 before lookup, so
            // 12345 becomes 123.
            int componentID = ThroneComponentUpdateVO.GetCompontIDByActiviyGoods(Global.Data.roleData.Occupation, id);
            componentID /= 100;
            ShengQiComponentItemData data = null;
            // haveLevel needs both the role's shengQiData and a component entry for that ID; data
            // stays null otherwise, which is why the level text is only built when haveLevel is
            // true.
            if (Global.Data.roleData.shengQiData != null)
            {
                data = Global.Data.roleData.shengQiData.GetShengQiComponentItemData(componentID);
                haveLevel = (data != null);
            }

            bool haveActivity = false;
            // haveActivity means at least one of this goods ID is in the bag.
            int activityCount = GoodsManager.GetTotalBagGoodsCountById(id);
            haveActivity = activityCount > 0;

            // With neither a level nor a bag item, the label shows the first text in the Have
            // colour; otherwise it shows the second text, or the third filled with the component
            // level when one exists, in white with the UnHave colour.
            if (!haveLevel && !haveActivity)
            {
                txtBody.SetColor(UnifiedConfig.SpecialPara.GetStringData("SelectBox_Text_Have"));
                txtOwn.SetVisibility(true, false, false);
                txtOwn.text = Global.GetLang("SQZiXuan_Text1");
            }
            else
            {
                txtBody.SetColor(UnifiedConfig.SpecialPara.GetStringData("SelectBox_Text_UnHave"));
                txtOwn.text = !haveLevel ?
                    Global.GetLang("SQZiXuan_Text2") :
                    string.Format(Global.GetLang("SQZiXuan_Text3"), Global.ToString_Region(data.level));
                txtOwn.SetColor("FFFFFFFF");
                if (haveActivity | haveLevel)
                {
                    txtOwn.SetVisibility(true, false, false);
                }
            }
        }
    }
}
