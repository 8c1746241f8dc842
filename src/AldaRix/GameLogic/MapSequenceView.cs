/*
 * Shows the current map's name and plays that map's configured sequence. When the sequence
 * finishes, the window closes, which restores the scene's main UI and raises RefreshShengWangTask.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class MapSequenceView : UIView
    {
        TMTextBlock txtName;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true);

            txtName = mMainWindow.GetWidgetByName("TMText_Name") as TMTextBlock;
            AddToViewport();
            // The SettingMapVO for the role's current map must exist, because its name and
            // sequence id are used without a null check.
            SettingMapVO data = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
            txtName.text = data.GetName_Language();

            AldaRix.GameCore.SequencePlayer.Play(data.IsPlayMoive, OnFinished,-1,true,true);
        }
        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/MapView";
        }
        public void OnFinished()
        {
            CloseWindow();
         
        }
        protected override void OnClose()
        {
            base.OnClose();
            // The main UI is restored before the refresh event fires, so listeners see the scene
            // UI already in place.
            ChangeMapModule.SetMainUIForScene();
            // 事件
            UIEventCenter.Instance.Execute((int)EventType.RefreshShengWangTask);
        }
    }
}
