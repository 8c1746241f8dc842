/*
 * Forwards wing-related calls to ChiBangLogic and WingZhuLingModule in the hotfix layer, naming
 * the type and method as strings. Most go through HotfixManager.Instance.InvokeStatic.
 * SpriteWingoffon uses HotfixGameInterface.InvokeModuleStatic, and GetWingVOByZhuLingID uses
 * InvokeModuleMethod. A renamed hotfix method breaks its wrapper only at run time.
 */
using Framework.Hotfix;
using AldaRix.GameLogic;
using Server.Data;

namespace Game.Hotfix.Interface
{
    //封装与翅膀逻辑的接口 
    public class WingHotfixGameInterface
    {
        //初始化翅膀界面的内容
        public static object Init(GoodsData data, GoodsOwnerTypes type, bool OnFullGame = false)
        {
            // Arguments are passed in order, and the hotfix result is returned as object without
            // conversion.
            return HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChiBangLogic", "HotfixInit", data, type, OnFullGame);
        }
        //设置特效
        public static void SpriteWingoffon()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.ChiBangLogic", "HotfixSpriteWingoffon");
        }
        //刷新红点系统
        public static void CheckRedDotMain1()
        {
            //热更逻辑模块里有个模块已经单独实现了刷新红点的逻辑
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChiBangLogic", "HotfixCheckRedDotMain");
        }
        public static void CheckRedDotMain2()
        {
            //热更逻辑模块里有个模块已经单独实现了刷新红点的逻辑
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.WingZhuLingModule", "HotfixCheckRedDotMain");
        }
        public static void JumpToexchange()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.WingZhuLingModule", "JumpToexchange");
        }


        public static void CheckRedDotForZhuLing()
        {
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ChiBangLogic", "HotfixCheckRedDotForZhuLing");
        }
        public static double GetZhanDouLi(GoodsData gd)
        {
            // Unboxing to double needs an exactly boxed double; a boxed int or float throws
            // InvalidCastException.
            return (double)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.WingZhuLingModule", "GetZhanDouLi", gd);
        }
        public static WingVO GetWingVOByZhuLingID(int zhulingID)
        {
            // This is a reference cast, so a null result comes back as null.
            return (WingVO)HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.WingZhuLingModule","GetWingVOByZhuLingID", zhulingID);
        }

    }

}
