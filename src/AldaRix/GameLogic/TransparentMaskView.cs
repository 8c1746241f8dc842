using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 野外战斗的透明阻挡UI
    /// </summary>
    public class TransparentMaskView : UIView
    {
        /// <summary>
        /// 打开UI
        /// </summary>
        /// <param name="paras"></param>
        protected internal override void OnOpen(params object[] paras)
        {
            // The blocking mask has no widgets of its own; loading it and adding it to the
            // viewport is all it does.
            mMainWindow = LoadUI(GetUIPath());

            AddToViewport();
        }

        /// <summary>
        /// 设置界面 ui 的路径
        /// </summary>
        /// <returns></returns>
        public override string GetUIPath()
        {
            return "/Game/UI/WorldMap/ZheZhao";
        }
    }
}
