/*
 * Opens the ranking window and asks ChatModule for the ranking data. It listens for
 * ChatZMDTRefreshPaiHang, which rebuilds the list from
 * ChatModule.Instance.ZhanMengDaTiPaiHangBangDataList with one DaTiHangItem row per entry. The
 * close button also closes the ChatModule UI logic when the toggle is checked.
 */
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class DaTiPaiHangView : UIView
    {
        public TMButton mTMBtn_Close = null;
        public CanvasPanel mCanvasPanel_Meng = null;
        public TMButton mTMButton_HuoYue = null;
        public TMButton mTMButton_ZhiWei = null;
        public TMButton mTMButton_LiShi = null;
        public VerticalBox mVerticalBoxList = null;
        public Toggle mToggle = null;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);
            AddToViewport();
            mTMBtn_Close = mMainWindow.GetWidgetByName("_TMBtn_Close") as TMButton;
            mCanvasPanel_Meng = mMainWindow.GetWidgetByName("_CanvasPanel_Meng") as CanvasPanel;
            mTMButton_HuoYue = mMainWindow.GetWidgetByName("_TMButton_HuoYue") as TMButton;
            mTMButton_ZhiWei = mMainWindow.GetWidgetByName("_TMButton_ZhiWei") as TMButton;
            mTMButton_LiShi = mMainWindow.GetWidgetByName("_TMButton_LiShi") as TMButton;
            mVerticalBoxList = mMainWindow.GetWidgetByName("_VerticalBoxList") as VerticalBox;
            mToggle = mMainWindow.GetWidgetByName("_Toggle") as Toggle;
            // The toggle starts unchecked on every open, so closing alone leaves ChatModule open
            // unless the toggle is checked.
            mToggle.isChecked = false;
            ChatModule.Instance.RequestCMD_NTF_BANGHUI_DATI_PAIHANGBANG_REQUEST();
            RegisterUIEvent(EventType.ChatZMDTRefreshPaiHang, OnRefreshDaTiData);
            // The list is cleared here and stays empty until the refresh event fires.
            mVerticalBoxList.ClearChildren();
            mTMBtn_Close.OnClick = () =>
            {
                if (mToggle.isChecked)
                {
                    ModuleManager.Instance.CloseUILogic(typeof(ChatModule));
                }
                UIViewManager.Instance.CloseWindow(UIViewID.Chat_DatiPaiHang);
            };
        }

        public override string GetUIPath()
        {
            return "/Game/UI/ZhanMeng/ZhanMengDaTi/DaTiPaiHang";
        }

        /// <summary>
        /// Clears and rebuilds all rows on each refresh. Rank is the 1-based list position, so the
        /// data is expected already in rank order.
        /// </summary>
        public void OnRefreshDaTiData(EventObject eventObj)
        {
            mVerticalBoxList.ClearChildren();
            var datas = ChatModule.Instance.ZhanMengDaTiPaiHangBangDataList;
            // A null or empty list leaves the box empty.
            if (!UtilityFunctions.IsNullOrEmpty(datas))
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    var pdata = datas[i];
                    DaTiHangItem mZhanGongHangItem = new DaTiHangItem(pdata, i + 1);
                    mVerticalBoxList.AddChild(mZhanGongHangItem.PrefabWidget_DaTiHangItem);
                }
            }

        }
    }
}
