/// EquipForge界面
using System.Collections.Generic;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;

using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Static entry points from equipment forge screens into hotfix modules; each method names the
    /// hotfix type and method as strings, so renaming either on the hotfix side breaks the call at
    /// run time rather than at compile time.
    /// </summary>
    public class EquipForgeHotfixGameInterface
    {
        #region ZhuiJiaView

        //打开追加界面
        public static void OpenEquipSuperadditonModule()
        {
            // Takes no arguments, so the two-string InvokeStatic form is used; the hotfix method
            // name differs from this wrapper's name and carries a _Hotfix suffix.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZhuiJiaModule", "OpenEquipSuperadditionModule_Hotfix");
        }

        //刷新装备追加红点状态
        public static void DetectRedDot_EquipSuperaddition()
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZhuiJiaModule", "DetectionRedPoint");
        }

        //获取追加的属性增幅词条
        public static Dictionary<int, AttributeDataForUIShow> GetSuperadditionAttribute(GoodsData vGoodsData, int vSuperadditionLevel)
        {
            // The cast throws InvalidCastException if the hotfix result is not this dictionary
            // type, while a null result passes through as null.
            return (Dictionary<int, AttributeDataForUIShow>)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZhuiJiaModule", "GetSuperadditionAttribute", Global.CreateParams(vGoodsData, vSuperadditionLevel));
        }

        #endregion ZhuiJiaView
        #region QianHuaView
        //打开锻造模块
        public static void OpenEquipForgeModule()
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QiangHuaModule", "OpenEquipForgeModule_Hotfix");
        }

        //刷新装备锻造红点状态
        public static void DetectRedDot_EquipForge()
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QiangHuaModule", "DetectionRedPoint");
        }

        //获取要显示红点的装备锻造界面的枚举
        public static int EquipForgeRedDotUIViewId()
        {
            // Checks each tab's red-dot condition in a fixed priority order and returns the view
            // id of the first one that is true, so an earlier tab wins when several qualify; for
            // example, if the QiangHua check is false and the ZhuiJia check is true, the ZhuiJia
            // view id is returned and the later modules are never asked.
            bool isConditionUpMeasured = (bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QiangHuaModule", "IsShowRedDot");
            if (isConditionUpMeasured) return (int) UIViewID.EquipForgeModuleUIView_QiangHuaUiView;

            isConditionUpMeasured = (bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZhuiJiaModule", "IsShowRedDot");
            if (isConditionUpMeasured) return (int) UIViewID.EquipForgeModuleUIView_ZhuiJiaUiView;

            // The level-up check and the advance check call AdvanceModule directly rather than
            // through the hotfix manager; this one uses a static method, the advance check below
            // goes through AdvanceModule.Instance.
            isConditionUpMeasured = AdvanceModule.DetectionEquipLevelUpRedDot();
            if (isConditionUpMeasured) return (int) UIViewID.EquipAdvanceUIView_LevelUp;

            isConditionUpMeasured = (bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XiangQianModule", "IsShowRedDot");
            if (isConditionUpMeasured) return (int) UIViewID.EquipForgeModuleUIView_XiangQianUiView;

            isConditionUpMeasured = (bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SuitCuiLianModule", "DetectionCuiLianRedDot");
            if (isConditionUpMeasured) return (int) UIViewID.EquipForgeModuleUIView_SuitCuiLian;

            isConditionUpMeasured = AdvanceModule.Instance.CheckNormalJinJieIsHaveRedPoint();
            if (isConditionUpMeasured) return (int) UIViewID.EquipAdvanceUIView_AdvancePro;

            isConditionUpMeasured = (bool) Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ElementGemModule", "IsShowRedDot");
            if (isConditionUpMeasured) return (int) UIViewID.EquipForgeModuleUIView_ElementGemSetting;

            // -1 signals that none of the seven checks above found a red dot.
            return -1;
        }


        #endregion
        #region XiangQianView
        public static void OnHandleCombineResponse(int result, long equipDbId, int slotIndex, long gemDbId, int gemGoodsId)
        {
            // Goes through the XiangQian module's InvokeInterface entry, passing the operation
            // name as the first argument and the packed combine-result values after it, instead of
            // calling OnHandleCombineResponse by name.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XiangQianModule", "InvokeInterface", "OnHandleCombineResponse", Global.CreateParams(result, equipDbId, slotIndex, gemDbId, gemGoodsId));
        }

        //刷新装备镶嵌红点状态
        public static void DetectRedDot_EquipGemSet()
        {
            // Unlike its neighbours, this uses HotfixGameInterface.InvokeModuleMethod, the
            // module-method path, not InvokeStatic.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.XiangQianModule", "DetectionRedPoint");
        }

        //解析宝石信息
        public static string ParseGemAttribute(GoodsData goodData)
        {
            // The as cast yields null rather than throwing when the hotfix result is not a string.
            string returnStr = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XiangQianModule", "InvokeInterface", "ParseGemAttribute", Global.CreateParams(goodData)) as string;
            return returnStr;
        }

        //返回加成情况的字符串
        public static string ParseGemAttributeIncrease(GoodsData goodData, RoleData roleData, bool withBrackets, bool withPlus)
        {
            // Same InvokeInterface route as ParseGemAttribute, with both flags forwarded unchanged
            // after the goods and role data.
            string returnStr = Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XiangQianModule", "InvokeInterface", "ParseGemAttributeIncrease", Global.CreateParams(goodData, roleData, withBrackets, withPlus)) as string;
            return returnStr;
        }

        //宝石镶嵌，变强界面宝石孔默认的图片
        public static string GetJewelEmptyIconPath(int vJewelType)
        {
            // Hard string cast: a non-string result throws, unlike the as casts in the two parse
            // methods above.
            return (string)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XiangQianModule", "GetJewelEmptyIconPath", Global.CreateParams(vJewelType));
        }


        #endregion
        #region ForgeLevelUpTipsUIView

        public static void OpenForgeLevelUpTips(ForgeTipsData vForgeTipsData)
        {
            // Invokes a static method on the ForgeLevelUpTipsUIView type itself rather than on a
            // module type.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ForgeLevelUpTipsUIView", "OpenEquipForgeLevelUpTips", Global.CreateParams(vForgeTipsData));
        }

        #endregion

        #region QiangHuaUiView
        public static void OpenQiangHua(int vSuitBuffId)
        {
            // vSuitBuffId is forwarded unchanged; each Open*UiView wrapper below does the same
            // against its own module.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.QiangHuaModule", "OpenQiangHuaUiView", Global.CreateParams(vSuitBuffId));
        }



        //追加界面(ZhuiJiaUiView)
        public static void OpenZhuiJiaUiView(int vSuitBuffId)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZhuiJiaModule", "OpenZhuiJiaUiView", Global.CreateParams(vSuitBuffId));
        }
        //工坊宝石模块
        public static void OpenGemUiView(int vSuitBuffId)
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.XiangQianModule", "OpenGemUiView", Global.CreateParams(vSuitBuffId));
        }

        public static void OpenElementGemUiView(int vSuitBuffId)
        {
            // Same OpenGemUiView method name as the XiangQian wrapper above but on
            // ElementGemModule, so only the type string tells the two apart.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ElementGemModule", "OpenGemUiView", Global.CreateParams(vSuitBuffId));
        }

        public static void SetCuiLianRedDot()
        {
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SuitCuiLianModule", "SetCuiLianRedDot");
        }

        public static bool IsOpenCuiLianUI()
        {
            // Bool unboxing throws if the hotfix call returns null.
            return (bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.SuitCuiLianModule", "IsOpenCuiLianUI");
        }
        #endregion

        #region ElementGemModule
        //刷新红点状态
        public static void DetectRedDot_EquipElementGemSet()
        {
            // Calls DetectionElementRedPointInterface, not DetectionRedPoint as the other red-dot
            // refreshers in this class do.
            Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ElementGemModule", "DetectionElementRedPointInterface");
        }

        //法决
        public static bool ShowArchangelRedDot()
        {
            // Reads the red-dot flag from ArchangelSysModule, which is outside the forge modules
            // used above.
            return (bool)Framework.Hotfix.HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ArchangelSysModule", "ShowRedDot");
        }


        #endregion
    }
}
