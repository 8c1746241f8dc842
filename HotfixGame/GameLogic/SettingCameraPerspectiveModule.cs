using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The camera perspective module: the guide that shows the player how to choose the camera's view.
    /// </summary>
    public class SettingCameraPerspectiveModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the camera perspective guide is open, while which a task's press walks nowhere.
        /// </summary>
        public static bool SettingCameraPerGuideIsOpen()
        {
            return UIViewManager.Instance.IsWindowOpen(UIViewID.SettingCameraPerspeUI);
        }
    }
}
