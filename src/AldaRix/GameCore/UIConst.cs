/*
 * Method names invoked on hot-update objects, a UI colour value and the path pattern of the
 * per-occupation rebirth config.
 */
namespace AldaRix.GameCore
{
    /// <summary>
    /// 热更对象的方法名与界面常量
    /// </summary>
    public static class UIConst
    {
        public const string StartStr = "Start";
        public const string OnFrameRenderStr = "OnFrameRender";
        public const string ShowObjectStr = "ShowObject";
        public const string HideObjectStr = "HideObject";
        public const string OnDestroyStr = "OnDestroy";
        public const string LoadStr = "Load";
        public const string ClearStr = "Clear";
        public const string ChangeFashionStr = "ChangeFashion";
        public const string UnloadRoleBodyStr = "UnloadRoleBody";
        public const string OnRoleLoadCompletedStr = "OnRoleLoadCompleted";
        public const string UpdateRootHeightOffsetStr = "UpdateRootHeightOffset";

        public const string Color_EquipGreen = "0dd662";

        /// <summary>
        /// 转生配置（各职业一份）
        /// </summary>
        public static string GetZhuanShengXmlFilePath(int occupation)
        {
            // Occupation 2 gives "Config/ZhuanSheng/ZhuanSheng_2.xml".
            return string.Format("Config/ZhuanSheng/ZhuanSheng_{0}.xml", occupation);
        }
    }
}
