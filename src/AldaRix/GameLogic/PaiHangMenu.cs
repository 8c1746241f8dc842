/*
 * Drives one expandable category in a ranking menu. The constructor binds the header widgets and
 * starts collapsed with the flag at 90 degrees, and a header click reports Index through
 * SelectMenuAction. SetSelect builds the filtered sub-items on its first call, then expands the
 * category and selects one. SelectMenuItem highlights a sub-item and passes its board type to
 * SelectAction. SetMenuHide collapses the category again.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class PaiHangMenu : UIView
    {
        public TMImage TMImage_Select;
        public TMImage TMImage_Flag;
        public TextBlock Text_Name;
        public VerticalBox mVerticalBox;
        public TMButton TMButton_Select;
        public PrefabWidget mPrefabWidget;
        public PaiHangTypeVO mPaiHangTypeVO;
        public int Index;
        public Action<int> SelectMenuAction;
        public Action<int> SelectAction;
        public int onlyShowPaiHangType;
        public Dictionary<int, PrefabWidget> mMenuItemList = null;
        public List<int> ServerRankMenuList = null;

        /// <summary>
        /// onlyShowPaiHangType at its default -1 applies no single-type restriction.
        /// </summary>
        public PaiHangMenu(PrefabWidget prefab, int index, PaiHangTypeVO paiHangTypeVO, List<int> menuList, int onlyShowPaiHangType = -1)
        {
            mPrefabWidget = prefab;
            Index = index;
            mPaiHangTypeVO = paiHangTypeVO;
            ServerRankMenuList = menuList;
            this.onlyShowPaiHangType = onlyShowPaiHangType;

            TMImage_Select = prefab.GetWidgetByName("TMImage_Select") as TMImage;
            TMImage_Flag = prefab.GetWidgetByName("TMImage_Flag") as TMImage;
            Text_Name = prefab.GetWidgetByName("Text_Name") as TextBlock;
            TMButton_Select = prefab.GetWidgetByName("TMButton_Select") as TMButton;
            mVerticalBox = prefab.GetWidgetByName("VerticalBoxList") as VerticalBox;

            TMImage_Select.SetVisibility(false, false, false);
            mVerticalBox.Visibility = UIVisibility.Collapsed;
            TMImage_Flag.angle = 90;
            Text_Name.text = paiHangTypeVO.GetBangDanName_Language();
            TMButton_Select.OnClick = () =>
            {
                // SelectMenuAction is called without a null check, so it must be assigned before
                // the header can be clicked.
                SelectMenuAction(Index);
            };
        }

        public bool IsJueSePaiHang
        {
            get
            {
                return mPaiHangTypeVO.ID == (int)PaiHangTypeEum.JueSePaiHang;
            }
        }

        public void SetSelect(int index)
        {
            // Sub-items are built only once. Later calls reuse mMenuItemList, so changing
            // ServerRankMenuList or onlyShowPaiHangType afterwards has no effect.
            if (mMenuItemList == null)
            {
                mMenuItemList = new Dictionary<int, PrefabWidget>();

                for (int i = 0; i < mPaiHangTypeVO.BangDanTypeList.Count; i++)
                {
                    // A positive onlyShowPaiHangType keeps only that type; otherwise the
                    // self-server board is excluded. Unopened, unconfigured and force-hidden types
                    // are then skipped.
                    if (onlyShowPaiHangType > 0 && mPaiHangTypeVO.BangDanTypeList[i] != onlyShowPaiHangType)
                        continue;
                        
                    if (onlyShowPaiHangType <= 0 && mPaiHangTypeVO.BangDanTypeList[i] == (int)PaiHangTypeEum.SelfServerRank)
                        continue;

                    if (!mPaiHangTypeVO.IsItemOpened(mPaiHangTypeVO.BangDanTypeList[i], ServerRankMenuList))
                        continue;

                    var paiHangVO = PaiHangModule.GetPaiHangVO(mPaiHangTypeVO.BangDanTypeList[i]);
                    if (paiHangVO == null)
                        continue;

                    if (paiHangVO.IsForceHide)
                        continue;

                    var prefabWidget = PrefabWidget.LoadUI("/Game/UI/PaiHang/PaiHangMenuItem", false, false);
                    mVerticalBox.AddChildToVerticalBox(prefabWidget, ESlateSizeRule.Automatic,
                        EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);
                    var XuanZhongWidget = prefabWidget.GetWidgetByName("XuanZhongTeXiao");
                    var ItemName = prefabWidget.GetWidgetByName("Text_Name") as TextBlock;
                    var TMButton_Select = prefabWidget.GetWidgetByName("TMButton_Select") as TMButton;

                    ItemName.text = paiHangVO.GetBangDanName_Language();
                    XuanZhongWidget.SetVisibility(false, false, false);
                    // The tag and the dictionary key are both the position i in BangDanTypeList,
                    // so keys can have gaps. For example, if entry 1 is skipped the keys are 0 and
                    // 2.
                    TMButton_Select.tag = i;
                    TMButton_Select.OnClick = () =>
                    {
                        SelectMenuItem(TMButton_Select.tag);
                    };

                    mMenuItemList[i] = prefabWidget;
                }
            }

            TMImage_Select.SetVisibility(true, false, false);
            mVerticalBox.SetVisibility(true, false, false);
            // The flag at -90 marks the expanded state, and 90 the collapsed one.
            TMImage_Flag.angle = -90;
            SelectMenuItem(index);
        }

        /// <summary>
        /// A negative index selects the first key the enumerator returns, and only that widget is
        /// highlighted. An unknown non-negative index does nothing. SelectAction receives the
        /// BangDanTypeList value at the chosen position.
        /// </summary>
        public void SelectMenuItem(int index)
        {
            if (mMenuItemList != null && (mMenuItemList.ContainsKey(index) || index < 0))
            {
                var enumerator = mMenuItemList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    if (index < 0)
                        index = enumerator.Current.Key;

                    var XuanZhongWidget = enumerator.Current.Value.GetWidgetByName("XuanZhongTeXiao");
                    XuanZhongWidget.SetVisibility(index == enumerator.Current.Key, false, false);

                }
                if (index >= 0 && mPaiHangTypeVO.BangDanTypeList.Count > index && SelectAction != null)
                {
                    SelectAction(mPaiHangTypeVO.BangDanTypeList[index]);
                }
            }
        }

        public void SetMenuHide()
        {
            TMImage_Select.SetVisibility(false, false, false);
            // The flag turns back only when the list was actually visible.
            if (mVerticalBox.isVisibility)
            {
                mVerticalBox.Visibility = UIVisibility.Collapsed;
                TMImage_Flag.angle = 90;
            }
        }

    }

}
