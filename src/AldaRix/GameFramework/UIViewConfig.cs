/*
 * Builds the settings record for one UI view: its id, its class, the layer it sits on, its
 * background type, which other layers to hide or close when it opens, and flags for guide checks
 * and open animations. The main constructor copies its arguments into public fields. When the
 * caller passes no hide or close array, it fills hideLayerList and closeLayerList from fixed
 * tables chosen by the layer type, the layer-exclusive option and, for a few layers, the view id.
 * The three shorter constructors only forward to it with preset layers and options. Both lists are
 * built once at construction and are not rebuilt if layerType changes later.
 */
using System;
using System.Collections.Generic;

namespace AldaRix.GameFramework
{
    public class UIViewConfig
    {
        public int viewId;
        public Type viewType;
        /// <summary>
        /// Current layer of the view. It is public and writable, so it can drift from
        /// originalLayerType, which keeps the value given at construction.
        /// </summary>
        public LayerTypeEnum layerType;

        /// <summary>
        /// 初始的layerType
        /// </summary>
        public LayerTypeEnum originalLayerType;

        /// <summary>
        /// Read-only access to the layer given at construction. The backing field is still public,
        /// so this does not stop writes.
        /// </summary>
        public LayerTypeEnum OriginalLayerType
        {
            get { return originalLayerType; }
        }

        /// <summary>
        /// Set from the constructor argument, which defaults to none.
        /// </summary>
        public BackgroundTypeEnum backgroundType;

        /// <summary>
        /// 弹出此界面同时要隐藏的层
        /// </summary>
        public List<LayerTypeEnum> hideLayerList = new List<LayerTypeEnum>();

        /// <summary>
        /// 弹出此界面同时要关闭的层
        /// </summary>
        public List<LayerTypeEnum> closeLayerList = new List<LayerTypeEnum>();

        /// <summary>
        /// No constructor sets this, so it is true unless assigned afterwards.
        /// </summary>
        public bool ShowBackLine = true;

        //弹窗关闭时是否能进入新手引导检测　
        public bool DialogCloseIsCanTriggerGuide;
        //全屏UI的解析动画是否启用
        public bool fullScreenUIIsUseAn;
        //弹窗的解析动画是否启用
        public bool openDialogUIIsUseAn;

        /// <summary>
        /// No constructor sets this, so it stays null until assigned.
        /// </summary>
        public string openUIAnName;

