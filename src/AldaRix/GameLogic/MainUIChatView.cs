using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The chat preview on the main screen (ChatPreviewPanal) and its dialog form
    /// (ChatPreviewPanalDialog).
    /// </summary>
    public class MainUIChatView : UIView
    {
        public ChatModule mLogic;

        protected internal override void OnOpen(params object[] paras)
        {
            this.mLogic = ModuleManager.Instance.GetUILogic<ChatModule>();
            mMainWindow = LoadUI(GetUIPath(), false, false);
            AddToViewport();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Chat/MainUIChat";
        }
    }
}
