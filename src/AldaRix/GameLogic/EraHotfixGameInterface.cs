/*
 * Exposes era and activity queries to game code by forwarding them to the hotfix EraModule. Most
 * members go through one EraModule.InvokeInterface entry point, passing an EraInvokeMethod
 * selector plus arguments wrapped by Global.CreateParams. A few call named EraModule methods
 * directly with raw arguments, and two open hotfix UI views through their static Open. Each reply
 * is cast to the type the caller expects, so the selector and the hotfix return type have to
 * agree.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class EraHotfixGameInterface
    {
        public static Dictionary<int, ActivityVO> GetOpenedAllActivityListByOptimization()
        {
            // This is a reference cast, so a null reply reaches the caller as null, while an
            // object of any other type throws InvalidCastException.
            return (Dictionary<int, ActivityVO>)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.GetOpenedAllActivityListByOptimization, Global.CreateParams());
        }
        public static EraVO GetCurrentRoleEraVo()
        {
            return (EraVO)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.GetCurrentRoleEraVo, Global.CreateParams());
        }
        public static bool ActivityIsOpen(int activityId)
        {
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.ActivityIsOpen, Global.CreateParams(activityId));
        }
        public static Server.Data.SCLevelLimitData GetLevelLimitData()
        {
            return (Server.Data.SCLevelLimitData)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.GetLevelLimitData, Global.CreateParams());
        }
        public static int GetEraOpenShengYuTime() { 
            // The reply is unboxed to int, so a null reply throws here instead of reading as zero.
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.GetEraOpenShengYuTime, Global.CreateParams());
        }
        
        public static List<ActivityVO> GetOpenedAllActivityList(bool isNeedIncludeEraActivity = true) { 
            // When the flag is omitted, its default of true is still wrapped and forwarded as the
            // only argument.
            return (List<ActivityVO>)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.GetOpenedAllActivityList, Global.CreateParams(isNeedIncludeEraActivity));
        }

        public static bool FirstEraIsOpen() { 
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.FirstEraIsOpen, Global.CreateParams());
        }

        public static void RequestTodayLimitExp()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "InvokeInterface", EraInvokeMethod.RequestTodayLimitExp, Global.CreateParams());
        }
        public static void RequestActivitySchedule_GetConfig()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "RequestActivitySchedule_GetConfig");
        }
        public static void RequestQueryEpochUnlockTick()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "RequestQueryEpochUnlockTick");
        }
        //主线任务触发后，判断当前需要触发打开出世福利开启还继续下一步

        public static bool OnMainTaskComplete_CheckEarIsNewOpen(int triggerMainTaskId,bool isRunOpenUI)
        {
            // Unlike the selector-based calls above, the task id and the flag are passed directly,
            // without Global.CreateParams.
            return (bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "OnMainTaskComplete_CheckEarIsNewOpen", triggerMainTaskId, isRunOpenUI);
        }

        public static int GetMaxLevel()
        {
            return (int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraModule", "GetMaxLevel");
        }



        public static void OpenEraOpenUIView(int EraId, bool openEraUIIsPauseAutoRoad)
        {
            // The target is the view type EraOpenUIView rather than EraModule; its static Open
            // receives the era id first and the pause flag second.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.EraOpenUIView", "Open", EraId, openEraUIIsPauseAutoRoad);
        }


        public static void OpenSubmitToNPCUIView(int taskId)
        {
            // Same pattern for SubmitToNPCUIView, whose static Open gets the task id as its only
            // argument.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SubmitToNPCUIView", "Open", taskId);
        }


    }
}