        //填充背景类型
        public UIViewConfig(int viewId, Type viewType, LayerTypeEnum layerType = LayerTypeEnum.UISystem,
            bool DialogCloseIsCanTriggerGuide = true, LayerExclusiveEnum layerExclusive = LayerExclusiveEnum.none,
            BackgroundTypeEnum backgroundType = BackgroundTypeEnum.none,
            LayerTypeEnum[] hideLayerArray = null, LayerTypeEnum[] closeLayerArray = null,
            bool fullScreenUIIsUseAn = false, bool openDialogUIIsUseAn = false
            )
        {
            // layerExclusive is not stored in any field. It only decides which automatic hide and
            // close entries are added below, so changing it after construction has no effect.
            this.viewId = viewId;
            this.viewType = viewType;
            this.layerType = layerType;
            // Snapshot of the starting layer, taken before anything can reassign layerType.
            this.originalLayerType = layerType;
            this.backgroundType = backgroundType;
            this.DialogCloseIsCanTriggerGuide = DialogCloseIsCanTriggerGuide;
            this.fullScreenUIIsUseAn = fullScreenUIIsUseAn;
            this.openDialogUIIsUseAn = openDialogUIIsUseAn;
            // A non-null array replaces the automatic table completely, so an empty array leaves
            // hideLayerList empty. Only null falls through to the defaults.
            if (hideLayerArray != null)
            {
                hideLayerList.AddRange(hideLayerArray);
            }
            else
            {
                #region 接口若没有指定要隐藏的层，则按面板类型自动生成
                // The HUD layers, Menu, HintTip and TopMessageTip hide nothing. Any layer type not
                // matched by a branch, such as a Dialog whose exclusive option is not
                // hideDownLayer, also ends with an empty list.
                if (layerType == LayerTypeEnum.GameHUD || layerType == LayerTypeEnum.GameHUDMenu || layerType == LayerTypeEnum.SceneHUD)
                {
                }
                else if (layerType == LayerTypeEnum.UISystem)
                {
                    hideLayerList.Add(LayerTypeEnum.SceneHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                }
                else if (layerType == LayerTypeEnum.Menu)
                {

                }
                else if (layerType == LayerTypeEnum.Dialog && layerExclusive == LayerExclusiveEnum.hideDownLayer)
                {
                    // A Dialog with hideDownLayer hides the HUD, system, menu, store and novice
                    // guide layers. It leaves Dialog, the tip layers and NoviceGuideDialog
                    // visible.
                    hideLayerList.Add(LayerTypeEnum.SceneHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                    hideLayerList.Add(LayerTypeEnum.UISystem);
                    hideLayerList.Add(LayerTypeEnum.UISystemBG);
                    hideLayerList.Add(LayerTypeEnum.Menu);
                    hideLayerList.Add(LayerTypeEnum.Store);
                    hideLayerList.Add(LayerTypeEnum.StoreMenu);
                    hideLayerList.Add(LayerTypeEnum.NoviceGuide);
                    hideLayerList.Add(LayerTypeEnum.UISystemSub);
                }
                else if (layerType == LayerTypeEnum.HintTip || layerType == LayerTypeEnum.TopMessageTip)
                {

                }
                else if (layerType == LayerTypeEnum.FullGame)
                {
                    // For FullGame, the entries added below depend on viewId.
                    hideLayerList.Add(LayerTypeEnum.SceneHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                    hideLayerList.Add(LayerTypeEnum.UISystem);
                    hideLayerList.Add(LayerTypeEnum.UISystemBG);
                    hideLayerList.Add(LayerTypeEnum.Menu);
                    hideLayerList.Add(LayerTypeEnum.Store);
                    hideLayerList.Add(LayerTypeEnum.StoreMenu);
                    hideLayerList.Add(LayerTypeEnum.Dialog);
                    hideLayerList.Add(LayerTypeEnum.HintTip);
                    // Traced by id: 2300 hides NoviceGuide and NoviceGuideDialog but keeps
                    // TopMessageTip visible. 9116 keeps the tip and both guide layers visible.
                    // Every other id hides all three.
                    if (viewId != 2300 && viewId != 9116)
                    {
                        hideLayerList.Add(LayerTypeEnum.TopMessageTip);
                    }
                    if (viewId != 9116)
                    {
                        hideLayerList.Add(LayerTypeEnum.NoviceGuide);
                        hideLayerList.Add(LayerTypeEnum.NoviceGuideDialog);

                    }
                    hideLayerList.Add(LayerTypeEnum.UISystemSub);

                }
                else if (layerType == LayerTypeEnum.FullGameLoading)
                {
                    // View 1000010 leaves SceneHUD, GameHUD and GameHUDMenu visible. It is the
                    // only FullGameLoading case that hides TopMessageTipOnFullGameUp and Pandora.
                    if (viewId == 1000010)
                    {
                        hideLayerList.Add(LayerTypeEnum.UISystem);
                        hideLayerList.Add(LayerTypeEnum.UISystemBG);
                        hideLayerList.Add(LayerTypeEnum.Menu);
                        hideLayerList.Add(LayerTypeEnum.Store);
                        hideLayerList.Add(LayerTypeEnum.StoreMenu);
                        hideLayerList.Add(LayerTypeEnum.Dialog);
                        hideLayerList.Add(LayerTypeEnum.FullGame);
                        hideLayerList.Add(LayerTypeEnum.NoviceGuide);
                        hideLayerList.Add(LayerTypeEnum.NoviceGuideDialog);
                        hideLayerList.Add(LayerTypeEnum.UISystemSub);
                        hideLayerList.Add(LayerTypeEnum.UISystemSub);
                        hideLayerList.Add(LayerTypeEnum.TopMessageTipOnFullGameUp);
                        hideLayerList.Add(LayerTypeEnum.Pandora);
                    }
                    else
                    {
                        // Every other FullGameLoading view hides the HUD layers and both
                        // top-message tip layers.
                        hideLayerList.Add(LayerTypeEnum.SceneHUD);
                        hideLayerList.Add(LayerTypeEnum.GameHUD);
                        hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                        hideLayerList.Add(LayerTypeEnum.UISystem);
                        hideLayerList.Add(LayerTypeEnum.UISystemBG);
                        hideLayerList.Add(LayerTypeEnum.Menu);
                        hideLayerList.Add(LayerTypeEnum.Store);
                        hideLayerList.Add(LayerTypeEnum.StoreMenu);
                        hideLayerList.Add(LayerTypeEnum.Dialog);
                        // HintTip is hidden only for 11909. Every other loading view in this
                        // branch keeps it visible.
                        if (11909 == viewId)
                        {
                            hideLayerList.Add(LayerTypeEnum.HintTip);
                        }
                        hideLayerList.Add(LayerTypeEnum.TopMessageTip);
                        hideLayerList.Add(LayerTypeEnum.TopMessageTipOnFullGame);
                        hideLayerList.Add(LayerTypeEnum.FullGame);
                        hideLayerList.Add(LayerTypeEnum.NoviceGuide);
                        hideLayerList.Add(LayerTypeEnum.NoviceGuideDialog);
                        hideLayerList.Add(LayerTypeEnum.UISystemSub);
                    }
                }
                else if (layerType == LayerTypeEnum.FullGameLoadingTest)
                {

                    // This list is a superset of the general FullGameLoading one. It also hides
                    // HintTip for every view and hides network, top, sequence, team-confirm and
                    // Pandora layers.
                    hideLayerList.Add(LayerTypeEnum.UISystem);
                    hideLayerList.Add(LayerTypeEnum.UISystemBG);
                    hideLayerList.Add(LayerTypeEnum.Menu);
                    hideLayerList.Add(LayerTypeEnum.Store);
                    hideLayerList.Add(LayerTypeEnum.StoreMenu);
                    hideLayerList.Add(LayerTypeEnum.Dialog);
                    hideLayerList.Add(LayerTypeEnum.HintTip);
                    hideLayerList.Add(LayerTypeEnum.TopMessageTip);
                    hideLayerList.Add(LayerTypeEnum.TopMessageTipOnFullGame);
                    hideLayerList.Add(LayerTypeEnum.FullGame);
                    hideLayerList.Add(LayerTypeEnum.NoviceGuide);
                    hideLayerList.Add(LayerTypeEnum.NoviceGuideDialog);
                    hideLayerList.Add(LayerTypeEnum.UISystemSub);

                    hideLayerList.Add(LayerTypeEnum.ShiPeiTiao);
                    hideLayerList.Add(LayerTypeEnum.NetworkDialog);
                    hideLayerList.Add(LayerTypeEnum.SequenceSkip);
                    hideLayerList.Add(LayerTypeEnum.TopDialog);
                    hideLayerList.Add(LayerTypeEnum.SequenceTriggerUI);
                    hideLayerList.Add(LayerTypeEnum.SceneHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                    hideLayerList.Add(LayerTypeEnum.TeamConfirmDialog);
                    hideLayerList.Add(LayerTypeEnum.Pandora);
                }
                else if (layerType == LayerTypeEnum.JieSuan)
                {
                    // A JieSuan view hides the HUD, Menu and guide layers. The system and store
                    // layers are not hidden here because the close table below closes them
                    // instead.
                    hideLayerList.Add(LayerTypeEnum.SceneHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                    hideLayerList.Add(LayerTypeEnum.Menu);
                    hideLayerList.Add(LayerTypeEnum.NoviceGuide);
                    hideLayerList.Add(LayerTypeEnum.NoviceGuideDialog);
                }
                else if (layerType == LayerTypeEnum.Photo)
                {
                    //游戏中啥也不想显示了，给照相机让个道，待会还回来！
                    hideLayerList.Add(LayerTypeEnum.SceneHUD);
                    // Photo leaves Dialog, the tip layers and the novice guide layers visible.
                    hideLayerList.Add(LayerTypeEnum.GameHUD);
                    hideLayerList.Add(LayerTypeEnum.GameHUDMenu);
                    hideLayerList.Add(LayerTypeEnum.UISystem);
                    hideLayerList.Add(LayerTypeEnum.UISystemBG);
                    hideLayerList.Add(LayerTypeEnum.Menu);
                    hideLayerList.Add(LayerTypeEnum.Store);
                    hideLayerList.Add(LayerTypeEnum.StoreMenu);
                    hideLayerList.Add(LayerTypeEnum.FullGame);
                    hideLayerList.Add(LayerTypeEnum.UISystemSub);
                    hideLayerList.Add(LayerTypeEnum.Pandora);
                }
                #endregion
            }
            // The close list follows the same rule as the hide list. A non-null array, even an
            // empty one, is used as given, and only null picks the automatic entries.
            if (closeLayerArray != null)
            {
                closeLayerList.AddRange(closeLayerArray);
            }
            else
            {
                #region 接口若没有指定要关闭的层，则按面板类型自动生成
                // Opening a UISystem view closes whatever is already on UISystem, UISystemBG,
                // UISystemSub, Store and StoreMenu. Other layer types with no matching branch get
                // an empty close list.
                if (layerType == LayerTypeEnum.UISystem)
                {
                    closeLayerList.Add(LayerTypeEnum.UISystem);
                    closeLayerList.Add(LayerTypeEnum.UISystemBG);
                    closeLayerList.Add(LayerTypeEnum.UISystemSub);
                    closeLayerList.Add(LayerTypeEnum.Store);
                    closeLayerList.Add(LayerTypeEnum.StoreMenu);
                    // Photo is added only when the exclusive option is closephotoLayer. For
                    // example, the three-argument constructor passes that option, so its views
                    // close Photo as well.
                    if (layerExclusive == LayerExclusiveEnum.closephotoLayer)
                    {
                        closeLayerList.Add(LayerTypeEnum.Photo);
                    }
                }
                else if (layerType == LayerTypeEnum.JieSuan)
                {
                    // JieSuan closes the same layers as UISystem plus Dialog.
                    closeLayerList.Add(LayerTypeEnum.Dialog);
                    closeLayerList.Add(LayerTypeEnum.UISystem);
                    closeLayerList.Add(LayerTypeEnum.UISystemBG);
                    closeLayerList.Add(LayerTypeEnum.UISystemSub);
                    closeLayerList.Add(LayerTypeEnum.Store);
                    closeLayerList.Add(LayerTypeEnum.StoreMenu);
                    if (layerExclusive == LayerExclusiveEnum.closephotoLayer)
                    {
                        closeLayerList.Add(LayerTypeEnum.Photo);
                    }
                }
                else if (layerType == LayerTypeEnum.Dialog && layerExclusive == LayerExclusiveEnum.clearSystemMenuLayer)
                {
                    // layerExclusive holds a single value. A Dialog therefore either hides the
                    // lower layers (hideDownLayer) or closes system and menu layers
                    // (clearSystemMenuLayer), but never both.
                    closeLayerList.Add(LayerTypeEnum.UISystem);
                    closeLayerList.Add(LayerTypeEnum.UISystemBG);
                    closeLayerList.Add(LayerTypeEnum.Menu);
                    closeLayerList.Add(LayerTypeEnum.UISystemSub);
                    closeLayerList.Add(LayerTypeEnum.Store);
                    closeLayerList.Add(LayerTypeEnum.StoreMenu);
                }
                #endregion
            }
        }


        //低端机型全屏界面会卡黑屏，加一层ui遮罩，不让看到背后的黑屏
        public UIViewConfig(int viewId, Type viewType, bool fullScreenUIIsUseAn) : this(viewId, viewType, LayerTypeEnum.UISystem, false, LayerExclusiveEnum.closephotoLayer, BackgroundTypeEnum.none, null, null, fullScreenUIIsUseAn, false)
        {
        }

        //弹框滑出特殊适配
        public UIViewConfig(int viewId, Type viewType, BackgroundTypeEnum backgroundType, bool openDialogUIIsUseAn = false)
            : this(viewId, viewType, LayerTypeEnum.Dialog, false, LayerExclusiveEnum.none, backgroundType, null, null, false, openDialogUIIsUseAn)
        {

        }

        /// <summary>
        /// Only the swapped parameter order (Type first, then int) tells this overload apart from
        /// the others. It builds a JieSuan view with closephotoLayer, so Photo is closed, guide
        /// triggering is off and both animation flags are false.
        /// </summary>
        public UIViewConfig(Type viewType, int viewId)
            : this(viewId, viewType, LayerTypeEnum.JieSuan, false, LayerExclusiveEnum.closephotoLayer, BackgroundTypeEnum.none, null, null, false, false)
        {

        }

    }
}
