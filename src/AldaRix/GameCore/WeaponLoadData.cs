/*
 * Carries the inputs for attaching a role's weapons and related gear, and resolves which weapons
 * fill two slots. The static GetWeaponPartDataArray fills the slots from equipped goods and
 * GetFashionWeaponPartDataArray fills them from fashion ids. The PartDataArray getter picks
 * between the two, adding one equipment weapon to a fashion weapon when the fashion allows it.
 * Both helpers clear and refill the caller's array, so mPartDataArray is a shared buffer rewritten
 * on every read. CalcWeaponState separately derives a stance from equipped weapons using the local
 * player's occupation.
 */
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using System.Collections.Generic;
using TDBID = System.Int64;

using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// 角色创建时， Loader方法所需要用到的数据。
    /// </summary>
    public class WeaponLoadData
    {
        public TDBID RoleId = -1;
        public System.Action LoadWeaponCompleted;
        public List<GoodsData> goodsDataList = null;
        public GameObject parent;

        public List<EquipDevelopInfo> equipDevelopInfos;

        public List<GoodsData> petDataList = null;
        public WingData wingData = null;
        public ShieldData MyShieldData = null;
        public MohunProperty moHunData = null;
        public string skeletonName = null;
        public float scale = 1.0f;

        public int occupation = 0;
        public int occupationId = 0;
        public int roleSex = 0;
        public int layer = -1;

		public int GuidCurrentId = 0;

        public int fashionWingGoodsID = 0;

        public bool hideEffect = false;

        public bool forceUseLowRes = false;
        public Vector3 offsetLocalPos = Vector3.zero;
        public Vector3 rotate = Vector3.zero;
        public int priority = 0;

        public int HunQiSuit = 0;

        public int PKPoint = 0;

        public bool CanChangeWeapon = false;
        
        #region RoleResController Cache Data

        public bool bFakeLoad = false;

        public bool bShowFashion = false;

        public List<int> fashionList = null;

        public class WeaponGoodsLoadData
        {
            public GoodsData data;
            public GoodVO vo;
            public Fashion3DVO fashionVO;
            public string resID;
            public string HandSlotName;
            public string BackSlotName;
        }

        /// <summary>
        /// Two weapon slots, 0 and 1, normally matching the goods' BagIndex.
        /// </summary>
        public WeaponGoodsLoadData[] mPartDataArray = new WeaponGoodsLoadData[2];

        /// <summary>
        /// Clears both slots, then places used goods of category 11 to 24 that have a resource name
        /// for sex. A bag index past the array falls back to 0 for the first list item and 1 for
        /// any other. Slot names come from the item's slot info for occId, or a side default when
        /// that is empty. A later item with the same bag index replaces an earlier one, and
        /// scanning ends after two placements.
        /// </summary>
        public static void GetWeaponPartDataArray(WeaponGoodsLoadData[] DataArray, List<GoodsData> DataList, int occupation, int occId, int sex)
        {
            for (int i = 0; i < 2; ++i)
            {
                DataArray[i] = null;
            }

            int foundCount = 0;
            bool foundTwoHand = false;
            if (DataList != null && DataList.Count > 0)
            {
                for (int i = 0; i < DataList.Count; ++i)
                {
                    GoodsData goodsData = DataList[i];
                    if (goodsData == null || goodsData.Using <= 0)
                        continue;
                    GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                    if (goodvo == null)
                        continue;

                    int slotType = goodvo.Categoriy;
                    if (slotType < 11 || slotType > 24)
                        continue;
                    string resID = goodvo.GetResName(sex);
                    if (string.IsNullOrEmpty(resID))
                        continue;

                    foundCount++;
                    foundTwoHand = (occupation == 0) && goodvo.GetActionType(occId) == 1;
                    int bagIndex = goodsData.BagIndex;
                    if (bagIndex >= DataArray.Length)
                    {
                        bagIndex = (i == 0 ? 0 : 1);
                    }
                    DataArray[bagIndex] = new WeaponGoodsLoadData()
                    {
                        resID = resID,
                        data = goodsData,
                        vo = goodvo,
                        HandSlotName = string.IsNullOrEmpty(goodvo.WeaponSlotInfos(occId, 0)) ? (bagIndex == 0 ? "weapon_left" : "weapon_right") : goodvo.WeaponSlotInfos(occId, 0),
                        BackSlotName = string.IsNullOrEmpty(goodvo.WeaponSlotInfos(occId, 1)) ? (bagIndex == 0 ? "BackWeapon_Right" : "BackWeapon_Left") : goodvo.WeaponSlotInfos(occId, 1)
                   };
                    int WeaponType = DataArray[bagIndex].vo.GetWeaponType(occId);
                    // Weapon type 0, or type 3 when occupation is 3, gets side suffixes: a hand
                    // slot S becomes S_left in slot 0 or S_right in slot 1, and the back slot
                    // takes the opposite side's suffix. Type 1 or 4 ends the scan right after the
                    // item is stored.
                    if (WeaponType == 0 || (WeaponType == 3 && occupation == 3))
                    {
                        //单手武器，修改插槽为左右插槽
                        DataArray[bagIndex].HandSlotName += bagIndex == 0 ? "_left" : "_right";
                        DataArray[bagIndex].BackSlotName += bagIndex == 0 ? "_Right" : "_Left";
                    }
                    else if (DataArray[bagIndex].vo.GetWeaponType(occId) == 1 || DataArray[bagIndex].vo.GetWeaponType(occId) == 4)
                        break;

                    if (foundCount == 2)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears both slots and fills them from fashion ids whose type lies in
        /// BeginWeapon..EndWeapon; a later id for the same slot replaces the earlier one. The
        /// return value tells the caller whether an equipment weapon may be added. It is false when
        /// the last weapon-type id was of type Weapon, and true otherwise, including when no
        /// fashion weapon was found.
        /// </summary>
        public static bool GetFashionWeaponPartDataArray(WeaponGoodsLoadData[] DataArray, List<int> DataList, int occupation, int occId, int roleSex)
        {
            bool retval = true;
            for (int i = 0; i < 2; ++i)
            {
                DataArray[i] = null;
            }

            if (DataList != null && DataList.Count > 0)
            {
                for (int i = 0; i < DataList.Count; ++i)
                {
                    Fashion3DVO fashionVo = ConfigVO<Fashion3DVO>.Instance.GetData(DataList[i]);
                    if (fashionVo == null)
                        continue;
                    if (fashionVo.Type < (int)Fashion3DType.BeginWeapon || fashionVo.Type > (int)Fashion3DType.EndWeapon)
                        continue;
                    
                    // Weapon_Left and Weapon types go to slot 1 and every other weapon type to
                    // slot 0. A lone Weapon_Left id returns true and leaves slot 0 for equipment,
                    // while a lone Weapon id also lands in slot 1 but returns false.
                    int bagIndex = (fashionVo.Type == (int)Fashion3DType.Weapon_Left || fashionVo.Type == (int)Fashion3DType.Weapon ? 1 : 0);
                    retval = fashionVo.Type != (int)Fashion3DType.Weapon;

                    DataArray[bagIndex] = new WeaponGoodsLoadData()
                    {
                        resID = fashionVo.GetResource(roleSex),
                        data = null,
                        vo = null,
                        fashionVO = fashionVo,
                        HandSlotName = string.IsNullOrEmpty(fashionVo.WeaponSlotInfos(occId, 0)) ? (bagIndex == 0 ? "weapon_left" : "weapon_right") : fashionVo.WeaponSlotInfos(occId, 0),
                        BackSlotName = string.IsNullOrEmpty(fashionVo.WeaponSlotInfos(occId, 1)) ? (bagIndex == 0 ? "BackWeapon_Right" : "BackWeapon_Left") : fashionVo.WeaponSlotInfos(occId, 1)
                   };
                }
                // This counts every id in the list, not only weapon ones, so any two ids force
                // false.
                if (DataList.Count == 2)
                {//装备了时装双武器时，使外观武器为双武器
                    retval = false;
                }
            }
            return retval;
        }

        /// <summary>
        /// Uses the fashion path only for real loads with a non-empty fashion list while
        /// bShowFashion is set, and the equipment path otherwise. Returns mPartDataArray itself, so
        /// a held reference changes on the next read.
        /// </summary>
        public WeaponGoodsLoadData[] PartDataArray
        {
            get
            {
                //如果是造型展示武器界面，做一些处理
                if (!bFakeLoad && fashionList != null && fashionList.Count > 0 && bShowFashion)
                {//显示时装元素,时装只会有三个武器插槽，左右插槽，判断能否皮膜，再选择武器
                    bool IsEnableA_B = GetFashionWeaponPartDataArray(mPartDataArray, fashionList, occupation, occupationId, roleSex);
                    if (IsEnableA_B && goodsDataList != null && goodsDataList.Count > 0)
                    {
                        for (int i = 0; i < goodsDataList.Count; ++i)
                        {
                            GoodsData goodsData = goodsDataList[i];
                            if (goodsData == null || goodsData.Using <= 0)
                                continue;
                            GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                            if (goodvo == null)
                                continue;

                            int slotType = goodvo.Categoriy;
                            if (slotType < 11 || slotType > 24)
                                continue;
                            string resID = goodvo.GetResName(roleSex);
                            if (string.IsNullOrEmpty(resID))
                                continue;

                            // Reaching an equipment weapon of type 1 or 4 ends the search without
                            // adding anything further.
                            if (goodvo.GetWeaponType(occupationId) == 1 ||
                                goodvo.GetWeaponType(occupationId) == 4)
                            {
                                break;
                            }
                            // Adds at most one equipment weapon, and only into a bag index the
                            // fashion left empty; the loop stops after the first one added.
                            // A bag index past the array falls back to the list position.
                            int bagIndex = goodsData.BagIndex >= mPartDataArray.Length ? (i == 0 ? 0 : 1) : goodsData.BagIndex;
                            if (mPartDataArray[bagIndex] == null)
                            {
                                mPartDataArray[bagIndex] = new WeaponGoodsLoadData()
                                {
                                    resID = resID,
                                    data = goodsData,
                                    vo = goodvo,
                                    HandSlotName = string.IsNullOrEmpty(goodvo.WeaponSlotInfos(occupationId, 0)) ? (bagIndex == 0 ? "weapon_left" : "weapon_right") : goodvo.WeaponSlotInfos(occupationId, 0),
                                    BackSlotName = string.IsNullOrEmpty(goodvo.WeaponSlotInfos(occupationId, 1)) ? (bagIndex == 0 ? "BackWeapon_Right" : "BackWeapon_Left") : goodvo.WeaponSlotInfos(occupationId, 1)
                                };
                                int WeaponType = mPartDataArray[bagIndex].vo.GetWeaponType(occupationId);
                                if (WeaponType == 0 || (WeaponType == 3 && occupation == 3))
                                {
                                    //单手武器，修改插槽为左右插槽
                                    mPartDataArray[bagIndex].HandSlotName += bagIndex == 0 ? "_left" : "_right";
                                    mPartDataArray[bagIndex].BackSlotName += bagIndex == 0 ? "_Right" : "_Left";
                                }

                                break;
                            }
                        }
                    }
                }
                else
                {//显示基础武器
                    GetWeaponPartDataArray(mPartDataArray, goodsDataList, occupation, occupationId, roleSex);
                }
                return mPartDataArray;
            }
        }

        /// <summary>
        /// Returns K when either list is null. Otherwise walks goodsList, skipping unused goods and
        /// categories outside 11 to 24 as well as 18, 22, 23 and 24. Each item's action type is
        /// read for the local player's OccupationID, not occupationId. The first non-D state is
        /// returned at once, two D items give SD, and a single D stays D. For [D, D], the first
        /// item sets D and the second finds retval already D, giving SD; for [D, X], the result is
        /// X.
        /// </summary>
        public WeaponStates CalcWeaponState(List<GoodsData> goodsList)
        {
            WeaponStates retval = WeaponStates.K;
            if (goodsList == null || goodsDataList == null)
                return retval;
            var roleData = GameFramework.Global.Data.roleData;
            int roleOccId = roleData.OccupationID;
            List<GoodsData> DataList = goodsList == null ? goodsDataList : goodsList;
            for (int i = 0; i < DataList.Count; ++i)
            {
                GoodsData goodsData = DataList[i];
                if (goodsData.Using == 0)
                    continue;
                GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (goodvo == null)
                    continue;
                if (goodvo.Categoriy >= 11 && goodvo.Categoriy <= 24)
                {
                    if (goodvo.Categoriy == 18 || goodvo.Categoriy == 22 ||
                        goodvo.Categoriy == 23 || goodvo.Categoriy == 24)
                        continue;
                    WeaponStates State = ((WeaponStates)goodvo.GetActionType(roleOccId));
                    if (State == WeaponStates.D && retval == WeaponStates.D)
                    {
                        retval = WeaponStates.SD;
                        break;
                    }
                    else
                    {
                        retval = State;
                        if (retval != WeaponStates.D)
                            break;
                    }
                }
            }
            return retval;
        }
    }
    #endregion

}
