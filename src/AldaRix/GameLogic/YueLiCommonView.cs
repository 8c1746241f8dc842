/*
 * Shows a panel with a total point value taken from entry data that a UI logic module supplies,
 * plus buttons that open related windows. OnOpen fetches the data, loads the widget tree, binds
 * click handlers, fills the point text through UpdateView and SetPointValue, and only then adds
 * the view to the viewport. A small parameter class with three defaulted settings sits alongside.
 */
using AldaRix.GameFramework;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class YueLiCommonView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/YueLiCommon";
        public YueLiEntryData mEntryData;

        public TMButton mPropertyButton;
        public TMTextBlock mPointValueTextBlock;

        public TMButton mTipsButton;

        protected internal override void OnOpen(params object[] parameters)
        {
            //  获取初始化的数据
            YueLiEntryModule module = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            // UpdateView reads this data, so it must be fetched before the widgets are filled.
            mEntryData = module.GetData();

            // 获取UI控件
            mMainWindow = LoadUI(GetUIPath(), true);
            mPropertyButton = mMainWindow.GetWidgetByName("TMButton_Property") as TMButton;
            mPropertyButton.OnClick = OnClickPropertyButton;

            mPointValueTextBlock = mMainWindow.GetWidgetByName("TMText_PointValue") as TMTextBlock;

            mTipsButton = mMainWindow.GetWidgetByName("TMButton_Tips") as TMButton;
            // The tips button may be absent from the layout; then no handler is attached and the
            // rest of setup continues.
            if(mTipsButton != null)
            {
                mTipsButton.OnClick = delegate {
                    CommonInstructionView.Open(mTipsButton, (int)CommonInstructionType.GetReward);
                };
            }

            // 更新控件数据
            UpdateView();

            // Adding to the viewport last means the panel first appears with its point text
            // already set.
            AddToViewport();
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        protected override void OnClose()
        {
        }

        /// <summary>
        /// 更新视图
        /// </summary>
        public void UpdateView()
        {
            int pointValue = mEntryData.CalculateTotalPointValue();
            SetPointValue(pointValue);
        }

        /// <summary>
        /// 点击了属性板块
        /// </summary>
        public void OnClickPropertyButton()
        {
            UIViewManager.Instance.OpenWindow(UIViewID.YueLiOverviewView, true);
        }

        /// <summary>
        /// 设置悦历分数显示
        /// </summary>
        public void SetPointValue(int pointValue)
        {
            // The number is shown as plain ToString output, so a total of 120 appears as "120".
            SetPointValueText(pointValue.ToString());
        }

        /// <summary>
        /// 设置悦历分数文本
        /// </summary>
        public void SetPointValueText(string text)
        {
            // If the text widget was not found at open time, the text is silently not shown.
            if(mPointValueTextBlock != null)
            {
                mPointValueTextBlock.text = text;
            }
        }
    }

    public class EntranceViewOpenParam
    {
        public int KnowledgeLabelId = -1;

        public int AnimationIndex = 0;

        public bool IsShowCatalog = false;

        /// <summary>
        /// The parameter defaults equal the field initializers, so a call with no arguments yields
        /// -1, 0 and false.
        /// </summary>
        public EntranceViewOpenParam(int knowledgeLabelId=-1, int animationIndex = 0, bool isShowCatalog = false)
        {
            this.KnowledgeLabelId = knowledgeLabelId;
            this.AnimationIndex = animationIndex;
            this.IsShowCatalog = isShowCatalog;
        }
    }
}
