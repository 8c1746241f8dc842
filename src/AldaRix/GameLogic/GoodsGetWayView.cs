/*
 * Popup window that lists the ways to obtain a goods item. OnOpen loads the prefab, centers the
 * root panel and builds a GoodsGetWayWidget from its parameters: [0] is either an int[] of ways or
 * a goods ID, [1] the source view ID, [2] a source parameter, [3] an absolute position and [4] a
 * PositionType. When a position is given, the root is parked off-screen and OnUpdate places it a
 * few frames later. The static Show overloads pack these parameters for the view manager. Clicking
 * the background closes the window, and OnClose clears the widget.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class GoodsGetWayView : UIView
    {
        /// <summary>
        /// 主窗口画布(游戏节点)
        /// </summary>
        CanvasPanel rootPanel;

        /// <summary>
        /// 背景
        /// </summary>
        TMImage TMImage_BG;

        /// <summary>
        /// 主窗口
        /// </summary>
        GoodsGetWayWidget widget;

        /// <summary>
        /// Set by OnOpen when a position was passed; OnUpdate consumes it to start the mTimeCount
        /// countdown.
        /// </summary>
        private bool ResetRootPositon = false;
        private Vector2 mPositon = Vector2.zero;
        private PositionType mPositionType = PositionType.Center;
        private int mTimeCount = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/BagUI/GetWayTips", false, false);
            AddToViewport();

            TMImage_BG = mMainWindow.GetWidgetByName("DiTu_TMImage") as TMImage;

            rootPanel = mMainWindow.GetWidgetByName("CanvasPanel_Root") as CanvasPanel;
            rootPanel.SetAnchor(new Vector2(0.5f, 0.5f), new Vector2(0.5f, 0.5f));
            rootPanel.slotPosition = new Vector2(0f, 0f);

            widget = new GoodsGetWayWidget(mMainWindow);

            widget.SetActive(true);

            int viewId = 0;
            object fromParamter = null;
            // Without parameters the widget gets no goods or ways, and the source view and
            // parameter reset to 0 and null.
            if (parameters != null && parameters.Length != 0)
            {
                int goodsId = 0;
                // Telling an int[] apart from a goods ID relies on this cast; anything else is
                // unboxed as an int.
                int[] goodsGetWay = parameters[0] as int[];
                if (goodsGetWay != null)
                {
                    widget.SetGetWay(goodsGetWay);
                }
                else
                {
                    goodsId = (int)parameters[0];
                    widget.SetGoodsId(goodsId);
                }

                if (parameters.Length > 1)
                {
                    viewId = (int)parameters[1];
                }

                if (parameters.Length > 2)
                {
                    fromParamter = parameters[2];
                }

                if (parameters.Length > 3)
                {
                    // When index 4 is missing the PositionType defaults to enum value 1.
                    int value = 1;
                    if (parameters.Length > 4)
                        value = (int)parameters[4];
                    mPositionType = (PositionType)value;

                    mPositon = (Vector2)parameters[3];
                    ResetRootPositon = true;
                    // Parked at (3000, 3000) so the panel stays out of view until
                    // SetMainWindowPosition runs from OnUpdate.
                    rootPanel.slotPosition = new Vector2(3000f,3000f);
                }
            }

            // Static fields, so the source view and parameter are shared with all
            // GoodsGetWayWidget instances.
            GoodsGetWayWidget.FromViewId = viewId;
            GoodsGetWayWidget.FromParameter = fromParamter;


            TMImage bg_ = mMainWindow.GetWidgetByName("bg_rect") as TMImage;
            bg_.Visibility = UIVisibility.Visible;
            // Clicking the full-screen bg_rect image closes the window.
            bg_.OnClick = (PELLAREX.Widget a) => {
                CloseWindow();
            };
        }


        protected override void OnClose()
        {
            base.OnClose();
            widget.Clear();
        }
        /// <summary>
        /// Trace: the first update sets the count to 3 and drops it to 2, the second drops it to 1,
        /// and the third positions the window and ends at 0.
        /// </summary>
        protected override void OnUpdate()
        {
            base.OnUpdate();
            if (ResetRootPositon == true)
            {
                ResetRootPositon = false;
                mTimeCount = 3;
 
            }
            if(mTimeCount>0)
            {
                if(mTimeCount ==1)
                {
                    SetMainWindowPosition(mPositon, mPositionType);
                }
                --mTimeCount;
            }
        
        }

        /// <summary>
        /// Anchors the root at zero with centered alignment, converts the absolute point to a local
        /// slot, then offsets by half the background size for the given side. Example: a background
        /// 400 high with Top gives p + (0, 200). Other types use p as is.
        /// </summary>
        public void SetMainWindowPosition(Vector2 pos, PositionType type)
        {
            rootPanel.SetAnchor(Vector2.zero, Vector2.zero);
            rootPanel.Alignment = new Vector2(0.5f, 0.5f);
            var p = rootPanel.WidgetAbsoluteToLocalSlot(pos);
            switch (type)
            {
                case PositionType.Top:
                    rootPanel.slotPosition = p + new Vector2(0f, TMImage_BG.slotSize.y * 0.5f);
                    break;
                case PositionType.Bottom:
                    rootPanel.slotPosition = p + new Vector2(0f, -TMImage_BG.slotSize.y * 0.5f);
                    break;
                case PositionType.Left:
                    rootPanel.slotPosition = p + new Vector2(TMImage_BG.slotSize.x * 0.5f, 0f);
                    break;
                case PositionType.Right:
                    rootPanel.slotPosition = p + new Vector2(-TMImage_BG.slotSize.x * 0.5f, 0f);
                    break;
                case PositionType.LeftTop:
                    rootPanel.slotPosition = p + new Vector2(TMImage_BG.slotSize.x * 0.5f, TMImage_BG.slotSize.y * 0.5f);
                    break;
                case PositionType.LeftBottom:
                    rootPanel.slotPosition = p + new Vector2(TMImage_BG.slotSize.x * 0.5f, -TMImage_BG.slotSize.y * 0.5f);
                    break;
                default:
                    rootPanel.slotPosition = p;
                    break;
            }

        }

        /// <summary>
        /// Passes goodId as parameters[0], so OnOpen takes the goods-ID branch.
        /// </summary>
        public static void Show(int goodId, int fromViewId = 0, object fromParamter = null)
        {
            GameFramework.UIViewManager.Instance.OpenWindow(GameFramework.UIViewID.GetWay, true, goodId, fromViewId, fromParamter);
        }

        /// <summary>
        /// 弹出式大背景响应区域挡住箭头问题，显示箭头新增参数
        /// </summary>
        public static void Show(int[] GoodsGetWay, Vector2 localOffset = default(Vector2),
            Widget widget = null, PositionType positionType = PositionType.Center, int fromViewId = 0, object fromParamter = null)
        {
            // The widget turns localOffset into an absolute point, passed as parameters[3] with
            // positionType as [4]. Without a widget no position is sent and the window stays
            // centered.
            if (widget != null)
            {
                var tp = widget.WidgetLocalSlotAbsolute(localOffset);
                GameFramework.UIViewManager.Instance.OpenWindow(GameFramework.UIViewID.GetWay, true, GoodsGetWay, fromViewId,
                    fromParamter, tp, positionType);
            }
            else
            {
                GameFramework.UIViewManager.Instance.OpenWindow(GameFramework.UIViewID.GetWay, true, GoodsGetWay, fromViewId, fromParamter);
            }
        }

        public override PELLAREX.Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
                return null;

            // A non-numeric name parses to 0; the button of the first item whose get-way ID
            // matches is returned.
            int goodID = LibExt.SafeToInt32(GuideWidgetName, 0);
			if (widget!=null)
			{
                foreach(GoodsGetWayItemWidget wi in widget.mGoodsGetWayItemViewList)
                {
                    if(wi.mGoodsGetWayItemData.goodsGetWayVO.ID == goodID)
                    {
                        return wi.mClickButton;
                    }
                }
			}

            return null;
        }

        /// <summary>
        /// Sets only the root alignment; SetMainWindowPosition resets it to centered when it runs.
        /// </summary>
        public void SetRootCancas(Vector2 vAlign)
        {
            rootPanel.Alignment = vAlign;
        }
    }
}
