/*
 * Opens a guide overlay, looks up three panels and hides CanvasPanel_Huo. When exactly one
 * parameter is passed, it picks a layout with InitData. Anchors 200, 300 and 310 each show
 * CanvasPanel_Huo, choose which side panel is visible and play one animation; any other anchor
 * changes nothing. OnClose stops all three animations by name.
 */
using AldaRix.GameCore;
using Server.Data;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;
using AldaRix.Network;

namespace AldaRix.GameLogic
{
    public class SpecialGuideUIView : UIView
    {
        public CanvasPanel CanvasPanel_Huo;
        public CanvasPanel MoveLPanel;
        public CanvasPanel RightPanel;

        /// <summary>
        /// The layout is loaded and added to the viewport before the widgets are looked up. Each
        /// name must exist in the layout, or the cast yields null and later calls fail.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);

            AddToViewport();

            CanvasPanel_Huo = mMainWindow.GetWidgetByName("CanvasPanel_Huo") as CanvasPanel;
            MoveLPanel = mMainWindow.GetWidgetByName("MoveLPanel") as CanvasPanel;
            RightPanel = mMainWindow.GetWidgetByName("RightPanel") as CanvasPanel;

            // Hidden by default, so with no parameter or an unmatched anchor the panel stays
            // hidden.
            CanvasPanel_Huo.SetVisibility(false, false, false);

            // Only a single parameter is read, and it is cast to int; passing 300, for example,
            // shows RightPanel.
            if (parameters != null && parameters.Length == 1)
            {
                InitData((int)parameters[0]);
            }
        }

        public override string GetUIPath()
        {
            return "/Game/UI/UIEffect/Main_YinDao";
        }

        protected override void OnClose()
        {
            base.OnClose();

            // All three animations are stopped, whichever one the anchor started.
            mMainWindow.PrefabStopUMGAnimationByName("LeftAnim");
            mMainWindow.PrefabStopUMGAnimationByName("RightAnim");
            mMainWindow.PrefabStopUMGAnimationByName("JiNengAnim");
        }

        public void InitData(int anchor)
        {
            // Each case stops the other animations before playing its own, so calling InitData
            // again on an open view leaves only one running. Case 310 hides both side panels and
            // plays JiNengAnim.
            switch (anchor)
            {
                case 200:
                    CanvasPanel_Huo.SetVisibility(true, false, false);
                    MoveLPanel.SetVisibility(true, false, false);
                    RightPanel.SetVisibility(false, false, false);
                    mMainWindow.PrefabStopUMGAnimationByName("RightAnim");
                    mMainWindow.PlayUMGAnimationByName("LeftAnim", 0, 0, 0, 1, false);
                    break;
                case 300:
                    CanvasPanel_Huo.SetVisibility(true, false, false);
                    MoveLPanel.SetVisibility(false, false, false);
                    RightPanel.SetVisibility(true, false, false);
                    mMainWindow.PrefabStopUMGAnimationByName("LeftAnim");
                    mMainWindow.PlayUMGAnimationByName("RightAnim", 0, 0, 0, 1, false);
                    break;
                case 310:
                    CanvasPanel_Huo.SetVisibility(true, false, false);
                    MoveLPanel.SetVisibility(false, false, false);
                    RightPanel.SetVisibility(false, false, false);
                    mMainWindow.PrefabStopUMGAnimationByName("RightAnim");
                    mMainWindow.PrefabStopUMGAnimationByName("LeftAnim");
                    mMainWindow.PlayUMGAnimationByName("JiNengAnim", 0, 0, 0, 1, false);
                    break;
            }
        }
    }
}
