/*
 * Wraps one row of the attribute prefab, holding the attribute's slot index, key and value and
 * deriving its display text, attribute type and combat power from config in SetData. Two visual
 * states are kept apart: SetIsSelectItem marks the row as chosen, while SetSelectIconVisibility
 * shows or hides the select frame and the click button that lets it be chosen. A click toggles
 * WhetherSelected and reports the row and the new state through onSelectItem, which the owner
 * assigns. isRight limits the mask and IsShowSelected to right-side rows.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using PELLAREX;

    public class AdvanceZhuoYuePropertyItemWidget
    {
        public PrefabWidget itemWidget;
        private RichTextBlock m_AttributeName;
        private RichTextBlock m_AttrSourceValue;
        private TMTextBlock mText_Kong;
        private RichTextBlock mAttributeLevel;
        private TMImage m_SelectAll;
        private TMImage mSelectedBg;
        private TMImage mSelectImage;
        private TMButton mTMButton_XuanZhong;
        private TMImage mArrowIcon;
        /// <summary>
        /// Chosen state; OnClickItemBt flips it before calling onSelectItem.
        /// </summary>
        public bool WhetherSelected;
        /// <summary>
        /// The owner's selection handler, called with this row and the new selected state.
        /// </summary>
        public Action<AdvanceZhuoYuePropertyItemWidget, bool> onSelectItem;
        private PrefabWidget mReplaceEffect;
        private TMImage mMaskImage;

        public int index;
        public long key;
        public double value;
        public int goodsId;
        /// <summary>
        /// Only right-side rows use the mask and report IsShowSelected.
        /// </summary>
        public bool isRight = false;
        public GoodVO goodVO;
        private GoodsData mMainGoodsData;
        /// <summary>
        /// Set only from config data in SetData; stays 0 when no config entry is found.
        /// </summary>
        public int mAttributeType;

        /// 权重评分
        public double CombatPower = 0;

        /// 左侧显不显示选中图标
        public bool WhetherShowSelectIcon = false;

        public AdvanceZhuoYuePropertyItemWidget(int index, GoodsData vGoodsData)
        {
            // With null goods data the constructor returns before loading the prefab, so
            // itemWidget and every child reference stay null.
            if (vGoodsData == null)
                return;
          
            mMainGoodsData = vGoodsData;

            this.index = index;
            goodsId = vGoodsData.GoodsID;
            goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);

            itemWidget = PrefabWidget.LoadUI("/Game/UI/Advance/ZhuoYueShuXing", false, false);
            m_AttributeName = itemWidget.GetWidgetByName("_AttributeName") as RichTextBlock;
            m_AttrSourceValue = itemWidget.GetWidgetByName("_AttrSourceValue") as RichTextBlock;
            mText_Kong = itemWidget.GetWidgetByName("Text_Kong") as TMTextBlock;
            mAttributeLevel = itemWidget.GetWidgetByName("Text_DengJi") as RichTextBlock;
            m_SelectAll = itemWidget.GetWidgetByName("_SelectAll1") as TMImage;
            mSelectedBg = itemWidget.GetWidgetByName("_SelectAll0") as TMImage;
            mSelectImage = itemWidget.GetWidgetByName("SelectImage") as TMImage;
            mArrowIcon = itemWidget.GetWidgetByName("ArrowIcon") as TMImage;
            mTMButton_XuanZhong = itemWidget.GetWidgetByName("TMButton_XuanZhong") as TMButton;
            mReplaceEffect = itemWidget.GetWidgetByName("ShuXingTiHuan_Effect") as PrefabWidget;
            mMaskImage = itemWidget.GetWidgetByName("Mask") as TMImage;
            // The mask starts hidden; SetMaskVisibility can show it on right rows.
            mMaskImage.SetVisibility(false, false, false);

            mTMButton_XuanZhong.SetVisibility(true, false, true);
            mTMButton_XuanZhong.OnClick = OnClickItemBt;

            mArrowIcon.SetVisibility(false, false, false);

            SetIsSelectItem(false);
        }

        public int Index
        {
            get { return index; }
        }

        public long Key
        {
            get { return key; }
        }

        public double Value
        {
            get { return value; }
        }

        public PrefabWidget ItemWidget
        {
            get { return itemWidget; }
        }

        public int AttributeType
        {
            get { return mAttributeType; }
        }

        /// <summary>
        /// Sets _SelectAll1 and SelectImage but not the _SelectAll0 background, which
        /// SetSelectIconVisibility controls.
        /// </summary>
        public void SetIsSelectItem(bool isSelected)
        {
            WhetherSelected = isSelected;
            m_SelectAll.SetVisibility(isSelected, false, false);
            mSelectImage.SetVisibility(isSelected, false, false);
        }

        public void OnClickItemBt()
        {
            WhetherSelected = !WhetherSelected;
            Global.SafeRunAction<AdvanceZhuoYuePropertyItemWidget, bool>(onSelectItem, this, WhetherSelected);
        }

        /// 设置显示战力
        public void SetCombatPowerIconVisibility(bool vVisibility)
        {
            mArrowIcon.SetVisibility(vVisibility, false, false);
        }

        public bool IsShowSelected()
        {
            // Left rows always return false; right rows report whether the _SelectAll0 background
            // is visible.
            if (isRight)
                return mSelectedBg.isVisibility;
            return false;
        }

        public void SetMaskVisibility(bool vIsShow)
        {
            if (isRight)
            {
                mMaskImage.SetVisibility(vIsShow, false, false);
            }
        }

        /// <summary>
        /// 替换数据
        /// </summary>
        /// <param name="key">属性的key</param>
        /// <param name="value">属性的值</param>
        public void SetData(long key, double value)
        {
            // Key and value are stored before the null check, so Key and Value hold them even
            // without goods data.
            this.key = key;
            this.value = value;
            if (mMainGoodsData == null)
                return;
            // The store key is converted to an attribute id before the config lookup.
            ExcellentPropVO excellentPropVO = ExcellentPropTable.GetExcellentPropVO(
            goodVO.NewSuitID, GoodsManager.GetIDByStoreKey(key), mMainGoodsData.ExcellenceInfo);
            string lvRemaind = string.Empty;
            ShowPropertyItemData showPropertyItemData = null;
            if (excellentPropVO != null)
            {
                showPropertyItemData = ShowPropertyItemData.GetPropStrWithColor(excellentPropVO, value);
                CombatPower = showPropertyItemData.CombatPower;
                lvRemaind = showPropertyItemData.LvRemaind;
                mAttributeType = showPropertyItemData.AttributeType;
            }
            mAttributeLevel.text = lvRemaind;
            if (showPropertyItemData != null)
            {
                m_AttributeName.text = string.Format("<{0}>{1}</>", showPropertyItemData.NameColor, showPropertyItemData.ShowName);
                m_AttrSourceValue.text = string.Format("<{0}>{1}</>{2}", showPropertyItemData.NameColor, showPropertyItemData.ShowValue, showPropertyItemData.ShowTag);
                mText_Kong.SetVisibility(false, false, false);
            }
            else
            {
                // With no config entry the row shows Text_Kong with empty texts, while CombatPower
                // and AttributeType keep their earlier values.
                m_AttributeName.text = string.Empty;
                m_AttrSourceValue.text = string.Empty;
                mText_Kong.SetVisibility(true, false, false);
            }
        }

        /// <summary>
        /// 设置图标是否显示
        /// </summary>
        /// <param name="vWhetherShow">是否是要显示</param>
        public void SetSelectIconVisibility(bool vWhetherShow)
        {
            m_SelectAll.SetVisibility(vWhetherShow, false, false);
            mSelectedBg.SetVisibility(vWhetherShow, false, false);
            WhetherShowSelectIcon = vWhetherShow;
            // Hiding also hides the click button and SelectImage, so the row can no longer be
            // picked; showing brings the button back but leaves SelectImage to SetIsSelectItem.
            if (!vWhetherShow)
            {
                mTMButton_XuanZhong.SetVisibility(false, false, true);
                mSelectImage.SetVisibility(false, false, false);
            }
            else
            {
                mTMButton_XuanZhong.SetVisibility(true, false, true);
            }
        }

        public void SetArrowIconVisibility()
        {
            // Only ever hides the arrow, and only on rows without a visible select icon.
            if (!WhetherShowSelectIcon)
            {
                mArrowIcon.SetVisibility(false, false, false);
            }
        }

        public void PlayReplaceEffect()
        {
            // Plays EnterAnim forward when the effect widget exists.
            if (mReplaceEffect)
            {
                mReplaceEffect.PlayUMGAnimationByName("EnterAnim", 0, 1, EUMGSequencePlayMode.Forward);
            }
        }
    }
}
