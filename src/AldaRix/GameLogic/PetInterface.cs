/*
 * Gives other code typed access to pet features whose logic lives in classes reached by name:
 * mostly AldaRix.GameLogic.PetModule, and also OtherPetModule, PetSkillModule, PetZhaoHuanModule
 * and PetMJModule. Most wrappers pack their arguments with Global.CreateParams, call
 * HotfixGameInterface.InvokeModuleMethod or InvokeModuleStatic, and cast the object result to the
 * declared type. Two members work differently. PetFullStarCount caches a count in
 * mPetFullStarCount and uses -1 to mean not yet computed. GetPetTotalCount reads
 * PetModuleMain.DicPetData directly and makes no hotfix call.
 */
using System.Collections.Generic;
using Framework.Hotfix;
using AldaRix.GameFramework; 
using ZalbeRia;
using Server.Data;

namespace  AldaRix.GameLogic
{
    /// <summary>
    /// 临时用于热更调用需要反射进来的其他类静态方法，如果bug比较简单，方便多次编译，建议直接注释倒dll中修复（前提：不影响主包逻辑）
    /// </summary>
    public class PetInterface
    {
        /// <summary>
        /// Lazily filled count. A read while the backing field is negative calls
        /// UpdatePetFullStarCount, then returns whatever the field holds. If nothing has stored a
        /// value of zero or more by then, the read returns -1 and the next read repeats the call.
        /// Assigning any negative value makes the next read recompute.
        /// </summary>
        public static int PetFullStarCount
        {
            get
            {
                if (mPetFullStarCount < 0)
                    UpdatePetFullStarCount();
                return mPetFullStarCount;
            }
            set
            {
                mPetFullStarCount = value;
            }
        }

        /// <summary>
        /// Public, so any code can write it directly without the setter. The getter treats -1, or
        /// any negative value, as not yet computed.
        /// </summary>
        public static int mPetFullStarCount = -1;

        /// <summary>
        /// 渲染拆分，SetRoleInfo不包括禁止渲染，因此这个接口不适用于宝宝变身
        /// </summary>
        public static void SetRolePropChange()
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "SetRolePropChange");
        }

        public static bool IsHasPet(int petID)
        {
            // The bool unboxing throws if PetModule returns null or another type for this pet ID.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "IsHasPet", Global.CreateParams(petID));
        }

        public static int GetFightPetIndex(int petID)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "GetFightPetIndex", Global.CreateParams(petID));
        }

        public static bool PetIsMaxStar(int petID)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "PetIsMaxStar", Global.CreateParams(petID));
        }

        /// <summary>
        /// 出战按钮
        /// </summary>
        /// <param name="petID"></param>
        /// <returns></returns>
        public static bool PetOnFormation(int petID)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "PetOnFormation", Global.CreateParams(petID));
        }

        /// <summary>
        /// 检测改宝宝可以合一
        /// </summary>
        /// <param name="goodsID"></param>
        public static void CheckReddot(int goodsID)
        {
            // The target method is CheckPetReddot, not CheckReddot, and the ID passed along is
            // goodsID.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "CheckPetReddot", Global.CreateParams(goodsID));
        }

        /// <summary>
        /// 宝宝技能1~4级从数据表读apSkillid，5~6级从返回的sk中取，第0个即为宝宝技能，如果sk里找不到，找PetInfo.data.pDataOfUpstar表，没找到返回-1
        /// </summary>
        /// <returns></returns>
        public static int GetSkillID(int petID)
        {
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "GetSkillID", Global.CreateParams(petID));
        }

        /// <summary>
        /// 预览宝宝和宝宝装扮
        /// </summary>
        /// <returns></returns>
        public static void OpenPreviewView(string str)
        {
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "OpenPreviewView", Global.CreateParams(str));
        }

        /// <summary>
        /// 获取宝宝总数
        /// </summary>
        /// <returns></returns>
        public static int GetPetTotalCount()
        {
            // A null dictionary gives 0 instead of throwing. Otherwise the result is the entry
            // count of DicPetData, found without any hotfix call.
            if (PetModuleMain.DicPetData == null)
                return 0;
            return PetModuleMain.DicPetData.Count;
        }

        /// <summary>
        /// 获取其他玩家的宝宝数量
        /// </summary>
        /// <returns></returns>
        public static int GetOtherPetCount()
        {
            // Goes to OtherPetModule instead of reading PetModuleMain.DicPetData as
            // GetPetTotalCount does.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.OtherPetModule", "GetPetCount");
        }

        /// <summary>
        /// 获取宝宝技能背包，剩余格子数量
        /// </summary>
        /// <returns></returns>
        public static int GetPetSkillBagLeftCount()
        {
            // Uses InvokeModuleStatic on PetSkillModule, unlike the PetModule lookups around it,
            // which use InvokeModuleMethod.
            return (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PetSkillModule", "GetPetSkillBagLeftCount");
        }

        /// <summary>
        /// 宝宝商店是否开启
        /// </summary>
        /// <returns></returns>
        public static bool PetShopIsOpen()
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "PetShopIsOpen");
        }

        /// <summary>
        /// 宝宝被动技能替换二次确认
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="now"></param>
        public static void OpenPassiveChangeDialog(int origin, int now)
        {
            // Both skill IDs are packed in the order origin, now; swapping them here would swap
            // them at the target.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "OpenPassiveChangeDialog", Global.CreateParams(origin, now));
        }

        public static bool CheckZhaoHuanReddot()
        {
            // This wrapper is named CheckZhaoHuanReddot but calls a method named CheckReddot on
            // PetZhaoHuanModule.
            return (bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetZhaoHuanModule", "CheckReddot");
        }

        /// <summary>
        /// 30级及以上（60级以下），显示X转（Y级）；
        /// 60级起，每三转一级【实际转数减去29后，除以三，向下取整，例如：32转Y级，除以三，向下取整是1，则实际宝宝级数为2（60级）】，同时宝宝学习技能《三转数值》；
        /// 115级以上，顶级宝宝名称 金顶（XXX）
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string GetPetLevelText(int level, int masterSchool)
        {
            // The target is GetPetLevelTextStatic, not GetPetLevelText, and it gets level first,
            // then masterSchool.
            return (string)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "GetPetLevelTextStatic", Global.CreateParams(level, masterSchool));
        }

        /// <summary>
        /// 计算满星宝宝数量
        /// </summary>
        /// <returns></returns>
        public static void UpdatePetFullStarCount()
        {
            // Returns nothing. The PetFullStarCount getter calls this and then reads
            // mPetFullStarCount, so the count reaches that cache only if the invoked code stores
            // it there.
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PetModule", "UpdatePetFullStarCount");
        }

        /// <summary>
        /// 计算宝宝属性（目前宝宝羽翼使用）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<int, double> CalculateAttributeForPet(FairyData data)
        {
            // FairyData is passed as a single direct argument, not packed with
            // Global.CreateParams. The dictionary cast returns null unchanged if the call yields
            // null.
            return (Dictionary<int, double>)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PetModule", "CalculateAttributeForPet", data);
        }

        public static int GetPetMJEnterNum()
        {
            // The int unboxing throws if PetMJModule returns null.
            return (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetMJModule", "GetPetMJEnterNum");
        }

        public static void CheckShouldOpenUI()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.PetMJModule", "CheckShouldOpenUI");
        }

    }
}
