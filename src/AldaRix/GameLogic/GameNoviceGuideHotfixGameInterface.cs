/*
 * Gives game code access to novice-guide actions in GameNoviceGuideModule. Unlike the sibling
 * interfaces, most members call the module's static methods directly, with no lookup by name.
 * Three members fetch the module instance from ModuleManager.GetUILogic and call instance methods
 * on it. Nothing is cached here, so every call reaches the module anew.
 */
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class GameNoviceGuideHotfixGameInterface
    {
        public static void SetCustomTrrigerEventId(GuideCustomTriggerEventID currentEventId)
        {
            // The enum is cast to int because the module takes the raw event number.
            GameNoviceGuideModule.SetCustomTrrigerEventId((int)currentEventId);
        }
        public static void ReconnectCheckGuide()
        {
            GameNoviceGuideModule.ReconnectCheckGuide();
        }
        public static void CalcIsNeedPlaySceneSequence()
        {
            GameNoviceGuideModule.CalcIsNeedPlaySceneSequence();
        }
        public static void CheckFunctionIconGuide(bool functionIconIsVisible)
        {
            GameNoviceGuideModule.CheckFunctionIconGuide(functionIconIsVisible);
        }
        public static bool IsNeedPlaySceneSequence()
        {
            return GameNoviceGuideModule.IsNeedPlaySceneSequence();
        }

        /// <summary>
        /// 寻路到当前设定的主线任务NPC
        /// </summary>
        public static void RunMainLineTaskAutoFindRoad()
        {
            // The instance is used without a null check; if GetUILogic returns null, the next line
            // throws NullReferenceException.
            var module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            module.RunMainLineTaskAutoFindRoad();
        }

        //判断相关引导是否触发
        public static bool IsHaveMainTaskGuide()
        {
            return GameNoviceGuideModule.IsHaveMainTaskGuide();
        }
        //手动摇杆菱形按钮引导触发
        public static void OnTriggerJoystickUIEvent()
        {
            GameNoviceGuideModule.OnTriggerJoystickUIEvent();
        }
        public static void EnterFuBenCheckGuide(int fubenId)
        {
            GameNoviceGuideModule.EnterFuBenCheckGuide(fubenId);
        }
        public static void SaveFinishPlaySceneSequence()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.GameNoviceGuideModule", "SaveFinishPlaySceneSequence");
            GameNoviceGuideModule.SaveFinishPlaySceneSequence();
        }
        public static void SetIsUpdate(bool isUpdate)
        {
            GameNoviceGuideModule.SetIsUpdate(isUpdate);
        }
        public static void InitConfig(RoleData roledata = null, bool isUpdate = false)
        {
            // Both parameters are optional, so a null role data and false are forwarded as given
            // when the caller omits them.
            GameNoviceGuideModule.InitConfig(roledata, isUpdate);
        }

        public static void EnterNameTaskCheckGuide()
        {
            GameNoviceGuideModule.EnterNameTaskCheckGuide();
        }

        public static void ForceRunNextGuide()
        {
            GameNoviceGuideModule.ForceRunNextGuide();
        }


        public static void TriggerShiLiToMainTaskGroupGuide()
        {
            // The trigger and close methods each fetch the instance again instead of sharing one,
            // and neither checks it for null.
            var module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            module.TriggerShiLiToMainTaskGroupGuide();
        }
        public static void CloseTriggerShiLiToMainTaskGroupGuide()
        {
            var module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
            module.CloseTriggerShiLiToMainTaskGroupGuide();
        }

        public static void CheckCloseOneGroupGuide()
        {
            GameNoviceGuideModule.CheckCloseOneGroupGuide();
        }


        public static bool CurrentIsTriggerForceGuide()
        {
            return GameNoviceGuideModule.CurrentIsTriggerForceGuide();
        }
    }
}
