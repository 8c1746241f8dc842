/*
 * Fills one material entry of the produce book from a ProduceKnowledgeVO. It looks up the item's
 * GoodVO for the icon, name, description and price, and wires a button that opens the item's
 * source view. It also decides whether the one-key collect button appears. Pressing that button
 * checks a hotfix privilege flag and opens either the month-card window or the one-key collect
 * window for this item.
 */
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using Framework.Hotfix;
using PELLAREX;
using Server.Data;
using ZalbeRia;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class YueLiMaterialItem
    {
        public PrefabWidget mMainWindow;
        private YueLiFormulaIcon icon;
        private TMTextBlock txtName;
        private RichTextBlock txtBody;
        private TextBlock txtMoney;
        private TMButton btnCommit;
        private TMButton mCollectOneKey;

        /// <summary>
        /// Set by SetInfo and passed to the one-key collect window. The button's handler is
        /// attached only in SetInfo, which sets this field first.
        /// </summary>
        private GoodVO goodVO = null;

        public YueLiMaterialItem(PrefabWidget pw)
        {
            mMainWindow = pw;

            PrefabWidget _icon = mMainWindow.GetWidgetByName("YueLi_MuLuItem_2") as PrefabWidget;
            icon = new YueLiFormulaIcon(_icon);
            txtName = mMainWindow.GetWidgetByName("TMTextBlock_Name") as TMTextBlock;
            txtBody = mMainWindow.GetWidgetByName("RichTextBlock_MiaoShu") as RichTextBlock;
            txtMoney = mMainWindow.GetWidgetByName("CostGlodNum_Label") as TextBlock;

            btnCommit = mMainWindow.GetWidgetByName("TMButton_Commit") as TMButton;
            mCollectOneKey = mMainWindow.GetWidgetByName("TMButton_OneKey") as TMButton;
        }

        public void SetInfo(ProduceKnowledgeVO vo)
        {
            goodVO = FlatBufferVO<GoodVO>.Instance.GetData(vo.item);
            icon.SetIcon(goodVO);
            txtName.text = goodVO.Title_Language;
            txtBody.text = goodVO.Description_Language;
            txtMoney.text = Global.ToString_Region(goodVO.PriceOne);
            // Captures vo, so the button opens the source view for the item shown when SetInfo was
            // called.
            btnCommit.OnClick = delegate {
                Global.ShowGoodsWayView(vo.item);
            };
            // Stays false when no ProduceMaterialVO exists for the item, so the button ends hidden
            // in both branches below.
            bool bCollectOpen = false;//采集按钮状态
            ProduceMaterialVO produceMaterialVO = ConfigVO<ProduceMaterialVO>.Instance.GetData(vo.item);
            if(produceMaterialVO != null) 
            {
                bCollectOpen = produceMaterialVO.AdditionalDrop == 1 || produceMaterialVO.AdditionalDrop == 0;//如果等于1或者是0就可以添加采集
                mCollectOneKey.SetVisibility(bCollectOpen);
            }
            //月卡订阅是否
            ActivityVO activityVO = ConfigVO<ActivityVO>.Instance.GetData(53);
            // Final visibility needs the collect flag from config, plus the month card being open
            // with activity 53's condition reached. If either fails, the button is hidden.
            if (!MSDKHub.IsMonthCardOpen() || activityVO == null || !activityVO.IsConditionReached())  
            {
                 mCollectOneKey.SetVisibility(false);
            }
            else
            {
                mCollectOneKey.SetVisibility(bCollectOpen);  
            }
            mCollectOneKey.OnClick = CollectOneKey_Evt;
        }

        public void SetVisibility(bool visible)
        {
            mMainWindow.SetVisibility(visible);
        }

        private void CollectOneKey_Evt()
        { 
             // The hotfix result is cast to bool, so the static method must return a boolean. A
             // false result sends the player to the month-card window instead.
             var param = (bool)(HotfixManager.Instance).InvokeStatic("AldaRix.GameLogic.OneKeyCaiJiModule", "StaticIsTequanOpen"); 
             if (!param)
             {
                 UIViewManager.Instance.OpenWindow((int)UIViewID.PetYueKa);
                 return;
             }
            
             UIViewManager.Instance.OpenWindow((int)UIViewID.OnekeyCollect, true, goodVO);

        }
    }
}
