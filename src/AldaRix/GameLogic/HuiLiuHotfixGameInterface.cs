/// HuiLiu界面
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// Reads the HuiLiu module's end tick and state through the no-argument InvokeModuleStatic
	/// overload; both results are unboxed, so null or a different numeric type throws.
	/// </summary>
	public class HuiLiuHotfixGameInterface
    {
        public static long GetHuiLiuEndTick()
        {
            return (long)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HuiLiuModule", "GetHuiLiuEndTick");
        }
        /// <summary>
        /// 获取回流状态
        /// </summary>
        /// <returns></returns>
        public static int GetHuiLiuState()
        {
            return (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.HuiLiuModule", "GetHuiLiuState");
        }
    }
}
