/*
 * Loads the ZhiMang UI prefab and adds it to the viewport when opened; closing defers entirely to
 * the base view.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class BuffZhiMangView : UIView
    {
        public GameObject CameraObj = null;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Buff/ZhiMang";
        }

        protected override void OnClose()
        {
            base.OnClose();
        }
    }
}
