/*
 * Shows an expanded panel of platform privilege entries under an anchor widget. The entries come
 * from SystemUIVO.TecentIconList, not from the parameters, and are filtered by
 * FunctionIconsModule.IsEntryShow. Each TopIconTecentPrivilegeItem registers a red-dot listener
 * and is kept in listAllItem, so OnClose can call each item's OnClose to remove the listeners. A
 * click goes first to a handler from FunctionIconsModule.GetMoreClick. Without one, a switch on
 * SystemID picks the action, and the click is then reported through RequestClickPlatActivity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using PELLAREX;
using AldaRix;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public class TopIconTecentPrivilegeView : UIView
    {
        public CanvasPanel mParentPanel;
        public TMButton mCloseButton;
        public TMGridCanvasPanel mGrid;
        public List<SystemUIVO> currentSystemUIList;
        public Vector2 mWorldPosition;
        public Widget widget;

        public int resetPosIndex = 0;

        /// <summary>
        /// Every built item is stored here, including one without a prefab widget, so that OnClose
        /// can unregister it.
        /// </summary>
        public List<TopIconTecentPrivilegeItem> listAllItem;
        protected internal override void OnOpen(params object[] paras)
        {
            // Only the anchor widget in paras[0] is required. Unlike the scroll tips view, a
            // missing anchor or an empty source list closes this window.
            if (paras == null || paras.Length < 1)
            {
                Debug.LogError("TopIconScrollTipsView OnOpen paras length <= 1");
                CloseWindow();
                return;
            }

            mMainWindow = LoadUI("/Game/UI/MainUI/FunctionIcon/TeQuan_ZhanKai");
            mCloseButton = mMainWindow.GetWidgetByName("TMButton_301") as TMButton;
            mGrid = mMainWindow.GetWidgetByName("TMGridCanvasPanel_208") as TMGridCanvasPanel;
            mParentPanel = mMainWindow.GetWidgetByName("CanvasPanel_49") as CanvasPanel;

            AddToViewport();
            UIHelper.DelayInvoke(0.2f, (object s, EventArgs e) =>
            {
                if (mParentPanel != null)
                {
                    mParentPanel.SetVisibility(true);
                }
            });
            this.mGrid.ClearChildren();

            listAllItem = new List<TopIconTecentPrivilegeItem> ();

            resetPosIndex = 0;

            widget = paras[0] as Widget;
            if (widget == null)
            {
                CloseWindow();
                return;
            }

            currentSystemUIList = SystemUIVO.TecentIconList;
            if (currentSystemUIList == null || currentSystemUIList.Count <= 0)
            {
                CloseWindow();
                return;
            }

            SetPosition();

            // Reposition runs after every added item, so the grid is laid out again on each pass.
            for (int i = 0; i < currentSystemUIList.Count; i++)
            {
                // 不符合约束条件的
                if (!FunctionIconsModule.Instance.IsEntryShow(currentSystemUIList[i].SystemID))
                    continue;

                TopIconTecentPrivilegeItem item = new TopIconTecentPrivilegeItem(currentSystemUIList[i]);
                if (item != null && item.prefabWidget != null)
                {
                    mGrid.AddChild(item.prefabWidget);
                }

                listAllItem.Add(item);

                mGrid.Reposition();
            }

            mCloseButton.OnClick = () =>
            {
                CloseWindow();
            };
        }

        /// <summary>
        /// Places the panel below the anchor by the anchor's height, and moves it right by half the
        /// anchor's width minus 7. Example: a converted position of (300, 50) and an anchor
        /// DesiredSize of (100, 40) give (343, 90).
        /// </summary>
        public void SetPosition()
        {
            if (this.widget == null)
            {
                return;
            }

            mWorldPosition = widget.WidgetLocalSlotAbsolute(ZalbeRia.Vector2.zero);
            Vector2 pos = mParentPanel.WidgetAbsoluteToLocalSlot(mWorldPosition);
            pos.y += widget.DesiredSize.y;
            pos.x += widget.DesiredSize.x * 0.5f - 7;

            this.mParentPanel.slotPosition = pos;
        }
        /// <summary>
        /// Repositions for the first 11 frames, as in TopIconScrollTipsView.
        /// </summary>
        protected override void OnUpdate()
        {
            if (resetPosIndex > 10)
            {
                return;
            }

            SetPosition();

            resetPosIndex++;
        }

        /// <summary>
        /// After this, listAllItem is null, so a second call does nothing.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            if (this.listAllItem != null)
            {
                for (int i =0; i< listAllItem.Count; i++)
                {
                    if (listAllItem[i] != null)
                    {
                        listAllItem[i].OnClose();
                    }
                }

                listAllItem = null;
            }
        }
    }

    public class TopIconTecentPrivilegeItem
    {
        public PrefabWidget prefabWidget;
        public TMButton mClickBtn;
        public TMImage mIconImage;
        public TMTextBlock mNameText;

        public TMImage mHongDian_Image;

        public SystemUIVO systemUIVO;

        /// <summary>
        /// Caches the PlayerPrefs value "TopPointR", read only for SystemID 222. -1 means the key
        /// was never set.
        /// </summary>
        private int TopPointR = -1;

        public TopIconTecentPrivilegeItem(SystemUIVO systemUIVO)
        {
            if (systemUIVO == null)
            {
                return;
            }

            this.systemUIVO = systemUIVO;

            prefabWidget = PrefabWidget.LoadUI("/Game/UI/MainUI/FunctionIcon/TeQuanButton");
            mClickBtn = prefabWidget.GetWidgetByName("TMButton_84") as TMButton;
            mIconImage = prefabWidget.GetWidgetByName("TMImage_Icon") as TMImage;
            mNameText = prefabWidget.GetWidgetByName("TMText_Name") as TMTextBlock;
            mHongDian_Image = prefabWidget.GetWidgetByName("HongDian_Image") as TMImage;

            mIconImage.SetSprite(systemUIVO.IconPath);
            mNameText.text = systemUIVO.Name;

            // The red dot for 222 is shown only while the stored value is still -1. Clicking case
            // 222 stores 1, so later builds leave the dot at its layout default.
            if(systemUIVO.SystemID == 222)
            {
                TopPointR = PlayerPrefs.GetInt("TopPointR", -1);
                if(TopPointR == -1)
                {
                    //只第一次显示红点
                    if (null != mHongDian_Image)
                    {
                        mHongDian_Image.SetVisibility(true);
                    }
                }
            }

            // Entry 217 listens on RedDotId.TencentAiWan. Any other entry listens on its TipId,
            // but only when that TipId is positive.
            if (systemUIVO.SystemID == 217)
            {
                // Entry 217 listens on RedDotId.TencentAiWan. OnClose removes this
                // registration as well.
                RedDotModule.Instance.RegRedDotEvent(RedDotId.TencentAiWan, HandleRegRedDot);
            }
            else if (systemUIVO.TipId > 0) {
                RedDotModule.Instance.RegRedDotEvent(systemUIVO.TipId, HandleRegRedDot);
            } 

            mClickBtn.OnClick = () =>
            {
                Debug.Log("SystemID :" + systemUIVO.SystemID);
                // A handler from FunctionIconsModule takes precedence. When it exists, the switch
                // below is skipped and RequestClickPlatActivity is not sent.
                System.Action<int> action = FunctionIconsModule.Instance.GetMoreClick(systemUIVO);
                if(action != null)
                {
                    action(systemUIVO.SystemID);
                }
                else
                {
                    switch (systemUIVO.SystemID)
                    {
                        case 213:
                            ZalbeRia.SDKInterface.Instance.OpenSlugURL();
                            break;
                        //超级R盒子
                        case 222:
                            // The field itself stays -1, so each later click on this item writes
                            // the preference and hides the dot again.
                            if (TopPointR == -1)
                            {
                                PlayerPrefs.SetInt("TopPointR", 1);//只在第一次显示带红点的超级R图标
                                if (null != this.mHongDian_Image)
                                {
                                    this.mHongDian_Image.SetVisibility(false);
                                }
                            }
                            AldaRix.SDKManagement.SuperR.Instance.SkipSuperRWindow();
                            break;

                        case 216:
                            AldaRix.GameFramework.Global.OpenKeFuCenter(KeFuSceneID.Setting);
                            break;

                        // 心悦游戏
                        case 218:
                            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TencentXinYue", "OpenXinYue");
                            Debug.LogError("HotfixGameInterface.InvokeModuleStaOpenXinYue");
                            break;
                        //  腾讯优惠
                        case 219:
                            AldaRix.GameFramework.Global.ShowUI((int)UIViewID.PlatformFriendInvite);
                            break;

                        // wegame领礼包
                        case 10001:
                            // Cases 10001 to 10003 send the award request only while the entry's
                            // red dot is active. With an inactive dot the click does nothing
                            // except the activity report below.
                            if (RedDotModule.Instance.GetRedDotIsActive(systemUIVO.TipId))
                            {
                                FunctionIconsModule.Send_Get_Faceboook_AWARD();
                            }
                            break;

                        // X5-开年大吉
                        case 10002:
                            if (RedDotModule.Instance.GetRedDotIsActive(systemUIVO.TipId))
                            {
                                FunctionIconsModule.Send_Get_Faceboook_AWARD();
                            }
                            break;

                        // X5-庆新春
                        case 10003:
                            if (RedDotModule.Instance.GetRedDotIsActive(systemUIVO.TipId))
                            {
                                FunctionIconsModule.Send_Get_Faceboook_AWARD();
                            }
                            break;

                        default:
                            // The URL is looked up by SystemID. For example, SystemID 220 reads
                            // the key "SDK_Privileges_URL_220". In the editor the URL is also
                            // shown as a text tip.
                            string url = null;                            
                            url = UnifiedConfig.SpecialPara.GetStringData(string.Format("SDK_Privileges_URL_{0}", systemUIVO.SystemID));                           
                            if (ZalbeRia.Application.isEditor)
                            {
                                Super.ShowTextTipMessage(url, false);
                            }

                            ZalbeRia.SDKInterface.Instance.OpenWebView(url);

                            // 217 reaches this branch because it has no case of its own. Besides
                            // opening its URL, it stores -1 under "TencentAiWan" and turns off the
                            // TencentAiWan red dot.
                            if (systemUIVO.SystemID == 217)
                            {
                                PlayerPrefs.SetInt("TencentAiWan", -1);
                                RedDotModule.Instance.SetRedDotActive(RedDotId.TencentAiWan, false);
                            }
                            break;
                    }                    
                    TopIconTecentHotfixGameInterface.RequestClickPlatActivity(systemUIVO.SystemID);
                }

               
            };
        }

        /// <summary>
        /// Mirrors the red dot's IsActive onto this item's dot image. Both red-dot registrations in
        /// the constructor use this callback.
        /// </summary>
        public void HandleRegRedDot(int redId, RedDotItem redDotItem) {
            mHongDian_Image.SetVisibility(redDotItem.IsActive);
        }

        /// <summary>
        /// Clearing systemUIVO makes a repeated call do nothing. The view calls this for every item
        /// in listAllItem when it closes.
        /// </summary>
        public void OnClose() {
            if(systemUIVO != null) {
                if (systemUIVO.SystemID == 217) {
                    RedDotModule.Instance.UnRegRedDotItem(RedDotId.TencentAiWan, HandleRegRedDot);
                }
                if(systemUIVO.TipId > 0) {
                    RedDotModule.Instance.UnRegRedDotItem(systemUIVO.TipId, HandleRegRedDot);
                }
                systemUIVO = null;
            }
        }
    }
}
