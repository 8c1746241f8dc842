/*
 * Shows a popup list of function entries next to an anchor widget. OnOpen expects the anchor
 * widget in paras[0] and a List<SystemUIVO> in paras[1]. It builds one TopIconScrollTipItem per
 * entry into the scroll box and positions the panel under the anchor. OnUpdate then repositions
 * the panel for a few more frames. Each item's click handler opens its target and closes this
 * window through UIViewManager.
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
    public class TopIconScrollTipsView : UIView
    {
        public CanvasPanel mParentPanel;
        public TMButton mCloseButton;
        public ScrollBox mScrollBox;
        public List<SystemUIVO> currentSystemUIList;
        /// <summary>
        /// Holds only the item built last in OnOpen's loop, because each iteration overwrites it.
        /// </summary>
        public TopIconScrollTipItem mTipItem;
        public Vector2 mWorldPosition;
        public Widget widget;

        /// <summary>
        /// Counts the frames in which OnUpdate has repositioned the panel. OnOpen resets it to
        /// zero.
        /// </summary>
        public int resetPosIndex = 0;

        protected internal override void OnOpen(params object[] paras)
        {
            // At least two parameters are required, the anchor and the entry list. Fewer log an
            // error and close the window.
            if (paras == null || paras.Length <= 1)
            {
                Debug.LogError("TopIconScrollTipsView OnOpen paras length <= 1");
                CloseWindow();
                return;
            }

            mMainWindow = LoadUI("/Game/UI/MainUI/FunctionIcon/LiBao_Tips");
            mCloseButton = mMainWindow.GetWidgetByName("TMButton_closehuodong") as TMButton;
            mCloseButton.OnClick = () =>
            {
                CloseWindow();
            };
            mScrollBox = mMainWindow.GetWidgetByName("ScrollBoxHuoDong") as ScrollBox;
            mParentPanel = mMainWindow.GetWidgetByName("CanvasPanel_152") as CanvasPanel;

            AddToViewport();
            // The panel is made visible only after a 0.2 second delay, by which time SetPosition
            // has run.
            UIHelper.DelayInvoke(0.2f, (object s, EventArgs e) =>
            {
                if (mParentPanel != null)
                {
                    mParentPanel.SetVisibility(true);
                }
            });

            this.mScrollBox.ClearChildren();

            resetPosIndex = 0;

            // A missing anchor or an empty list leaves the window open with no entries; its close
            // button still closes it.
            widget = paras[0] as Widget;
            if (widget == null)
            {
                return;
            }

           currentSystemUIList = paras[1] as  List<SystemUIVO>;
            if (currentSystemUIList == null || currentSystemUIList.Count <= 0)
            {
                return;
            }

            SetPosition();

            // An entry whose item has no prefab widget is skipped; this happens when the entry is
            // null.
            for (int i = 0; i < currentSystemUIList.Count; i++)
            {
                mTipItem = new TopIconScrollTipItem(currentSystemUIList[i]);

                if (mTipItem != null && mTipItem.prefabWidget != null)
                {
                    mScrollBox.AddChild(mTipItem.prefabWidget);
                }
            }
        }

        /// <summary>
        /// Maps the anchor's local origin to absolute coordinates, then into the slot space of the
        /// panel's parent. It then moves the panel down by its own desired height plus 20. For
        /// example, a converted position of (300, 50) and a panel height of 120 give (300, 190).
        /// </summary>
        public void SetPosition()
        {
            if (this.widget == null)
            {
                return;
            }

            mWorldPosition = widget.WidgetLocalSlotAbsolute(ZalbeRia.Vector2.zero);
            Vector2 pos = mParentPanel.WidgetAbsoluteToLocalSlot(mWorldPosition);
            pos.y += mParentPanel.DesiredSize.y + 20;

            this.mParentPanel.slotPosition = pos;
        }

        /// <summary>
        /// SetPosition runs while resetPosIndex is between 0 and 10, which is 11 frames in all.
        /// This picks up any change in the anchor position or DesiredSize during those frames.
        /// After that the index exceeds 10 and updates stop.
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

        protected override void OnClose() {
            base.OnClose();
        }
    }

    public class TopIconScrollTipItem
    {
        public PrefabWidget prefabWidget;
        public TMButton mClickBtn;
        public TMImage mRedDotImg;
        public TMImage mIconImage;
        public TMTextBlock mNameText;
        public TMTextBlock mTrueNameText;

        /// <summary>
        /// A null entry leaves every field null, so the view does not add the item.
        /// </summary>
        public TopIconScrollTipItem(SystemUIVO systemUIVO)
        {
            if(systemUIVO == null)
            {
                return;
            }

            prefabWidget = PrefabWidget.LoadUI("/Game/UI/MainUI/FunctionIcon/LiBaoNeiRong");
            mClickBtn = prefabWidget.GetWidgetByName("TMButton_346") as TMButton;
            mRedDotImg = prefabWidget.GetWidgetByName("TMImage_HongDian") as TMImage;
            mIconImage = prefabWidget.GetWidgetByName("TMImage_194") as TMImage;
            mNameText = prefabWidget.GetWidgetByName("TMTextBlock_158") as TMTextBlock;
            mTrueNameText = prefabWidget.GetWidgetByName("TMTextBlock") as TMTextBlock;

            mIconImage.SetSprite(systemUIVO.IconPath);
            mNameText.text = systemUIVO.Name;
            mTrueNameText.text = systemUIVO.TrueName;

            // SystemID 222 takes its own path only when SuperR.Instance.IsOpenR() is true;
            // otherwise it falls through to ShowSystemUI. SystemID 214 opens a web view whose
            // address comes from the config key SiXiangJiaAddress. In every branch the whole popup
            // is closed afterwards.
            mClickBtn.OnClick = () =>
            {
                if(systemUIVO.SystemID == 222 && AldaRix.SDKManagement.SuperR.Instance.IsOpenR())
                {
                    AldaRix.SDKManagement.SuperR.Instance.SaveDotClick();
                    AldaRix.SDKManagement.SuperR.Instance.SkipSuperRWindow();
                    RedDotMain.SetRedDotActive(101308, false);
                }
                else if (systemUIVO.SystemID == 214)
                {
                    ZalbeRia.SDKInterface.Instance.OpenWebView(UnifiedConfig.SpecialPara.GetStringData("SiXiangJiaAddress"));
                }
                else
                {
                    AldaRix.GameFramework.Global.ShowSystemUI(systemUIVO.SystemID);
                }

                AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.TopIconScrollTips);
            };
            

            // The red dot is read once, when the item is built, and nothing updates it later. If
            // the item is missing, the image keeps its layout default.
            RedDotItem item = RedDotModule.Instance.GetRedDotItem(systemUIVO.TipId);
            if (item != null)
            {
                mRedDotImg.SetVisibility(item.IsActive);
            }
        }
    }
}
