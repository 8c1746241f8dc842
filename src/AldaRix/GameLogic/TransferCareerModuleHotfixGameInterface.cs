/*
 * Gives typed wrappers for career-transfer features whose logic lives in
 * AldaRix.GameLogic.TransferCareerModule, reached by name through HotfixGameInterface. Calls are
 * split between InvokeModuleStatic and InvokeModuleMethod. Each method-name string must match its
 * target exactly, including the accessor names get_SchoolupNotifyData,
 * get_CurrentRoleIsHaveTransferTask and get_IsNotOpenTransferUIThisLogin. Bool and int results are
 * unboxed and throw on null. The SchoolUpNotify and SchoolupVO results use as, so a null or
 * differently typed result becomes null. No state is kept here; every call goes to the module
 * again.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;


namespace AldaRix.GameLogic
{
    public class TransferCareerModuleHotfixGameInterface
    { 

        #region 是否是转职地图
        public static bool CurrentIsTransferScene(bool isHintText = true)
        {
            // isHintText defaults to true, so callers get true passed unless they give false
            // explicitly.
            return (bool) HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "CurrentIsTransferScene", isHintText);

        }
        #endregion

        #region 启动订阅事件
        public static void StartTransferCareerEventTimer()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "StartTransferCareerEventTimer");
        }
        #endregion

        #region 停止订阅事件
        public static void StopTransferCareerEventTimer()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "StopTransferCareerEventTimer");
        }
        #endregion

        #region 转职行系升级预告界面
        public static void ShowTransferYuGaoUIView(int id)
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "ShowTransferYuGaoUIView", id);
        } 
        #endregion

        #region SchoolupNotifyData

        public static Server.Data.SchoolUpNotify SchoolupNotifyData()
        {
            // Reads a property through its get_ accessor name. The as turns a null or mistyped
            // result into null, so callers must check for null.
            return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "get_SchoolupNotifyData") as Server.Data.SchoolUpNotify;
        }

        #endregion

        #region TransferCareerSequencePlayManger_IsPlaying

        public static bool TransferCareerSequencePlayManger_IsPlaying()
        {
            // Only the class is named by TransferCareerModule; the underscore in the method name
            // is part of the target name and must match it exactly.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "TransferCareerSequencePlayManger_IsPlaying");
        }

        #endregion

        #region TransferCareerSequencePlayManger_DestroyAllSequencePlay

        public static void TransferCareerSequencePlayManger_DestroyAllSequencePlay()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "TransferCareerSequencePlayManger_DestroyAllSequencePlay");
        }

        #endregion

        #region OnShowNpcVoiceoverUI
        public static void OnShowNpcVoiceoverUI()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "OnShowNpcVoiceoverUI");
        }
        #endregion

        #region GetRoleCurrentSchoolupVo
        public static SchoolupVO GetRoleCurrentSchoolupVo()
        {
            // Uses InvokeModuleMethod with as, so the result can be null; GetRoleNextSchoolupVo
            // follows the same pattern.
            return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "GetRoleCurrentSchoolupVo") as SchoolupVO;
        }
        #endregion

        #region GetRoleNextSchoolupVo
        public static SchoolupVO GetRoleNextSchoolupVo()
        {
            return HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "GetRoleNextSchoolupVo") as SchoolupVO;
        }
        #endregion

        #region ShowNPCDialog  舞台npc对话
        public static void ShowTransferNpcDialog(int npcExtenID)
        {
            // Sends npcExtenID plus an explicit null second argument, so the target's second
            // parameter always receives null from this wrapper.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "ShowTransferNpcDialog", npcExtenID, null);
        }
        #endregion

        #region CurrentRoleIsHaveTransferTask  是否有领取的任务
        public static bool CurrentRoleIsHaveTransferTask()
        {
            // Accessor call by its get_ name; the bool unboxing throws if the property yields
            // null.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "get_CurrentRoleIsHaveTransferTask");

        }
        #endregion

        #region IsHaveCanRewardItem  是否能完成领取任务
        public static bool IsHaveCanRewardItem()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "IsHaveCanRewardItem");

        }
        #endregion

        #region CurrentProgress
        public static int CurrentProgress()
        {
            // Read separately from TotalProgressSize, so the two values come from two different
            // calls.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "CurrentProgress");
        }

        public static int TotalProgressSize()
        {
            // If this returns 0, a caller that divides CurrentProgress by it in integer arithmetic
            // gets a DivideByZeroException.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "TotalProgressSize");
        }
        #endregion

        #region destroyLeaderSprite
        public static void destroyLeaderSprite()
        {
            // The lower-case method name must stay exactly as the target spells it, because lookup
            // is by string.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "destroyLeaderSprite");
        }
        #endregion

        #region ShowTransfWing  翅膀
        public static void ShowTransfWing()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "ShowTransfWing");
        }
        #endregion

        #region SwitchWeaponPosition

        public static void SwitchWeaponPosition()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.TransferCareerModule", "SwitchWeaponPosition");

        }

        #endregion


        #region RequestSchoolUp
        public static void RequestSchoolUp(int ID)
        {
            // The ID is boxed and passed straight through; this wrapper does no range check.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "RequestSchoolUp", ID);
        }
        #endregion

        #region AutoFindRoadTransferNPC
        public static void AutoFindRoadTransferNPC()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "AutoFindRoadTransferNPC");
        }
        #endregion

        #region IsCanTranferToday 如果开启当天第10分钟打开过，后续当天不在打开
        public static bool IsCanTranferToday()
        {
            // Uses InvokeModuleMethod, not InvokeModuleStatic; the bool cast throws on a null
            // result.
            return (bool) HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "IsCanTranferToday");
        }
        #endregion

        #region IsNotOpenTransferUIThisLogin  本次登陆后没开启过
        public static bool IsNotOpenTransferUIThisLogin()
        {
            // Another get_ accessor call; if the property were renamed in the module, this string
            // would stop matching.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TransferCareerModule", "get_IsNotOpenTransferUIThisLogin"); 
        }
        #endregion
       
    }

}
