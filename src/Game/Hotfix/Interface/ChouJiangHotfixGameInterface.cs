/*
 * Forwards calls to ChouJiangModule in the hotfix layer, naming the type and method as strings.
 */
using static AldaRix.GameFramework.GameInstance;
using AldaRix.GameLogic;
using AldaRix.Network;
using Server.Data;

namespace Game.Hotfix.Interface
{
    //封装热更游戏逻辑的静态接口
    //增加了可读性 或者简化了代码 具体逻辑还是在热更新关于这个功能的模块里
    public class ChouJiangHotfixGameInterface
    {
        public static bool ChouJiangIsOpen()
        {
            // The result is unboxed to bool, which throws if the call returns null or any other
            // type.
            return (bool)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ChouJiangModule", "IsOpen");
        }
        public static void CMD_CHARGE_GET_CHARGEINFO()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.ChouJiangModule", "Request_CMD_SPR_LOTTERY_LOGIN");
        }
    }
}
