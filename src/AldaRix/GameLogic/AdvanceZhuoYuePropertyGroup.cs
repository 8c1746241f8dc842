/*
 * Keeps a vertical list of excellent-property rows and tracks which row is selected. SetListData
 * rebuilds the rows from a key/value dictionary, pads them to a minimum count with blank rows, and
 * wires each row's selection callback back to OnSelectItem. A group built as the right side
 * selects its first row at once. Whenever a right row becomes selected, the group runs
 * OnSelectedExecute_Dgt. The caller can then compare combat power with the left group through
 * SetLeftCombatPowerIcon and toggle masks with SetRightMaskVisibility.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 卓越属性容器
    /// </summary>
    public class AdvanceZhuoYuePropertyGroup
    {
        public VerticalBox mVertBox;

        /// <summary>
        /// Rows are kept in display order, and each row's constructor index matches its position
        /// here, blank padding rows included.
        /// </summary>
        public List<AdvanceZhuoYuePropertyItemWidget> listItemWidget;

        /// <summary>
        /// Holds the dictionary last passed to SetListData by reference, so later changes the
        /// caller makes to it are visible through this field.
        /// </summary>
        public Dictionary<long, double> dictItemData;

        /// <summary>
        /// This runs only when a right-side row becomes selected through OnSelectItem.
        /// </summary>
        public Action OnSelectedExecute_Dgt;

        /// <summary>
        /// OnSelectItem keeps at most one row selected; the field is null when nothing is selected.
        /// </summary>
        public AdvanceZhuoYuePropertyItemWidget currentSelectItemWidget;//当前选中条目
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="vertBox"></param>
        public AdvanceZhuoYuePropertyGroup(VerticalBox vertBox)
        {
            mVertBox = vertBox;
            // The box starts empty so that rows come only from SetListData.
            mVertBox.ClearChildren();
            listItemWidget = new List<AdvanceZhuoYuePropertyItemWidget>();
        }

        /// <summary>
        /// 设置数据列表
        /// </summary>
        public void SetListData(Dictionary<long, double> dictItemData, Server.Data.GoodsData vGoodsData, int minShowCount = -1, bool vShowRight = false)
        {
            this.dictItemData = dictItemData;

            mVertBox.ClearChildren();
            listItemWidget.Clear();
            // Everything is reset first, so each call replaces the previous rows and selection
            // instead of adding to them.
            currentSelectItemWidget = null;

            // A null dictionary counts as zero rows for the padding step below.
            int itemCount = dictItemData == null ? 0 : dictItemData.Count;

            int index = 0;

            if (dictItemData != null && dictItemData.Count > 0)
            {
                using (Dictionary<long, double>.Enumerator enumerator = dictItemData.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        long key = enumerator.Current.Key;
                        double value = enumerator.Current.Value;

                        AdvanceZhuoYuePropertyItemWidget item = new AdvanceZhuoYuePropertyItemWidget(index, vGoodsData);
                        item.onSelectItem = OnSelectItem;
                        item.isRight = vShowRight;
                        item.SetData(key, value);
                        listItemWidget.Add(item);

                        mVertBox.AddChildToVerticalBox(item.ItemWidget, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);//不用这个方法，滚动区域会出问题

                        index++;
                    }
                }
            }

            //Item个数不足最少个数时，用无数据空白Item填充
            if (minShowCount > 0)
            {
                // Example: three entries with minShowCount 5 add two blank rows with key and value
                // 0 at indexes 3 and 4. A minShowCount at or below the entry count, or the default
                // -1, adds none. Blank rows do not get isRight set here.
                int addEmptyItemCount = minShowCount - itemCount;

                if (addEmptyItemCount > 0)
                {
                    for (int i = 0; i < addEmptyItemCount; i++)
                    {
                        AdvanceZhuoYuePropertyItemWidget item = new AdvanceZhuoYuePropertyItemWidget(index, vGoodsData);
                        item.onSelectItem = OnSelectItem;
                        item.SetData(0, 0);
                        listItemWidget.Add(item);

                        mVertBox.AddChildToVerticalBox(item.ItemWidget, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);//不用这个方法，滚动区域会出问题

                        index++;
                    }
                }
            }

            //如果是右边的卓越属性，则默认选中第一个条目
            if (vShowRight)
            {
                if (listItemWidget != null && listItemWidget.Count > 0)
                {
                    // The call goes through the row's callback, which is OnSelectItem, so the
                    // right group starts with a selection and fires OnSelectedExecute_Dgt.
                    listItemWidget[0].onSelectItem(listItemWidget[0], true);
                }
            }
        }

        /// <summary>
        /// 选择某条目
        /// </summary>
        public void OnSelectItem(AdvanceZhuoYuePropertyItemWidget item, bool isSelected)
        {
            if(item.isRight && !isSelected)//右边卓越属性组不让自己清空选项
            {
                return;
            }

            // The previous row is deselected before the new state is applied. If a left row that
            // is already selected is called again with isSelected false, the result is no
            // selection.
            if (currentSelectItemWidget != null)
            {
                currentSelectItemWidget.SetIsSelectItem(false);
                currentSelectItemWidget = null;
            }

            item.SetIsSelectItem(isSelected);
            if (isSelected)
            {
                currentSelectItemWidget = item;
            }

            //右边属性组选中后需要执行后面的事件
            if (item.isRight && isSelected)
            {
                if (OnSelectedExecute_Dgt != null)
                {
                    OnSelectedExecute_Dgt();
                }
            }
        }

        /// <summary>
        /// 设置左边属性战力箭头显示隐藏
        /// </summary>
        public void SetLeftCombatPowerIcon(AdvanceZhuoYuePropertyItemWidget vRightSelectedItem)
        {
            if (listItemWidget != null && listItemWidget.Count > 0)
            {
                for (int i = 0; i < listItemWidget.Count; i++)
                {
                    // The icon shows on each left row whose power is strictly below that of the
                    // selected right row. For example, a right row of 500 shows it on a left row
                    // of 400 but not on one of 500. vRightSelectedItem must not be null when the
                    // list has rows.
                    listItemWidget[i].SetCombatPowerIconVisibility(vRightSelectedItem.CombatPower > listItemWidget[i].CombatPower);
                }
            }
        }

        /// <summary>
        /// 获取当前选中项
        /// </summary>
        public AdvanceZhuoYuePropertyItemWidget CurrentSelectItemWidget
        {
            get { return currentSelectItemWidget; }
        }
        /// <summary>
        /// 设置当前选中项为空
        /// </summary>
        public void SetCurrectSelectedItemNull()
        {
            // This only forgets the reference; the row's own selected look is left unchanged.
            currentSelectItemWidget = null;
        }

        /// <summary>
        /// 设置右边属性遮罩是否显示
        /// </summary>
        public void SetRightMaskVisibility()
        {
            // The mask is shown on every row while none reports IsShowSelected, and it is hidden
            // on every row as soon as one does. An empty list changes nothing.
            bool isShowMask = true;
            if (listItemWidget != null && listItemWidget.Count > 0)
            {
                for (int i = 0; i < listItemWidget.Count; i++)
                {
                    if (listItemWidget[i].IsShowSelected())
                    {
                        isShowMask = false;
                        break;
                    }
                }

                for (int i = 0; i < listItemWidget.Count; i++)
                {
                    listItemWidget[i].SetMaskVisibility(isShowMask);
                }
            }
        }
    }
}
