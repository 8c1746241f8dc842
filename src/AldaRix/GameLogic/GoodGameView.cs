/*
 * A window that shows reward item icons read from the PicturSharingAwardShow setting, plus a claim
 * button. OnOpen loads the layout, binds widgets by name, fills the panel, wires both buttons and
 * subscribes to EventType.GoodGame4, whose non-empty payload greys the button as claimed. Pressing
 * claim picks a store URL by platform, passes it to Application.UpdateIOS, shows a hint and sends
 * a request through MultiLangModule.
 */
using System;
using PELLAREX;
using Server.Data;
using Server.Tools;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameLogic;


namespace AldaRix.GameLogic
{
    public class GoodGameView : AldaRix.GameFramework.UIView
    {

        public TMGridCanvasPanel _TMGridCanvasPanel_goods;//物品列表
        public TMTextBlock TMTextBlocktxt;//标题
        public TMTextBlock _TMText_btn;//领取按钮
        public TMButton TMButton_LingQu;//领取按钮
        
        public TMButton m_Close;//关闭

        public TMImage TMImage_1;

        /// <summary>
        /// Set in OnOpen and used by LingQu to send the request, so claiming before the window
        /// opens would find it unset.
        /// </summary>
        public MultiLangModule module;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/Atlas/0_20/UI_Content_Zh/HaiWaiAdd/5xing/goodgame", true);
            AddToViewport();
            module = ModuleManager.Instance.GetUILogic<MultiLangModule>();
            // Widgets are fetched by name from the loaded layout. InitPanel and the click handlers
            // use them, so these lookups must come first.
            _TMGridCanvasPanel_goods = mMainWindow.GetWidgetByName("_TMGridCanvasPanel_goods") as TMGridCanvasPanel;

            _TMText_btn = mMainWindow.GetWidgetByName("TMTextBlock_4") as TMTextBlock;
            m_Close = mMainWindow.GetWidgetByName("_Close_Btn") as TMButton;
            TMTextBlocktxt = mMainWindow.GetWidgetByName("TMTextBlock1") as TMTextBlock;
            TMImage_1 = mMainWindow.GetWidgetByName("TMImage_1") as TMImage;

            TMButton_LingQu = mMainWindow.GetWidgetByName("TMButton_LingQu") as TMButton;
            InitPanel();

            m_Close.OnClick = () =>
            {
                CloseWindow();
							
            };

            TMButton_LingQu.OnClick = () =>
            {
                LingQu();
            };

            // Claim state from the server arrives through this event after the window is open.
            RegisterUIEvent(EventType.GoodGame4, this.OnQueryInfo);
        }

        public void OnQueryInfo(EventObject obj)
        {
            DefaultEventObject defalu = obj as DefaultEventObject;
            if (defalu != null )
            {
                // Any non-empty payload marks the reward as claimed; the payload's contents are
                // not read.
                if (defalu.Param.Length != 0)
                {
                    _TMText_btn.text = Global.GetLang("STR_102035"); //已领取
                    TMButton_LingQu.SetIsGray(true);
                }
            }
        }

         public   void InitPanel()
        {
            // A MapCode above 20 shows the claimed text and greys the button; otherwise the claim
            // text is shown and the button stays active.
            if (Global.Data.roleData.MapCode > 20)
            {
                _TMText_btn.text = Global.GetLang("STR_102035");
                TMButton_LingQu.SetIsGray(true);
            }
            else
            {

                _TMText_btn.text = Global.GetLang("HW_Text24");
            }
            TMTextBlocktxt.text = Global.GetLang("HW_Text25");
            _TMGridCanvasPanel_goods.ClearChildren();
            // The setting is read as id,count pairs joined by '|'. For example, "1001,5|1002,1"
            // gives two icons. Entries without exactly two fields are skipped, and non-numeric
            // fields make int.Parse throw.
            string[] arr = UnifiedConfig.SpecialPara.GetStringData("PicturSharingAwardShow").Split('|');
            foreach(string entry in arr)
            {
                string[] fields = entry.Split(',');
                if (fields.Length == 2)
                {
                    int key = int.Parse(fields[0]);
                    int count = int.Parse(fields[1]);
                    QuadGoodsIcon quadIcon = new QuadGoodsIcon((GoodsData)null);
                    quadIcon.SetGoodsDataByID(key, count, false);
                    quadIcon.AddGoodsTipEvent(false, UIViewID.None, false);
                    _TMGridCanvasPanel_goods.AddChildToReposition(quadIcon.MainWidget, true);
                }

            }
        }

        /// <summary>
        /// The argument is used only when the platform's store URL setting is empty; otherwise the
        /// configured URL replaces it.
        /// </summary>
        public void LingQu(string url="")
        {
            if(Application.platform == "iOS")
            {
                if(!string.IsNullOrEmpty(UnifiedConfig.SpecialPara.GetStringData("AppStoreUrl")))
                {
                    url = UnifiedConfig.SpecialPara.GetStringData("AppStoreUrl");
                }
            }
            else
            {
                if(!string.IsNullOrEmpty(UnifiedConfig.SpecialPara.GetStringData("GooglePlayUrl")))
                {
                    url = UnifiedConfig.SpecialPara.GetStringData("GooglePlayUrl");
                }
            }
           
            Application.UpdateIOS(url);
            Super.HintMainText(Global.GetLang("STR_116568")+url, false, false);
            
            Debug.Log("跳转到Google/appstore应用详情评分  Application.platform:" + Application.platform + "   URL:" + url);
            // The request is sent right after the store call, whatever it returned.
            module.Request_CMD_SPR_GoodGame((Global.Data.RoleID));
            // Only the label changes here; the button is not greyed, so it can be pressed again.
            _TMText_btn.text = Global.GetLang("STR_101903");
        }


        protected override void OnUpdate()
        {
         
        }

    }
}
