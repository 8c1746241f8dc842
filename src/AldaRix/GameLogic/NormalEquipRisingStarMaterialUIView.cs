/*
 * Opens the rising-star material view. It loads the RisingStarMaterial prefab, adds it to the
 * viewport, and runs component setup before data setup so data is written into widgets that were
 * already looked up. Closing defers to the base UIView.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{
    public class NormalEquipRisingStarMaterialUIView : UIView
    {
        /// <summary>
        /// 界面打开时被调用
        /// </summary>
        /// <param name="parameters"></param>
        protected internal override void OnOpen(params object[] parameters)
        { 
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/Advance/RisingStarMaterial");
            AddToViewport();

            InitUIComponents();
            InitUIDatas();
        }

        /// <summary>
        /// 界面关闭时被调用
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
        }

        #region UI组件初始化，
        /// <summary>
        /// 初始化UI上的组件
        /// </summary>
        private void InitUIComponents()
        {
        }

        /// <summary>
        /// 界面数据填充
        /// </summary>
        private void InitUIDatas()
        {

        }
        #endregion
    }
}
