using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The job-change module: the role's school (occupation, job-change stage and branch) and its
    /// job-change tasks.
    /// </summary>
    public class TransferCareerModule : LogicModuleBase
    {
        /// <summary>
        /// Whether the role has taken a job-change task; none is taken before the server hands one.
        /// </summary>
        public bool CurrentRoleIsHaveTransferTask
        {
            get { return false; }
        }

        /// <summary>
        /// Whether the job-change view may still open today: once opened on a day it no longer
        /// opens by itself that day. It has not opened today.
        /// </summary>
        public bool IsCanTranferToday()
        {
            return true;
        }

        /// <summary>
        /// Whether the job-change view has not been opened since this sign-in.
        /// </summary>
        public bool IsNotOpenTransferUIThisLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Whether the leader stands in the job-change scene, where the main UI's menus, the bag
        /// and the area map do not open; with isHintText the player is told so.
        /// </summary>
        public static bool CurrentIsTransferScene(bool isHintText)
        {
            if (MapGameModeUtil.GetMapSceneUIClass() != MapGameMode.ShiJieZhiZhu)
                return false;
            if (isHintText)
                Super.HintMainText(Global.GetLang("TransferCareerSceneForbid"), false, false);
            return true;
        }

        /// <summary>
        /// The role's present school stage, by its school id.
        /// </summary>
        public SchoolupVO GetRoleCurrentSchoolupVo()
        {
            return SchoolupVO.GetSchoolupVOById(Global.Data.roleData.SchoolID);
        }
    }
}
