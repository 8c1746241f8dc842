/*
 * Opens the production record window and fills its scroll box with one ProduceRecordItemView row
 * per record from ProduceModule.GetProduceRecord. The close button closes it through
 * UIViewManager.
 */
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class ProduceRecordView : UIView
    {
        public PELLAREX.TMButton m_btnClose;
        public PELLAREX.ScrollBox m_sboxRecords;
        /// <summary>
        /// call when the UI opening
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/HeCheng/ProduceRecordView", true, false);


            m_btnClose = mMainWindow.GetWidgetByName("TMButton_Close") as PELLAREX.TMButton;
            m_btnClose.OnClick = OnCloseBtnClick;


            m_sboxRecords = mMainWindow.GetWidgetByName("ScrollBox_Records") as PELLAREX.ScrollBox;

            // The list is filled before AddToViewport, so the window appears with its rows already
            // in place.
            RefreshPanel();

            AddToViewport();
        }

        /// <summary>
        /// Rebuilds the list in record order on each call; when no ProduceModule is found, the
        /// existing rows stay. The row views are not kept, only their widgets.
        /// </summary>
        public void RefreshPanel()
        {
            ProduceModule logic = ModuleManager.Instance.GetUILogic<ProduceModule>();
            if (logic != null)
            {
                var records = logic.GetProduceRecord();
                m_sboxRecords.ClearChildren();
                for (int i = 0; i < records.Count; i++)
                {
                    PELLAREX.PrefabWidget item = PELLAREX.PrefabWidget.LoadUI("/Game/UI/HeCheng/ProduceRecordItem");
                    ProduceRecordItemView view = new ProduceRecordItemView(item, records[i]);
                    m_sboxRecords.AddChild(item);
                }
            }
        }

        public void OnCloseBtnClick()
        {
            UIViewManager.Instance.CloseWindow(this);
        }

    }
}
