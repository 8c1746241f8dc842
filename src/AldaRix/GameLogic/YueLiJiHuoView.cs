/*
 * Runs the popup that activates the advanced knowledge reward. On open it registers itself with
 * JiangLiModule and shows the configured golden-diamond cost. It also wires the activate and close
 * buttons. Pressing activate first checks locally for a certificate item or enough golden
 * diamonds. If neither is there, it points the player to ways of getting diamonds; otherwise
 * JiangLiModule sends the activation request.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using Server;
using Server.Data;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class YueLiJiHuoView : UIView
    {
        public const string UI_PATH = "/Game/UI/YueLi/JiangLi/YueLi_JiHuo";

        public TMTextBlock mTitleTextBlock;
        public TMRichTextBlock mContentRichTextBlock;
        public TextBlock mDiamondCountTextBlock;
        public TMButton mActivateButton;
        public TMButton mCloseButton;

        public JiangLiModule mJiangLiModule;
        public JiangLiData mJiangLiData;

        protected internal override void OnOpen(params object[] parameters)
        {
            // The module is fetched before any widget is built, and SetJiHuoView gives the module
            // a handle back to this popup.
            mJiangLiModule = ModuleManager.Instance.OpenUILogic<JiangLiModule>();
            mJiangLiData = mJiangLiModule.GetData();
            mJiangLiModule.SetJiHuoView(this);

            mMainWindow = LoadUI(GetUIPath());
            if (mMainWindow != null)
            {
                mMainWindow = LoadUI(GetUIPath());
                if (mMainWindow != null)
                {
                    mTitleTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;
                    mContentRichTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Title") as TMRichTextBlock;
                    mDiamondCountTextBlock = mMainWindow.GetWidgetByName("TextBlock_DiamondCount") as TextBlock;
                    // The label shows the same KnowledgeAdvancedAward config value that
                    // OnClickActivateButton compares with the player's golden diamonds, so the
                    // shown cost and the checked cost come from one source.
                    mDiamondCountTextBlock.text = Global.ToString_Region(UnifiedConfig.SpecialPara.GetIntData("KnowledgeAdvancedAward"));
                    mActivateButton = mMainWindow.GetWidgetByName("TMButton_JiHuo") as TMButton;
                    mActivateButton.OnClick = OnClickActivateButton;
                    mCloseButton = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
                    mCloseButton.OnClick = delegate()
                    {
                        CloseWindow();
                    };
                    AddToViewport();
                }
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH;
        }

        protected override void OnClose()
        {
           
        }

        /// <summary>
        /// Blocks the request only when the player lacks both a certificate item and enough
        /// diamonds. Either one alone lets the request go to the module.
        /// </summary>
        public void OnClickActivateButton()
        {
            // A config value of zero or below counts as unset, so the fixed fallback id below is
            // used instead.
            int certificateId = UnifiedConfig.SpecialPara.GetIntData("KnowledgeCertificate");
            if (certificateId <= 0)
            {
                //默认为限定-资质证明
                certificateId = 800308;
            }
            int totalCount = GoodsManager.GetTotalBagGoodsCountById(certificateId);
            // The shortfall is the configured cost minus the diamonds held; for example, a cost of
            // 300 with 120 held gives 180. A value of zero or below means the player can pay.
            long price = UnifiedConfig.SpecialPara.GetIntData("KnowledgeAdvancedAward") - Global.GetMoneyByType(MoneyTypes.GoldenDiamond);
            if (price > 0 && totalCount <= 0)
            {
                // The tip receives the exact shortfall, 180 in the example, before the hint text
                // is shown.
                MoneyObtainHotfixGameInterface.ShowTip(MoneyTypes.GoldenDiamond, price);
                Super.HintMainText("Knowledge24", false, false);
                return;
            }
            mJiangLiModule.RequestActivateAdvancedAward();
        }
    }
}
