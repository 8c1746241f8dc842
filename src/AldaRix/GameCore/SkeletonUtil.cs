/*
 * Puts a role's meshes onto an AssambledMeshComponent: the five equipment slots (head, chest,
 * hand, hutui, foot) and hair. The RoleData overload copies server data into a RoleLoaderData and
 * sends it either to the fashion loader or to the equipment overload. The equipment overload picks
 * one asset path per slot (the item's resource, or a default "nake" part for the occupation and
 * sex) and loads them as a list. InternalAssembleSkeletonOnAssetLoaded then sets the meshes, shows
 * or hides face, hair and helmet, and applies enhancement materials. PartAssets and
 * InternalIsShowFace/Hair on the RoleLoaderData are filled before the load and read by the
 * callback, so they must not change while a load is pending.
 */
using Server;
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameData;
using AldaRix.GameLogic;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameCore
{
    /// <summary>
    /// Holds only static helpers; the sole static state is the EnableUseSuit flag and the slot-tag
    /// table.
    /// </summary>
    public class SkeletonUtil
    {
        /// <summary>
        /// 是否启用配置套装资源
        /// 这个属性决定一个客户端是否使用全身套装资源
        /// </summary>
        public static bool EnableUseSuit = false;

        /// <summary>
        /// Maps an equipment slot index to the tag used to find that slot's skeletal mesh
        /// component; the loops below index slots from 0 up to RoleLoaderData.EquipPart.Count.
        /// </summary>
        private static Dictionary<int, string> PartTagMap = new Dictionary<int, string> { { 0, "head" }, { 1, "chest" }, { 2, "hand" }, { 3, "hutui" }, { 4, "foot" } };

        /// <summary>
        /// Returns null for any id outside 0–4, because TryGetValue leaves the out value at its
        /// default when the key is missing.
        /// </summary>
        public static string GetPartTag(int partID)
        {
            string parTag;
            PartTagMap.TryGetValue(partID, out parTag);
            return parTag;
        }

        [Obsolete("DANGEROUS METHOD!!! Async operation without given handler, should use AssembleSkeletonAsync instead")]
        public static void AssembleSkeletonAsyncShouldNotUse(RoleSpriteBase sprite)
        {
            // Does nothing in FogSites map mode.
            if (MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.FogSites)
                return;
            // Also skips sprites that have no body object, and sprites transformed into a form
            // without a role body unless they are riding.
            if (sprite.RoleBodyObject == null || (sprite.IsNoRoleBodyBianShen && !sprite.IsBianShenRide))
                return;
            var assambledMeshComponent = sprite.RoleBodyObject.GetComponent<ZalbeRia.AssambledMeshComponent>();
            // Reuses the mesh component already on the body object and adds one only when none
            // exists.
            if (assambledMeshComponent == null)
            {
                assambledMeshComponent = sprite.RoleBodyObject.AddComponent<ZalbeRia.AssambledMeshComponent>();
            }

            // The load handle is discarded and no completion callback is passed, so the caller
            // cannot tell when assembly finishes.
            AssembleSkeletonAsync(assambledMeshComponent, sprite.CurRoleData); 
        }

        /// <summary>
        /// 构建RoleSpriteBaseRef绑定的模型资源
        /// </summary>
        public static long AssembleSkeletonAsync(ZalbeRia.AssambledMeshComponent assambled, Server.Data.RoleData mData, Action onComplete = null, int forceLoadEquip = 0, int priority = 0)
        {
            // ShowFashionEffect is true when the role has no Fashion3Ds data, or when its
            // HideEffect is 0.
            var roleLoaderData = new RoleLoaderData
            {
                RoleId = mData.RoleID,
                goodsDataList = mData.GoodsDataList,
                occupation = mData.Occupation,
                roleSex = mData.RoleSex,
                IsShowTouKui = mData.IsShowTouKui,
                IsShowFashion = mData.isShowShiZhuang,
                equipDevelopInfos = mData.equipDevelopInfos,
                ShowFashionEffect = mData.Fashion3Ds == null || mData.Fashion3Ds.HideEffect == 0,
            };

            // Pinch data comes from a cache keyed by role id and is only assigned when present, so
            // a miss leaves the loader data's default.
            var pinchData = PinchDataCacheManager.TryGetPinchData(mData.RoleID);
            if(pinchData != null)
            {
                roleLoaderData.pinchData = pinchData;
            }
            if (mData.Fashion3Ds != null)
            {
                roleLoaderData.F3dItems = mData.Fashion3Ds.F3dItems;
            }

            // -1 is also what the equipment overload returns when nothing had to be loaded.
            long handler = -1;
            // forceLoadEquip 1 always takes the equipment path; 2 takes the fashion path even when
            // IsShowFashion is false; 0 follows IsShowFashion. Example: FashionData set,
            // IsShowFashion false, forceLoadEquip 2 → fashion loader. The fashion path always
            // needs FashionData to be non-null.
            if (roleLoaderData.FashionData != null && (roleLoaderData.IsShowFashion || forceLoadEquip == 2) && forceLoadEquip != 1)
            {
                handler = FashionHotfixGameInterface.LoadAllFashionSkeletonAsync(assambled, roleLoaderData, onComplete, priority); 
            }
            else
            {
                handler = AssembleSkeletonAsync(assambled, roleLoaderData, onComplete, priority);
            }
            return handler;
        }

        /// <summary> 
        /// 构建Sprite绑定的模型资源
        /// </summary>
        public static long AssembleSkeletonAsync(ZalbeRia.AssambledMeshComponent assambledMeshComponent, RoleLoaderData data, Action onComplete, int priority)
        {

            // Root folder for this occupation and sex; every non-absolute resource name is
            // resolved under it by GetResPath.
            var occupationList = FlatBufferVO<OccupationVO>.Instance;
            string path = occupationList.GetData(data.occupation).EquipAssetRootPath(data.roleSex);


            var equipList = data.PartDataArray;

            // The full-body suit path is reached only when EnableUseSuit is on; it returns before
            // PartAssets or the face/hair flags are touched.
            if (EnableUseSuit && (data.UseDefaultSuit || data.FocuseUseDefaultSuit))
            {
                return InternalAssembleSuitSkeletonAsync(assambledMeshComponent, data, onComplete, priority);
            }
            // Face and hair default to visible; only slot 0 (head) may turn them off below.
            data.InternalIsShowFace = true;
            data.InternalIsShowHair = true;
            bool needLoad = false;
            for (int i = 0; i < (int)RoleLoaderData.EquipPart.Count; i++)
            {
                var equipData = equipList[i];
                // Each slot's path is cleared first, so a path left from an earlier assembly with
                // the same data object is not loaded again.
                data.PartAssets[i] = null;
                if (equipData == null)
                {
                    // The default part comes from the table row occupation * EquipPart.Count; with
                    // a count of 5, occupation 2 reads row 10. A name of "NONE" means the slot
                    // stays empty.
                    string nakePartName = OccupationManager.GetNakePartNames(data.roleSex, data.occupation * (int)RoleLoaderData.EquipPart.Count, i);
                    if (nakePartName != "NONE")
                    {
                        needLoad = true;
                        data.PartAssets[i] = GetResPath(path, nakePartName);

                        // GetPartIndex returns flags read as [0] for face and [1] for hair.
                        var isShowBody = OccupationManager.GetPartIndex(data.roleSex, data.occupation * (int)RoleLoaderData.EquipPart.Count);

                        if (i == 0)
                        {
                            data.InternalIsShowFace = isShowBody[0];
                            data.InternalIsShowHair = isShowBody[1];
                        }
                    }
                }
                else if (equipData.resID != "NONE")
                {
                    // An equipped item whose resID is "NONE" leaves the slot's path null, and the
                    // callback then clears that slot.
                    needLoad = true;
                    data.PartAssets[i] = GetResPath(path, equipData.resID);

                    if (i == 0)
                    {
                        // For the head slot, the item's own settings for the role's sex decide
                        // whether face and hair show under it.
                        data.InternalIsShowFace = equipData.vo.GetIsShowFace(data.roleSex);
                        data.InternalIsShowHair = equipData.vo.GetIsShowHair(data.roleSex);
                    }
                }

            }

            // Hair goes into index 5, just past the equipment slots, so PartAssets needs at least
            // six entries.
            string hairPath = data.GetHairResourcePath();
            if (!string.IsNullOrEmpty(hairPath))
            {
                data.PartAssets[5] = hairPath;
                needLoad = true;
            }

            // With nothing to load, the callback runs at once with six success flags (five slots
            // plus hair), and -1 is returned in place of a load handle.
            if (needLoad)
            {
                // The loader passes one result byte per PartAssets entry;
                // InternalAssembleSkeletonOnAssetLoaded treats a value above 0 as loaded.
                var handler = AssetManager.LoadAssetListAsync(data.PartAssets, (byte[] success) =>
                {
                    InternalAssembleSkeletonOnAssetLoaded(assambledMeshComponent, data, success);
                    if (onComplete != null)
                    {
                        onComplete();
                    }
                }, priority);
                return handler;
            }
            else
            {
                InternalAssembleSkeletonOnAssetLoaded(assambledMeshComponent, data, new byte[] { 1, 1, 1, 1, 1, 1 });
                if (onComplete != null)
                    onComplete();
                return -1;
            }
           
        }





        /// <summary>
        /// Sets meshes at once with no load step. offset moves the default-part table row. The
        /// return value is the result of the last SetSkeletalMesh call made, or true if no call was
        /// made.
        /// </summary>
        [Obsolete("Use LoadSkeletonAsync instead")]
        public static bool AssembleSkeletonSync(AssambledMeshComponent assambledMeshComponent, RoleLoaderData data, int offset = 0, Action onComplete = null)
        {
            // If the component converts to false, it still runs onComplete and reports true, so
            // callers always get their completion.
            if (!assambledMeshComponent)
            {
                if (onComplete == null)
                    return true;  
                onComplete();
                return true;
            }

            var occupationList = FlatBufferVO<OccupationVO>.Instance;

            string path = occupationList.GetData(data.occupation).EquipAssetRootPath(data.roleSex);
            var equipList = data.PartDataArray;
            var hairMeshCom = assambledMeshComponent.GetSkeletalMeshComponent("hair");
            var headMeshCom = assambledMeshComponent.GetSkeletalMeshComponent("face");

            bool success = true;
            for (int i = 0; i < (int)RoleLoaderData.EquipPart.Count; i++)
            {
                var equipData = equipList[i];
                bool isSuit = false;
                if (equipData != null)
                {
                    // isSuit is set when the body-upgrade download check for the item's NewSuitID
                    // reports incomplete. Such a slot then uses a default part from the next table
                    // row instead of the item's mesh.
                    isSuit = !LeaderDataHelper.CheckDownLoadComplete((int)HotfixSuitType.BODY_UPGRADE, equipData.vo.NewSuitID);
                }
                string partTag = GetPartTag(i);

                bool needMaterial = false;
                bool isBody = i == 0;
                var partCom = assambledMeshComponent.GetSkeletalMeshComponent(partTag);
                // Every slot is made visible first; for the head slot the helmet rules below may
                // hide it again.
                partCom.SetVisible(true, false);
                if (equipData != null && !isSuit)
                {
                    string resID = equipData.resID;
                    if (resID != "NONE")
                    {
                        success = partCom.SetSkeletalMesh(GetResPath(path, resID));
                        if (isBody)
                        {
                            // The helmet mesh is hidden when IsShowTouKui is false.
                            partCom.SetVisible(data.IsShowTouKui, false);

                            // Hair and face show if the helmet mesh failed to set, the helmet is
                            // hidden, or the item allows them.
                            hairMeshCom.SetVisible(!success || !data.IsShowTouKui || equipData.vo.GetIsShowHair(data.roleSex), false);
                            headMeshCom.SetVisible(!success || !data.IsShowTouKui || equipData.vo.GetIsShowFace(data.roleSex), false);
                        }
                    }
                    else
                    {
                        partCom.ClearSkeletalMesh();
                        if (isBody)
                        {
                            hairMeshCom.SetVisible(true, false);
                            headMeshCom.SetVisible(true, false);
                        }
                    }
                }
                else if (isSuit) //是否使用配件套装数据
                {
                    // Row occupation * Count + offset + 1: one past the row used for plain default
                    // parts.
                    int suitNakeIndex = data.occupation * (int)RoleLoaderData.EquipPart.Count + offset + 1;
                    string resID = OccupationManager.GetNakePartNames(data.roleSex, suitNakeIndex, i);
                    var isShowBody = OccupationManager.GetPartIndex(data.roleSex, suitNakeIndex);
                    if (resID != "NONE")
                    {
                        success = partCom.SetSkeletalMesh(GetResPath(path, resID));
                        if (isBody)
                        {
                            headMeshCom.SetVisible(!success || isShowBody[0], false);
                            hairMeshCom.SetVisible(!success || isShowBody[1], false);
                        }
                    }
                    else
                    {
                        partCom.ClearSkeletalMesh();
                        if (isBody)
                        {
                            hairMeshCom.SetVisible(true, false);
                            headMeshCom.SetVisible(true, false);
                        }
                    }

                }
                else
                {
                    // Plain default parts for a null slot use row occupation * Count + offset.
                    int nakeIndex = data.occupation * (int)RoleLoaderData.EquipPart.Count + offset;
                    string resID = OccupationManager.GetNakePartNames(data.roleSex, nakeIndex, i);
                    var isShowBody = OccupationManager.GetPartIndex(data.roleSex, nakeIndex);
                    if (resID != "NONE")
                    {
                        success = partCom.SetSkeletalMesh(GetResPath(path, resID));
                        if (isBody)
                        {
                            headMeshCom.SetVisible(!success || isShowBody[0], false);
                            hairMeshCom.SetVisible(!success || isShowBody[1], false);
                        }
                    }
                    else
                    {
                        partCom.ClearSkeletalMesh();
                        if (isBody)
                        {
                            hairMeshCom.SetVisible(true, false);
                            headMeshCom.SetVisible(true, false);
                        }
                    }
                }


                if ((needMaterial) && (equipData != null) && (equipData.data != null) && GameInstance.Game.GameScene.MapModeReadOnly != MapGameMode.LuoLanChengZhan)
                {
                    // 读取模型并附上材质
                    SetEquipMaterial(partCom, data, equipData.data);
                }
            }

            // Hair is set after the slot loop and only when the role has a hair resource;
            // otherwise the hair mesh is left as it was.
            string hairPath = data.GetHairResourcePath();
            if (!string.IsNullOrEmpty(hairPath))
            {
                hairMeshCom.SetSkeletalMesh(hairPath);
            }

            if (onComplete == null)
                return success;
            onComplete();
            return success;
        }

        /// <summary>
        /// Builds a preview from strings of the form "goodsId,forgeLevel", one per slot in slot
        /// order. For example, "1001,5" loads item 1001 at forge level 5. Slots past the end of
        /// equipStr use default parts. Loading then follows the same callback as the equipment
        /// overload.
        /// </summary>
        public static long AssembleFakeSkeletonAsync(AssambledMeshComponent assambledMeshComponent, RoleLoaderData data, string[] equipStr, Action onComplete = null)
        {
            var occupationList = FlatBufferVO<OccupationVO>.Instance; 
            string path = occupationList.GetData(data.occupation).EquipAssetRootPath(data.roleSex);
            var equipList = data.PartDataArray;

            bool needLoad = false;

            for (int i = 0; i < (int)RoleLoaderData.EquipPart.Count; i++)
            {
                if (i < equipStr.Length)
                {
                    // Each entry must contain a comma, because dataStr[1] is read without a length
                    // check.
                    string[] dataStr = equipStr[i].Split(',');
                    int id = 0;
                    // A part that does not parse leaves the value at 0.
                    int.TryParse(dataStr[0], out id);
                    int fu_ma_lv = 0;
                    int.TryParse(dataStr[1], out fu_ma_lv);
                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(id);
                    if (goodVO != null)
                    {
                        string resID = goodVO.GetResName(data.roleSex);
                        if (resID != "NONE")
                        {
                            needLoad = true;

                            string equipPath = GetResPath(path, resID);
                            data.PartAssets[i] = equipPath;
                            // Writes a GoodsLoadData into the slot so that material setup has
                            // goods data carrying the given forge level.
                            if (equipList[i] == null)
                                equipList[i] = new RoleLoaderData.GoodsLoadData();
                            equipList[i].data = new GoodsData() { GoodsID = id, Forge_level = fu_ma_lv };
                            // resID holds the resolved full path here, not the bare resource name.
                            equipList[i].resID = equipPath;
                            equipList[i].vo = goodVO;

                            if (i == 0)
                            {
                                data.InternalIsShowFace = goodVO.GetIsShowFace(data.roleSex);
                                data.InternalIsShowHair = goodVO.GetIsShowHair(data.roleSex);
                            }
                        }
                    }
                }
                else
                {
                    // Default parts for the remaining slots use the same table row as the
                    // equipment overload.
                    string resID = OccupationManager.GetNakePartNames(data.roleSex, data.occupation * (int)RoleLoaderData.EquipPart.Count, i);
                    if (resID != "NONE")
                    {
                        needLoad = true;
                        data.PartAssets[i] = GetResPath(path, resID);

                        if (i == 0)
                        {
                            var isShowBody = OccupationManager.GetPartIndex(data.roleSex, data.occupation * (int)RoleLoaderData.EquipPart.Count);
                            data.InternalIsShowFace = isShowBody[0];
                            data.InternalIsShowHair = isShowBody[1];
                        }
                    }
                }
            }

            if (needLoad)
            {
                // Loads at priority 0; unlike the equipment overload, no priority can be passed
                // in.
                var handler = AssetManager.LoadAssetListAsync(data.PartAssets, (byte[] results) =>
                {
                    InternalAssembleSkeletonOnAssetLoaded(assambledMeshComponent, data, results);
                    if (onComplete != null)
                    {
                        onComplete();
                    }
                }, 0);
                return handler;
            }
            else
            {
                InternalAssembleSkeletonOnAssetLoaded(assambledMeshComponent, data, new byte[] { 1, 1, 1, 1, 1, 1 });
                if (onComplete != null)
                    onComplete();
                return -1;
            }
        }

        /// <summary>
        /// Returns -1 without loading when the component converts to false; otherwise returns the
        /// handle of a single asset load.
        /// </summary>
        public static long InternalAssembleSuitSkeletonAsync(AssambledMeshComponent assambledMeshComponent, RoleLoaderData data, Action onComplete = null, int priority = 0)
        {
            if (!assambledMeshComponent) return -1;

            // Only the first entry listed for the occupation in FullBodySuite is loaded.
            var bodyAsset = RoleResLoader.FullBodySuite[data.occupation][0];
            long handler = 0;

            handler = AssetManager.LoadAssetAsync(bodyAsset, (bool success) =>
            {
                handler = 0;
                InternalAssembleSuitSkeletonOnAssetLoaded(assambledMeshComponent, bodyAsset, success);

                if (onComplete != null) onComplete();
            }, priority);

            return handler;
        }

        /// <summary>
        /// Runs once the part list has loaded, or at once when nothing needed loading. For each
        /// slot: an empty path clears the mesh; a result above 0 sets the requested mesh; a failed
        /// load falls back to a default part. Example: results {1,0,…} set the head as requested
        /// and give the chest the fallback part.
        /// </summary>
        public static void InternalAssembleSkeletonOnAssetLoaded(AssambledMeshComponent assambleMeshComponent, RoleLoaderData data, byte[] loadResults)
        {
            if (!assambleMeshComponent)
                return;

            var occupationList = FlatBufferVO<OccupationVO>.Instance;
            string path = occupationList.GetData(data.occupation).EquipAssetRootPath(data.roleSex);
           
            // Goods data for materials is read from CachedPartDataArray, not from PartDataArray.
            var equipList = data.CachedPartDataArray;
            var hairMeshCom = assambleMeshComponent.GetSkeletalMeshComponent("hair");
            var headMeshCom = assambleMeshComponent.GetSkeletalMeshComponent("face");
            for (var i = 0; i < (int)RoleLoaderData.EquipPart.Count; ++i)
            {
                var equipData = equipList[i];
                var partCom = assambleMeshComponent.GetSkeletalMeshComponent(GetPartTag(i));
                // Each slot is made visible again before this call's rules apply, so hidden state
                // from an earlier assembly does not carry over.
                partCom.SetVisible(true, false);
                bool needMaterial = false;
                bool isBody = i == 0;
                if (string.IsNullOrEmpty(data.PartAssets[i]))
                {
                    partCom.ClearSkeletalMesh();
                    if (isBody)
                    {
                        hairMeshCom.SetVisible(true, false);
                        headMeshCom.SetVisible(true, false);
                    }
                }
                else if (loadResults[i] > 0)
                {
                    needMaterial = true;
                    partCom.SetSkeletalMesh(data.PartAssets[i]);
                    if (isBody)
                    {
                        partCom.SetVisible(data.IsShowTouKui, false);
                        // Hair and face show when the helmet is hidden, or when the head item (or
                        // default part) allows them.
                        hairMeshCom.SetVisible(!data.IsShowTouKui || data.InternalIsShowHair, false);
                        headMeshCom.SetVisible(!data.IsShowTouKui || data.InternalIsShowFace, false);
                    }
                }
                else
                {
                    needMaterial = true;
                    // The fallback for a failed load uses row occupation * Count + 2, separate
                    // from the rows used for plain default parts.
                    var resID = OccupationManager.GetNakePartNames(data.roleSex, data.occupation * (int)RoleLoaderData.EquipPart.Count + 2, i);
                    partCom.SetSkeletalMesh(GetResPath(path, resID));
                    if (isBody)
                    {
                        var isShowBody = OccupationManager.GetPartIndex(data.roleSex, data.occupation * (int)RoleLoaderData.EquipPart.Count + 2);
                        headMeshCom.SetVisible(isShowBody[0], false);
                        hairMeshCom.SetVisible(isShowBody[1], false);
                    }
                }

                // Materials apply only to slots that got a mesh and have goods data, and never in
                // LuoLanChengZhan map mode.
                if (needMaterial && (equipData != null) && (equipData.data != null) && GameInstance.Game.GameScene.MapModeReadOnly != MapGameMode.LuoLanChengZhan)
                {
                    SetEquipMaterial(partCom, data, equipData.data); 
                }
            }

            // Hair is only replaced when a hair path was set and its load succeeded; otherwise the
            // current hair mesh stays.
            if (!string.IsNullOrEmpty(data.PartAssets[5]) && loadResults[5] > 0)
                hairMeshCom.SetSkeletalMesh(data.PartAssets[5]);
        }

        /// <summary>
        /// Clears the slot meshes except hutui, shows hair and face, and puts the full-body asset
        /// on the chest component. If the load failed, the chest is cleared too.
        /// </summary>
        public static void InternalAssembleSuitSkeletonOnAssetLoaded(AssambledMeshComponent assambledMeshComponent, string bodyAsset, bool success)
        {
            for (int i = 0; i < 5; ++i)
            {
                if (i != (int)RoleLoaderData.EquipPart.HUTUI)
                {
                    var partCom = assambledMeshComponent.GetSkeletalMeshComponent(GetPartTag(i));
                    partCom.ClearSkeletalMesh();
                }
            }
            var hairMeshCom = assambledMeshComponent.GetSkeletalMeshComponent("hair");
            hairMeshCom.SetVisible(true, false);
            var headMeshCom = assambledMeshComponent.GetSkeletalMeshComponent("face");
            headMeshCom.SetVisible(true, false);
            var bodyCom = assambledMeshComponent.GetSkeletalMeshComponent("chest");
            if (success)
                bodyCom.SetSkeletalMesh(bodyAsset);
            else
                bodyCom.ClearSkeletalMesh();
        }

        /// <summary>
        /// The enhancement level for the shader comes from one of three sources. The local player's
        /// own role uses EquipManager.GetQiangHuaLevel. Another role uses its equipDevelopInfos
        /// when present. Otherwise the goods' Forge_level is used. Nothing changes when the goods
        /// id has no GoodVO entry.
        /// </summary>
        public static void SetEquipMaterial(ZalbeRia.MeshComponent component, RoleLoaderData data, GoodsData goodsData)
        {
            var goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (goodVO != null)
            {
                int val = 0;
                if (data.RoleId == Global.Data.RoleID)
                {
                    val = EquipManager.GetQiangHuaLevel(goodsData);
                }
                else if (data.equipDevelopInfos != null)
                {
                    val = EquipManager.GetOtherQiangHuaLevel(data.equipDevelopInfos, goodsData);
                }
                else
                {
                    val = goodsData.Forge_level;
                }
                var shaderValue = goodVO.GetNewShaderValueId(val);
                SetMaterials(component, shaderValue);
            }

        }

        /// <summary>
        /// Names that are "NONE" or already start with "/Game/" are returned unchanged. Other names
        /// must have at least four '_'-separated tokens; the fourth token names the subfolder.
        /// Example: root "/Game/R" and "a_b_c_Legs_01" give
        /// "/Game/R/Legs/a_b_c_Legs_01.a_b_c_Legs_01".
        /// </summary>
        public static string GetResPath(string rootPath, string assetName)
        {
            string path = assetName;
            if ((assetName != "NONE") && (!assetName.StartsWith("/Game/")))
            {
                path = string.Format("{0}/{1}/{2}.{2}", rootPath, assetName.Split('_')[3], assetName);
            }
            return path;
        }

        /// <summary>
        /// Picks one of three material tiers from the MaterialVO. SpecIntensity above 0 turns on
        /// keyword LG1 and sets the full parameter set. Otherwise, Cub above 0 turns on LG0 with a
        /// smaller set. Otherwise both keywords are turned off. A missing MaterialVO or a null
        /// component leaves the material untouched.
        /// </summary>
        public static void SetMaterials(ZalbeRia.MeshComponent meshComponent, int shaderID)
        {
            var materialVO = ConfigVO<MaterialVO>.Instance.GetData(shaderID);
            if (materialVO == null || meshComponent == null)
                return;

            if (materialVO.SpecIntensity > 0)
            {
                meshComponent.SetKeywords(ZalbeRia.EMaterialKeyword.C_LG0, false, ZalbeRia.EMaterialKeyword.C_LG1, true);
                meshComponent.SetMaterialFloat("Cub", materialVO.Cub);
                meshComponent.SetMaterialFloat("CubSpeed", materialVO.CubSpeed);
                meshComponent.SetMaterialFloat("BaseNPR", materialVO.BaseColorNPR);
                meshComponent.SetMaterialFloat("BaseNPRIntensity", materialVO.BaseNPRIntensity);
                meshComponent.SetMaterialFloat("Translucent", materialVO.Translucent);
                meshComponent.SetMaterialFloat("SpecIntensity", materialVO.SpecIntensity);
                meshComponent.SetMaterialFloat("SharpnessAndHighLight", materialVO.Sharpness);
                meshComponent.SetMaterialFloat("TimeSpeed", materialVO.TimeSpeed);
                meshComponent.SetMaterialFloat("Fade", 0.0f);//普通的时候位0，描边的时候为1
            }
            else if (materialVO.Cub > 0)
            {
                meshComponent.SetKeywords(ZalbeRia.EMaterialKeyword.C_LG0, true, ZalbeRia.EMaterialKeyword.C_LG1, false);
                meshComponent.SetMaterialFloat("Cub", materialVO.Cub);
                meshComponent.SetMaterialFloat("CubSpeed", materialVO.CubSpeed);
                meshComponent.SetMaterialFloat("BaseColorNPR", materialVO.BaseColorNPR);
                meshComponent.SetMaterialFloat("BaseNPRIntensity", materialVO.BaseNPRIntensity);
                meshComponent.SetMaterialFloat("Translucent", materialVO.Translucent);
            }
            else
            {
                meshComponent.SetKeywords(ZalbeRia.EMaterialKeyword.C_LG0, false, ZalbeRia.EMaterialKeyword.C_LG1, false);
            }
        }

        /// <summary>
        /// Turns both keywords off, the same state as the lowest tier in SetMaterials; material
        /// float values are not reset.
        /// </summary>
        public static void ResetMaterials(ZalbeRia.MeshComponent meshComponent)
        {
            if (meshComponent != null)
            {
                meshComponent.SetKeywords(ZalbeRia.EMaterialKeyword.C_LG0, false, ZalbeRia.EMaterialKeyword.C_LG1, false);
            }
        }
    }

}
