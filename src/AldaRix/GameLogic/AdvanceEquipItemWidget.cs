/*
 * Drives the list entries and tabs of an equipment advance screen, plus a small holder for three
 * item ids. AdvanceEquipItemWidget wraps one entry prefab: its constructor loads the prefab or
 * adopts a given one, finds child widgets by name, and wires the click area to raise OnSelected
 * with the entry's index. SetData then fills the icon, name, level text, wardrobe marker and, in
 * suit mode, the tempering panel. SetAlreadyState and the Refresh methods read the data SetData
 * stored, so SetData must run first. AdvanceTabItemView swaps a tab's on and off panels and
 * reports clicks by index, and RequestAdvaceData only carries three ids.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class AdvanceEquipItemWidget
    {
        /// <summary>
        /// Prefab path the constructor loads from when it is given no prefab.
        /// </summary>
        public const string UI_PATH_FILENAME = "/Game/UI/Equip/EquipItem";
        public TMButton mClickAreaButton;
        /// The index of button in group
        public int mIndex;

        /// <summary>
        /// Called with mIndex when the click area is pressed; when nothing is attached, the click
        /// does nothing.
        /// </summary>
        public System.Action<int> OnSelected;

        public PrefabWidget mMainWindow;

        public AdvanceEquipItemData mAdvanceEquipItemData;

        public QuadGoodsIcon mGoodsIcon;
        public TMImage mSelectImage;
        public TextBlock mNameTextBlock;
        public TextBlock mLevelTextBlock;
        public CanvasPanel mAlreadyEquipImage;
        public CanvasPanel mWardrobeImage;
        public TMImage mRedPointImage;

        public CanvasPanel mSuitCuiLianPanel;
        /// <summary>
        /// Both slots are filled only in suit mode (showCuiLian true), and SetData reads them only
        /// in that mode.
        /// </summary>
        public TMImage[] mSuitFrameImgs = new TMImage[2];
        public TMImage mSuitIcon;
        public TMRichTextBlock mSuitName;

        /// <summary>
        /// Written by SetSelectActive and not read anywhere in this class.
        /// </summary>
        public bool mIsSelected;

        public TMButton ClickAreaButton
        {
            get
            {
                return mClickAreaButton;
            }
        }
        /// <summary>
        /// Only ERefine lets SetRedPointVisibility apply the requested visibility; any other value
        /// keeps the red point hidden.
        /// </summary>
        public ERefineUIType UIType = ERefineUIType.ERefine;

        /// The index of button in group
        public int Index
        {
            get
            {
                return mIndex;
            }
            set
            {
                mIndex = value;
            }
        }

        public PrefabWidget MainWindow
        {
            get
            {
                return mMainWindow;
            }
        }

        public bool mShowCuiLian = false;

        /// <summary>
        /// If no prefab is passed, a new one is loaded from UI_PATH_FILENAME. If the prefab is
        /// still null, the constructor returns early and every child widget field stays null.
        /// </summary>
        public AdvanceEquipItemWidget(PrefabWidget vItemPrefab = null, bool showCuiLian = false)
        {
            if (vItemPrefab == null)
            {
                mMainWindow = PrefabWidget.LoadUI(UI_PATH_FILENAME, false, false);
            }
            else
            {
                mMainWindow = vItemPrefab;
            }
            if (mMainWindow == null)
                return;

            // The icon child is wrapped in a QuadGoodsIcon, which is set to show the forge level
            // and to respond to tips.
            PrefabWidget goodsIconWidget = mMainWindow.GetWidgetByName("GoodsIcon") as PrefabWidget;
            mGoodsIcon = new QuadGoodsIcon(goodsIconWidget);
            mGoodsIcon.ShowForgeLevel = true;
            mGoodsIcon.AddGoodsTipEvent(false);

            mClickAreaButton = mMainWindow.GetWidgetByName("ClickAreaButton") as TMButton;
            // The lambda reads mIndex when the click happens, so a later change through Index is
            // what gets reported.
            mClickAreaButton.OnClick = () =>
            {
                OnSelected?.Invoke(mIndex);
            };
            mSelectImage = mMainWindow.GetWidgetByName("SelectImage") as TMImage;
            // The selection marker starts hidden until SetSelectActive(true) is called.
            if (mSelectImage != null)
                mSelectImage.SetVisibility(false, false, false);
            mNameTextBlock = mMainWindow.GetWidgetByName("NameTextBlock") as TextBlock;
            mLevelTextBlock = mMainWindow.GetWidgetByName("LevelTextBlock") as TextBlock;
            mAlreadyEquipImage = mMainWindow.GetWidgetByName("AlreadyEquipImage") as CanvasPanel;
            // The equipped marker starts hidden and is updated only by SetAlreadyState.
            mAlreadyEquipImage.SetVisibility(false, false, false);
            mWardrobeImage = mMainWindow.GetWidgetByName("CanvasPanel_YIChu") as CanvasPanel;
            mRedPointImage = mMainWindow.GetWidgetByName("ReminderImage") as TMImage;

            mShowCuiLian = showCuiLian;
            // In suit mode the tempering panel is shown and its parts are looked up. The plain
            // level text and the icon's own Canvas_TaoZhuang child are hidden.
            if (mShowCuiLian)
            {
                mSuitCuiLianPanel = mMainWindow.GetWidgetByName("CuiLian_Panel") as CanvasPanel;
                mSuitCuiLianPanel.SetVisibility(true, false, false);
                mSuitFrameImgs[0] = mMainWindow.GetWidgetByName("Kuang_Image") as TMImage;
                mSuitFrameImgs[1] = mMainWindow.GetWidgetByName("TMImage_BiaoTiLine") as TMImage;
                mSuitName = mMainWindow.GetWidgetByName("TMText_Name_1") as TMRichTextBlock;
                mSuitIcon = mMainWindow.GetWidgetByName("TMImage_121") as TMImage;
                mLevelTextBlock.SetVisibility(false, false, false);

                mGoodsIcon.MainWidget.GetWidgetByName("Canvas_TaoZhuang").SetVisibility(false, false, false);
            }
        }

        /// <summary>
        /// Stores the data and looks up the goods' GoodVO by GoodsID. Each optional text or marker
        /// is updated only if its widget was found.
        /// </summary>
        public void SetData(AdvanceEquipItemData advanceEquipItemData)
        {
            mAdvanceEquipItemData = advanceEquipItemData;
            GoodsData goodsData = advanceEquipItemData.goodsData;

            GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

            mGoodsIcon.GoodsDataObject = goodsData;
            if (mNameTextBlock != null)
            {
                mNameTextBlock.text = GoodsManager.GetGoodsNameByGoodsData(goodsData);
                mNameTextBlock.SetColor(GoodsManager.GetGoodsColor(goodVo.ID));
            }
            if (mLevelTextBlock != null)
            {
                // For mount equipment the suit id is offset by 1000. For example, NewSuitID 5
                // becomes 1005 for a mount item and stays 5 otherwise. The id and Forge_Star
                // together pick the shown text.
                int suitId = EquipManager.IsMountEquip(goodVo) ? goodVo.NewSuitID + 1000 : goodVo.NewSuitID;
                mLevelTextBlock.text = EquipUpgradeVO.GetShowTextBySuitId(suitId, goodsData.Forge_Star);
            }
            if (mWardrobeImage != null)
            {
                // The wardrobe marker shows only when this goods object is found in the list for
                // bag type 1018. Contains uses GoodsData's equality for the comparison.
                List<GoodsData> goodsDataList = BagCangKuManager.GetGoodsDataListByBagType(1018);
                if (goodsDataList.Contains(goodsData))
                {
                    mWardrobeImage.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else
                {
                    mWardrobeImage.Visibility = UIVisibility.Hidden;
                }
            }

            if (mShowCuiLian)
            {
                // The suit config is chosen by the suit group and the current CuiLianlevel. When
                // none is found, an error is logged and the icon, name and animation are left
                // unchanged.
                EquipSuitConfigVO suitVO = EquipSuitConfigHelper.GetSuitConfig(goodsData.EquipSuitGroupID, goodsData.CuiLianlevel);
                if (suitVO != null)
                {
                    mSuitIcon.SetSprite(suitVO.SuitIconLock);
                    String color = ConfigVO<DropColorVO>.Instance.GetData(suitVO.SuitQuality).TextColor;
                    // The name is wrapped in a color tag. At CuiLianlevel 0 the suffix is empty,
                    // giving "<c>Group </>". At level 2 with SuitID 7 it gives "<c>Group 7</>".
                    mSuitName.text = String.Format("<{0}>{1} {2}</>", color, suitVO.GetSuitGroupName_Language(), goodsData.CuiLianlevel > 0 ? suitVO.SuitID : "");
                    if (this.mMainWindow != null)
                    {
                        // Orange quality plays the pinzhi_4 animation and red plays pinzhi_3.
                        // Other qualities start no animation here.
                        ESuitQuality quality = EquipSuitConfigVO.GetSuitQuality(goodsData.CuiLianlevel);
                        if (quality == ESuitQuality.EOrange)
                        {
                            this.mMainWindow.PlayUMGAnimationByName("TZCQ_pinzhi_4Anim");
                        }
                        else if (quality == ESuitQuality.ERed)
                        {
                            this.mMainWindow.PlayUMGAnimationByName("TZCQ_pinzhi_3Anim");
                        }
                    }
                }
                else
                {
                    Debug.LogError("Failed to find EquipSuitConfigVO for goodsID " + goodsData.GoodsID + " | " + Global.Data.roleData.Occupation);
                }

                // Looks up the next level (CuiLianlevel + 1), so an item at level 3 queries level
                // 4. Both frame images show only if that entry exists and has non-empty
                // SkillIcons.
                SuitCuiLianVO cuilianVo = EquipSuitConfigHelper.GetCuiLianVo(goodsData.EquipSuitGroupID, goodsData.CuiLianlevel + 1);
                if (!mSuitFrameImgs.IsNullOrEmpty())
                {
                    for (int i = 0; i < mSuitFrameImgs.Length; ++i)
                    {
                        mSuitFrameImgs[i].SetVisibility(cuilianVo != null && !String.IsNullOrEmpty(cuilianVo.SkillIcons), false, false);
                    }
                }
            }
        }

        public AdvanceEquipItemData GetData()
        {
            return mAdvanceEquipItemData;
        }

        public void SetAlreadyState()
        {
            if (mAlreadyEquipImage != null)
            {
                // A Using value of exactly 1 shows the equipped marker, and any other value hides
                // it. This reads the goods set on the icon by SetData.
                if (mGoodsIcon.GoodsDataObject.Using == 1)
                {
                    mAlreadyEquipImage.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else
                {
                    mAlreadyEquipImage.Visibility = UIVisibility.Hidden;
                }
            }
        }

        public void SetSelectActive(bool isSelected)
        {
            mIsSelected = isSelected;

            if (mSelectImage != null)
            {
                mSelectImage.SetVisibility(isSelected, false, false);
            }
        }

        /// <summary>
        /// The requested visibility applies only when UIType is ERefine; otherwise the red point is
        /// forced hidden. A null red-point widget is skipped.
        /// </summary>
        public void SetRedPointVisibility(UIVisibility visibility, bool isShowGreenEffect = false)
        {
            if (mRedPointImage != null)
            {
                if (UIType == ERefineUIType.ERefine)
                {
                    mRedPointImage.Visibility = visibility;
                }
                else
                {
                    mRedPointImage.Visibility = UIVisibility.Hidden;
                }
            }

            if (isShowGreenEffect)
            {
            }
        }

        /// <summary>
        /// Returns the main prefab's cached pointer, or IntPtr.Zero if no prefab exists.
        /// </summary>
        public System.IntPtr GetWidgetPtr()
        {
            if (mMainWindow != null)
            {
                return mMainWindow.m_CachedPtr;
            }
            return System.IntPtr.Zero;
        }

        /// <summary>
        /// Uses the same suit-id rule as SetData, including the 1000 offset for mounts, then
        /// refreshes the icon's star display. It returns quietly if the data, the goods or the
        /// GoodVO is missing.
        /// </summary>
        public void RefreshStarNum()
        {
            if (mLevelTextBlock != null)
            {
                if (mAdvanceEquipItemData == null || mAdvanceEquipItemData.goodsData == null)
                    return;
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(mAdvanceEquipItemData.goodsData.GoodsID);
                if (goodVO == null)
                    return;
                int suitId = EquipManager.IsMountEquip(goodVO) ? goodVO.NewSuitID + 1000 : goodVO.NewSuitID;
                mLevelTextBlock.text = EquipUpgradeVO.GetShowTextBySuitId(suitId, mAdvanceEquipItemData.goodsData.Forge_Star);

                mGoodsIcon.SetEquipStars();
            }
        }

        /// <summary>
        /// Fills the "EquipExcellentAttrLv" language format with the level from AdvanceModule.
        /// mAdvanceEquipItemData is read without a null check, so SetData must have run.
        /// </summary>
        public void RefreshExcellentLevel()
        {
            if (mLevelTextBlock != null)
            {
                mLevelTextBlock.text = string.Format(Global.GetLang("EquipExcellentAttrLv"), Global.ToString_Region(AdvanceModule.Instance.GetEquipExcellentAttributeLevel(mAdvanceEquipItemData.goodsData)));
            }
        }

        /// <summary>
        /// Writes the suit group name followed by the star name. This happens only when both an
        /// AngelDevelopVO for the GoodsID and a basic suit config for the role's occupation exist;
        /// otherwise the level text keeps its previous value.
        /// </summary>
        public void RefreshArchangelLevel()
        {
            GoodsData goodsData = null;
            if (mAdvanceEquipItemData != null)
                goodsData = mAdvanceEquipItemData.goodsData;

            if (mLevelTextBlock != null && goodsData != null)
            {
                AngelDevelopVO angelDevelopVO = AngelDevelopVO.GetVoByWeaponID(goodsData.GoodsID);
                EquipSuitConfigVO basic = GoodsManager.GetBasicSuitVO(goodsData, Global.Data.roleData.Occupation);
                if(angelDevelopVO != null && basic != null)
                {
                    mLevelTextBlock.text = string.Format("{0}{1}", basic.GetSuitGroupName_Language(), basic.StarName);
                }
            }
        }

        /// <summary>
        /// Forwards to the icon's selected marker and is skipped when no icon was created.
        /// </summary>
        public void SetGoodsIconSelected(bool vIsShow)
        {
            if (mGoodsIcon != null)
            {
                mGoodsIcon.SetSelectedIconVisibility(vIsShow);
            }
        }
    }

    /// <summary>
    /// Wraps tab widgets that already exist and are passed in. Any of them may be null, and each
    /// method skips the missing ones.
    /// </summary>
    public class AdvanceTabItemView
    {
        /// The index of button in group
        public int mIndex;
        public Action<int> OnClickEvent;

        public CanvasPanel mTabCanvasPanel;
        public CanvasPanel mOffCanvasPanel;
        public CanvasPanel mOnCanvasPanel;
        public TMButton mTabButton;
        public TMImage RedPoint;

        /// The index of button in group
        public int Index
        {
            get
            {
                return mIndex;
            }
            set
            {
                mIndex = value;
            }
        }

        /// <summary>
        /// Hides the red dot on creation. When the button exists, a click raises OnClickEvent with
        /// mIndex as read at click time.
        /// </summary>
        public AdvanceTabItemView(CanvasPanel tabCanvasPanel, CanvasPanel offCanvasPanel, CanvasPanel onCanvasPanel, TMButton tabButton, int index, TMImage RedPoint)
        {
            mTabCanvasPanel = tabCanvasPanel;
            mOffCanvasPanel = offCanvasPanel;
            mOnCanvasPanel = onCanvasPanel;
            mTabButton = tabButton;
            mIndex = index;
            this.RedPoint = RedPoint;

            SetIsShowRedDot(false);

            if (mTabButton != null)
            {
                mTabButton.OnClick = delegate ()
                {
                    if (OnClickEvent != null)
                    {
                        OnClickEvent(mIndex);
                    }
                };
            }
        }

        public void SetIsShowRedDot(bool isShow)
        {
            if (RedPoint != null)
            {
                RedPoint.SetVisibility(isShow, false, false);
            }
        }

        public void SetVisibility(UIVisibility visibility)
        {
            if (mTabCanvasPanel != null)
            {
                mTabCanvasPanel.Visibility = visibility;
            }
        }

        /// <summary>
        /// Swaps the two panels: active shows the on panel and hides the off panel, and inactive
        /// does the reverse.
        /// </summary>
        public void SetActive(bool active)
        {
            if (active)
            {
                if (mOffCanvasPanel != null)
                {
                    mOffCanvasPanel.Visibility = UIVisibility.Hidden;
                }
                if (mOnCanvasPanel != null)
                {
                    mOnCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                }
            }
            else
            {
                if (mOffCanvasPanel != null)
                {
                    mOffCanvasPanel.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                if (mOnCanvasPanel != null)
                {
                    mOnCanvasPanel.Visibility = UIVisibility.Hidden;
                }
            }
        }
    }

    /// <summary>
    /// Holds a main id and two sub ids, each set once by the constructor.
    /// </summary>
    public class RequestAdvaceData
    {
        public long MainDbId;
        public long SubDbId1;
        public long SubDbId2;

        public RequestAdvaceData(long mainDbId, long subDbId1, long subDbId2)
        {
            MainDbId = mainDbId;
            SubDbId1 = subDbId1;
            SubDbId2 = subDbId2;
        }
    }
}
