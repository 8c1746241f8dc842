/*
 * Opens a view that loads the ZheZhaoUI prefab and adds it to the viewport with no further widgets
 * or data; closing leaves all cleanup to the base UIView.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 空白遮罩界面
    /// </summary>
    public class EmptyBlockUIView:UIView
    {
        /// <summary>
        /// 界面打开时被调用
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/Advance/ZheZhaoUI");
            AddToViewport();
        }

        /// <summary>
        /// 界面关闭时被调用
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
        }
    }
}
