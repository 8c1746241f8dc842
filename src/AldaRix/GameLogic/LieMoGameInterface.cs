/*
 * Forwards LieMo map lookups and the LIEMO_SWEITCH switch to the hotfix TrainingLogic type through
 * InvokeModuleMethod, casting each result directly.
 */
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class LieMoGameInterface
    {
        /// <summary>
        ///  获取导表的猎魔地图地图ID，不是服务器那边配的地图ID
        /// </summary>
        public static int GetTuJianLieMoMapID()
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TrainingLogic", "GetTuJianLieMoMapID");
        }

        /// <summary>
        /// 获取随机挂机不会随机到小怪的点坐标
        /// </summary>
        public static Point GetRandomGuanJiPoint()
        {
            // Point unboxing throws if the hotfix method returns null or another type.
            return (Point)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TrainingLogic", "GetRandomGuanJiPoint");
        }

        /// <summary>
        /// LIEMO_SWEITCH数据表 软开关 控制猎魔的主界面方案 False是用4.3的,true为使用新的
        /// </summary>
        public static void LIEMO_SWEITCH(bool state)
        {
            // state is forwarded as is, and nothing is returned.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.TrainingLogic", "LIEMO_SWEITCH", state);
        }
    }

}
