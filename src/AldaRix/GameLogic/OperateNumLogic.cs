using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class OperateNumLogic : LogicModuleBase
    {
        /// <summary>
        /// Shows the item tip, then opens the quantity window beside it and hands the item on
        /// through a MoveGood event.
        /// </summary>
        public void OpenView(GoodsData data, int opWay, int targetType = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            bool isEquip;
            TipPreviewItem.ShowTipPreviewItem = false;
            // Runs before the window opens, so isEquip is known when the callback positions the
            // window: 225 for equipment, 295 otherwise.
            BagCangKuManager.ShowTipView(data, out isEquip);
            UIViewManager.Instance.SafeOpenWindow(UIViewID.OperateNum, (view) => 
            {
                OperateNumUIView opView = view as  OperateNumUIView;
                opView.MainWindow.transformPosition = new ZalbeRia.Vector2(isEquip ? 225 : 295, 0);

                UIEventCenter.Instance.Execute(EventType.MoveGood, data, opWay, targetType);
            });
            
        }
    }
}
