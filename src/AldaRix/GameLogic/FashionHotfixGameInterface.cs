/*
 * Routes fashion work, namely skeleton loading, red-dot checks, item widgets, selling and suit
 * effects, to a hotfix type named by the short string FashionModule through
 * HotfixGameInterface.InvokeModuleMethod. Arguments, including callbacks, parents and the
 * GameObject lists, are forwarded as given in parameter order. Results come back as object and are
 * cast here, with hard casts for value types and as casts for the widget, string and list results.
 */
using System;
using PELLAREX;
using ZalbeRia;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;

using Server.Data;

namespace AldaRix.GameLogic
{
	/// <summary>
	/// 进入热更界面
	/// </summary>
	public class FashionHotfixGameInterface
    {
        public static long LoadAllFashionSkeletonAsync(AssambledMeshComponent assambledMeshComponent, RoleLoaderData loaderData, Action onComplete, int priority)
        {
            // onComplete and priority are passed through untouched; the long result is unboxed, so
            // a null or non-long result throws.
            return (long)HotfixGameInterface.InvokeModuleMethod("FashionModule", "LoadAllFashionSkeletonAsync", assambledMeshComponent, loaderData, onComplete, priority);
        }

        /// <summary>
        /// 检测时装界面红点
        /// </summary>
        public static bool CheckFashionRedDot(Fashion3DVO vo)
        {
            return (bool)HotfixGameInterface.InvokeModuleMethod("FashionModule", "CheckFashionRedDot", vo);
        }


        public static void RequestFashionSell(long dbid)
        {
            // The wrapper name hides the hotfix method name
            // Request_CMD_SPR_FASHION3D_ITEM_RESOLVE; search for that string when tracing the
            // request.
            HotfixGameInterface.InvokeModuleMethod("FashionModule", "Request_CMD_SPR_FASHION3D_ITEM_RESOLVE", dbid);
        }


        public static PrefabWidget CreateFashionItem(Fashion3DVO vo, RoleData data, Action<int> OnClick)
        {
            // as PrefabWidget yields null instead of throwing if the hotfix result is missing or
            // another type.
            return HotfixGameInterface.InvokeModuleMethod("FashionModule", "CreateFashionItem", vo, data, OnClick) as PrefabWidget;
        }

        public static string GetAwakeResource(Fashion3DVO vo, RoleData data)
        {
            return HotfixGameInterface.InvokeModuleMethod("FashionModule", "GetAwakeResource", vo, data) as string;
        }

        /// <summary>
        /// 生成预览的时装套装特效
        /// </summary>
        public static void GeneratePreviewFashionSuitEffect(List<GameObject> allObjs, List<int> effectIDs, GameObject parent)
        {
            HotfixGameInterface.InvokeModuleMethod("FashionModule", "GeneratePreviewFashionSuitEffect", allObjs, effectIDs, parent);
        }

        /// <summary>
        /// 生成3D主城内的时装套装特效
        /// </summary>
        /// <returns>如果生成成功返回true,否则返回false</returns>
        public static bool GenerateFashionSuitEffect(List<GameObject> allObjs, RoleData data, GameObject parent, bool bFoucs)
        {
            // Unlike the void effect generators around it, this one returns the hotfix method's
            // bool; bFoucs is forwarded unchanged.
            return (bool)HotfixGameInterface.InvokeModuleMethod("FashionModule", "GenerateFashionSuitEffect", allObjs, data, parent, bFoucs);
        }

        /// <summary>
        /// 生成3D主城内的角色时装套装特效
        /// </summary>
        public static void GenerateRoleFashionSuitEffect(List<GameObject> allObjs, RoleData data, SkeletalMeshComponent parent)
        {
            HotfixGameInterface.InvokeModuleMethod("FashionModule", "GenerateRoleFashionSuitEffect", allObjs, data, parent);
        }

        public static void GeneratePreviewRoleFashionSuitEffect(List<GameObject> allObjs, List<int> effectIDs, SkeletalMeshComponent parent, bool bShow)
        {
            HotfixGameInterface.InvokeModuleMethod("FashionModule", "GeneratePreviewRoleFashionSuitEffect", allObjs, effectIDs, parent, bShow);
        }

        public static List<int> GetEffectIDsByVOList(List<Fashion3DVO> VOs, bool bPreview)
        {
            // Returns null rather than throwing when the hotfix result is not a List<int>.
            return HotfixGameInterface.InvokeModuleMethod("FashionModule", "GetEffectIDsByVOList", VOs, bPreview) as List<int>;
        }
    }
}
