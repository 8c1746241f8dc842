/*
 * Wraps rune queries and the rune tip view. Each call goes by name to AldaRix.GameLogic.RuneCtr
 * through HotfixManager.Instance.InvokeStatic. Arguments are passed directly, without
 * Global.CreateParams, in the order the wrapper lists them. Value-type results (int, bool,
 * Vector3Int) are unboxed and throw on a null result, while GoodsData, list and dictionary results
 * pass a null through unchanged.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class RuneHotfixInterface
    {
        /// <summary>
        /// 打开符文提示界面
        /// </summary>
        public static void OpenRuneTipView(GoodsData gd, GoodsOwnerTypes ownerType, UIViewID preViewID, bool isFull)
        { 
            // The argument order gd, ownerType, preViewID, isFull is forwarded as is; reordering
            // the wrapper's parameters would reorder the call.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "OpenRuneTipView",gd, ownerType,  preViewID,  isFull); 
        }

        /// <summary>
        /// 获取符文快捷使用
        /// </summary>
        /// <param name="goodsID"></param>
        /// <param name="pageIndex"></param>
        /// <param name="slotIndex"></param>
        /// <returns></returns>
        public static GoodsData GetEquipedData(int goodsID, int pageIndex, int slotIndex)
        { 
            // goodsID, pageIndex and slotIndex go in that order. A null result casts to a null
            // GoodsData instead of throwing.
            return (GoodsData)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetEquipedData",goodsID,pageIndex,slotIndex);
        }

        /// <summary>
        /// 获取符文战斗力
        /// </summary>
        /// <param name="gd"></param>
        /// <returns></returns>
        public static int GetGoodsPower(GoodsData gd)
        { 
            // GetGoodsPower and GetGoodsExpectPower have the same signature. If their method-name
            // strings were swapped, the code would still compile and run but return the other
            // value.
            return (int) HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetGoodsPower", gd);
        }

        /// <summary>
        /// 获取符文预期战斗力
        /// </summary>
        /// <param name="gd"></param>
        /// <returns></returns>
        public static int GetGoodsExpectPower(GoodsData gd)
        { 
            return (int) HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetGoodsExpectPower", gd);
        }

        /// <summary>
        /// 获取是否可进化
        /// </summary>
        /// <param name="gd"></param>
        /// <returns></returns>
        public static bool GetGoodsIsCanEvolution(GoodsData gd)
        { 
            return (bool) HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetGoodsIsCanEvolution", gd);
        }

        /// <summary>
        /// 获取符文属性品质
        /// </summary>
        /// <returns></returns>
        public static int GetAttrQuality(int runeID, int attrID, double attrValue)
        { 
            // Three arguments in the order runeID, attrID, attrValue, with attrValue boxed as a
            // double. The int result throws on null.
            return (int) HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetAttrQuality", runeID, attrID, attrValue);
        }

        /// <summary>
        /// 获取角色身上的所有符文数据
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<GoodsData> GetAllEquipedData(RoleData rd)
        { 
            // The list cast lets a null result through as null, so callers must handle a missing
            // list.
            return (System.Collections.Generic.List<GoodsData>)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetAllEquipedData", rd);
        }

        /// <summary>
        /// 获取符文等级及星级
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static ZalbeRia.Vector3Int GetRuneLevelAndStar(int goodsID)
        { 
            // The result is unboxed as ZalbeRia.Vector3Int, so RuneCtr must return exactly that
            // struct type.
            return (ZalbeRia.Vector3Int)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetRuneLevelAndStar", goodsID);
        }


        /// <summary>
        /// 获取穿戴的套装集合
        /// </summary>
        /// <param name="rd"></param>
        /// <returns></returns>
        public static  System.Collections.Generic.Dictionary<int, int> GetSuitDic(RoleData rd)
        { 
            // Same pattern as GetAllEquipedData: a RoleData argument and a reference-type cast
            // that keeps null.
            return (System.Collections.Generic.Dictionary<int, int>)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.RuneCtr", "GetSuitDic", rd);
        }
        
    }
}
