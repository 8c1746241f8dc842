/*
 * Wraps one property row of the reward tip. The constructor finds its name and value text blocks
 * by child name, and JiangLiTipView fills them and shows or hides the row with SetActive.
 */
namespace AldaRix.GameLogic
{
    using PELLAREX;

    /// <summary>
    /// 奖励 提示 条目 视图
    /// </summary>
    public class JiangLiTipItemView
    {
        public PrefabWidget mPrefabWidget;

        /// <summary>
        /// 属性名称 文本
        /// </summary>
        public TMTextBlock mPropertyNameTextBlock;

        /// <summary>
        /// 属性值 文本
        /// </summary>
        public TMTextBlock mPropertyValueTextBlock;

        public PrefabWidget PrefabWidgetProperty
        {
            get { return mPrefabWidget; }
            set { mPrefabWidget = value; }
        }

        /// <summary>
        /// Requires a non-null prefabWidget because the children are looked up at once, unlike
        /// SetActive, which checks for null.
        /// </summary>
        public JiangLiTipItemView(PrefabWidget prefabWidget)
        {
            mPrefabWidget = prefabWidget;
            mPropertyNameTextBlock = mPrefabWidget.GetWidgetByName("_TMTextBlock_ShuXing") as TMTextBlock;
            mPropertyValueTextBlock = mPrefabWidget.GetWidgetByName("_TMTextBlock_Num") as TMTextBlock;
        }

        public void SetActive(bool active)
        {
            if (mPrefabWidget != null)
            {
                mPrefabWidget.SetVisibility(active, false, false);
            }
        }

        /// <summary>
        /// 设置 属性名称 文本
        /// </summary>
        /// <param name="text"></param>
        public void SetPropertyName(string text)
        {
            mPropertyNameTextBlock.text = text;
        }

        /// <summary>
        /// 设置 属性值 文本
        /// </summary>
        /// <param name="text"></param>
        public void SetPropertyValue(string text)
        {
            mPropertyValueTextBlock.text = text;
        }
    }
}
