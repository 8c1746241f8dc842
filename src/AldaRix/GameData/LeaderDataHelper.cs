/*
 * Static helpers that work out the leading role's display state from server role data and client
 * config tables. The weapon code turns equipped goods, equipped fashion items and per-occupation
 * defaults into a weapon state. The animation helpers then put that state's name in front of a
 * clip name, and fall back to the plain name when the animation has no such clip. The fashion
 * helpers mostly read Global.Data.roleData.Fashion3Ds to answer questions about unlock, ownership,
 * expiry, equip state, attribute slots and list order. DefaultWeapons is a process-wide cache that
 * GetDefaultWeaponData fills on demand; GetWeaponState falls back to it when no equipped item
 * qualifies.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameLogic;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameData
{
    /// <summary>
    /// 主角数据帮助类
    /// </summary>
    public static class LeaderDataHelper
    {

        //取神器数据
        public static List<int> GetShenQiData(Server.Data.RoleData roleData)
        {
            // Returns null, not an empty list, when the role has no common int params, when the
            // config file or its node list is missing, or when no row matches. Callers must check
            // for null before reading the list.
            if (roleData.RoleCommonUseIntPamams == null)
                return null;
            // The artifact level defaults to 0 when the ShenQiLv entry is absent, so a role
            // without that entry is matched against the level-0 row for its occupation.
            int Level = 0;
            if (roleData.RoleCommonUseIntPamams.ContainsKey((int)RoleCommonUseIntParamsIndexs.ShenQiLv))
            {
                Level = roleData.RoleCommonUseIntPamams[(int)RoleCommonUseIntParamsIndexs.ShenQiLv];
            }
            XmlNodeData result = null;
            // The config rows are matched on the role's Occupation together with the artifact
            // level read above.
            XmlNodeData config = XmlDataManager.GetXmlData("Config/ShenQi/DaTianShiLevelUp.xml");
            if (config == null)
            {
                return null;
            }
            if (config.NodeList == null)
            {
                return null;
            }
            // The loop does not break on a match, so when several rows share the same Occupation
            // and Level, the last such row in the file is used.
            for (int i = 0; i < config.NodeList.Count; i++)
            {
                int configOccupation = config.NodeList[i].GetInt("Occupation");
                int level = config.NodeList[i].GetInt("Level");
                if (roleData.Occupation == configOccupation && level == Level)
                {
                    result = config.NodeList[i];
                }
            }
            if (result == null)
            {
                return null;
            }
            // GoodsOne and GoodsTwo are read from the single matched row; GetInt is used for both.
            int GoodsOne = result.GetInt("GoodsOne");
            int GoodsTwo = result.GetInt("GoodsTwo");
            List<int> list = new List<int>();
            // Equal goods ids are merged into one entry. GoodsOne=GoodsTwo=5 gives [5], while 5
            // and 7 give [5, 7] in that order.
            if (GoodsOne == GoodsTwo) list.Add(GoodsOne);
            else
            {
                list.Add(GoodsOne);
                list.Add(GoodsTwo);
            }
            return list;
        }


        /// <summary>
        /// 武器类型
        /// </summary>
        public static WeaponStates GetWeaponState(Server.Data.RoleData roleData)
        {
            // K is the no-weapon state. It stays K until an equipped item, or failing that the
            // default weapon, supplies an action type.
            WeaponStates result = WeaponStates.K;
            List<Server.Data.GoodsData> fashionList = new List<Server.Data.GoodsData>();
            // Action types are looked up by OccupationID, while the default-weapon fallback below
            // is keyed by roleData.Occupation.
            int occuption = roleData.OccupationID;

            if (result == WeaponStates.K)
            {
                if (roleData.GoodsDataList != null)
                {
                    for (int i = 0; i < roleData.GoodsDataList.Count; ++i)
                    {
                        Server.Data.GoodsData temp = roleData.GoodsDataList[i];
                        // Only items with Using greater than zero count as equipped. Null entries
                        // and goods missing from the GoodVO table are skipped rather than treated
                        // as errors.
                        if (temp != null && temp.Using > 0)
                        {
                            var vo = FlatBufferVO<GoodVO>.Instance.GetData(temp.GoodsID);
                            if (vo == null)
                            {
                                continue;
                            }
                            var categroy = vo.Categoriy;
                            // Keeps only categories inside the range BUTT_ARMS to CHIYAN. It then
                            // drops BEIBAO, BUTT_WING, TIANSHI_BUTT and CHIYAN itself, even though
                            // CHIYAN is the upper bound of the range.
                            if (categroy < (int)GoodsCategoriy.BUTT_ARMS || categroy > (int)GoodsCategoriy.CHIYAN
                                || categroy == (int)GoodsCategoriy.BEIBAO || categroy == (int)GoodsCategoriy.BUTT_WING || categroy == (int)GoodsCategoriy.CHIYAN
                                || categroy == (int)GoodsCategoriy.TIANSHI_BUTT)
                            {
                                continue;
                            }
                            // CanCoexist rejects the item only when its bag index is 0 or 1 and an
                            // entry of fashionList has the same index.
                            if (!CanCoexist(vo.GetActionType(occuption), vo.GetHandType(occuption), fashionList, temp.BagIndex))
                            {
                                continue;
                            }
                            // An action type of -1 means the goods defines no action for this
                            // occupation, so it is skipped instead of being cast to a state.
                            if (-1 == vo.GetActionType(occuption))
                            {
                                continue;
                            }
                            WeaponStates currentState = (WeaponStates)vo.GetActionType(occuption);
                            // Any state other than D is returned at once. D items combine: the
                            // first D sets result to D, and a second D returns SD. So two D items
                            // give SD, and a D followed by a non-D item gives that non-D state.
                            if (currentState != WeaponStates.D) return currentState;
                            if (result == WeaponStates.D) return WeaponStates.SD;
                            result = currentState;
                        }
                    }
                }
            }

            // Fallback when no equipped item qualified. The cached default weapon for
            // roleData.Occupation goes through the category range and -1 checks, but not through
            // the backpack, wing and CHIYAN exclusions or CanCoexist.
            if (result == WeaponStates.K)
            {
                Server.Data.GoodsData temp = GetDefaultWeaponData(roleData.Occupation);
                if (temp != null)
                {
                    var vo = FlatBufferVO<GoodVO>.Instance.GetData(temp.GoodsID);
                    if (vo == null)
                    {
                        // Every early return in this fallback leaves the result as K.
                        return result;
                    }
                    var categroy = vo.Categoriy;
                    if (categroy < (int)GoodsCategoriy.BUTT_ARMS || categroy > (int)GoodsCategoriy.CHIYAN || categroy == (int)GoodsCategoriy.TIANSHI_BUTT)
                    {
                        return result;
                    }
                    if (-1 == vo.GetActionType(occuption))
                    {
                        return result;
                    }
                    result = (WeaponStates)vo.GetActionType(occuption);
                }
            }
            return result;
        }




        /// <summary>
        ///  通过武器状态找到实际播放动作的动画名字
        /// </summary>
        static public string GetPrefixAnimName(string defaultAnimName, Server.Data.RoleData data, ZalbeRia.Animation animation, bool bFocusShowFashion = false)
        {
            // The unprefixed name is the fallback for every path: null role data, a state with no
            // prefix, or a missing prefixed clip.
            string AnimName = defaultAnimName;
            if (data != null)
            {
                var weaponLoadData = new WeaponLoadData();
                // The role's goods list and fashion list are passed by reference into the load
                // data that GetNewWeaponState inspects.
                weaponLoadData.goodsDataList = data.GoodsDataList;
                weaponLoadData.occupation = data.Occupation;
                weaponLoadData.occupationId = data.OccupationID;
                // Only equipped fashions inside the weapon type range are passed on, as collected
                // by GetWeaponFashions.
                weaponLoadData.fashionList = GetWeaponFashions(data);
                // bFocusShowFashion can only force fashion on. Passing false defers to the role's
                // own isShowShiZhuang flag rather than hiding fashion.
                weaponLoadData.bShowFashion = bFocusShowFashion ? bFocusShowFashion : data.isShowShiZhuang;
                NewWeaponStates weaponState = GetNewWeaponState(weaponLoadData);


                // Only JD, SS, ZD, NU and ZZ get a prefix. SJ, DZ, G and K play the plain clip
                // name.
                if (weaponState == NewWeaponStates.JD||
                    weaponState == NewWeaponStates.SS||
                    weaponState == NewWeaponStates.ZD||
                    weaponState == NewWeaponStates.NU||
                    (weaponState == NewWeaponStates.ZZ))
                {
                    // The concatenation uses the enum member's name, so state SS with default name
                    // "Run" gives "SS_Run".
                    AnimName = weaponState + "_" + AnimName;
                }

                // A clip length of 0 is taken to mean the clip is missing, and the plain name is
                // restored. With a null animation, the prefixed name is returned without this
                // check.
                if ((null != animation) && (0 == animation.GetClipLength(AnimName)))
                {
                    AnimName = defaultAnimName;
                }
            }
            else
            {
            }

            return AnimName;
        }

        /// <summary>
        /// 获取时装预览动画 前缀
        /// </summary>
        /// <param name="defaultAnimName">默认动画名</param>
        /// <param name="roledata">玩家信息</param>
        /// <param name="data">时装数据</param>
        /// <param name="animation">动画控制器</param>
        /// <returns></returns>
        public static string GetFashionPreviewPrefixAnimName(string defaultAnimName, Server.Data.RoleData roledata, List<int> data, ZalbeRia.Animation animation)
        {
            ZalbeRia.Debug.LogError("GetFashionPreviewPrefixAnimName");
            // The state here comes from a list of fashion ids being previewed, not from the role's
            // equipped fashion. roledata supplies the occupation and goods for the single-item
            // pass.
            string AnimName = defaultAnimName;
            if (data != null)
            {
                // The three flags record hand types that need combining, while SS, G and NU can be
                // set directly by the scans.
                NewWeaponStates weaponState = NewWeaponStates.K;
                bool bSwordState = false;
                bool bGunState = false;
                bool bDoubleSwordState = false;
                if (data != null && data.Count > 0)
                {
                    //从Camera获取武器状态
                    for (int i = 0; i < data.Count; ++i)
                    {
                        // First pass over every previewed id. Scythe, JiaNai and bow set a state
                        // and stop the scan; sword, doll and two-handed types only raise flags,
                        // which are combined further down.
                        Fashion3DVO templateData = ConfigVO<Fashion3DVO>.Instance.GetData(data[i]);
                        if (templateData != null)
                        {
                            int cameraHandType = templateData.GetWeaponType(roledata.OccupationID);
                            if (cameraHandType == (int)GoodsFashion3DWeaponType.TianShiShouXing) //镰刀
                            {
                                weaponState = NewWeaponStates.SS;
                                break;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.JiaNai) //双刀
                            {
                                weaponState = NewWeaponStates.G;
                                break;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Bow) //特殊武器（弓）
                            {
                                weaponState = NewWeaponStates.NU;
                                break;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Sword)//右手剑
                            {
                                bSwordState = true;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Doll)//左手剑
                            {
                                bGunState = true;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.DoubleHanded)//双手武器--法师杖
                            {
                                bDoubleSwordState = true;
                            }
                        }
                    }
                    //时装处理单时装逻辑
                    if (data.Count == 1)
                    {
                        // With exactly one previewed id that is not a Body_Wing, the part data of
                        // a load data built from that id plus the role's goods is also scanned. In
                        // this pass, scythe and JiaNai raise the sword flag instead of setting a
                        // state.
                        Fashion3DVO templateData = ConfigVO<Fashion3DVO>.Instance.GetData(data[0]);
                        if (templateData != null && templateData.Type != (int)Fashion3DType.Body_Wing && roledata != null)
                        {
                            WeaponLoadData weaponLoadData = new WeaponLoadData();
                            weaponLoadData.goodsDataList = roledata.GoodsDataList;
                            weaponLoadData.occupation = roledata.Occupation;
                            weaponLoadData.occupationId = roledata.OccupationID;
                            weaponLoadData.fashionList = data;
                            // bShowFashion is forced true so the previewed fashion counts even if
                            // the role has fashion display turned off.
                            weaponLoadData.bShowFashion = true;
                            if (weaponLoadData.PartDataArray != null)
                            {
                                // Parts are scanned from 0 up to WeaponBodyState.Max, and only the
                                // equipment vo of each part is read; fashionVO is not consulted
                                // here.
                                for (int i = 0; i < (int)WeaponBodyState.Max; ++i)
                                {
                                    if (weaponLoadData.PartDataArray[i] != null && weaponLoadData.PartDataArray[i].vo != null)
                                    {
                                        int cameraHandType = weaponLoadData.PartDataArray[i].vo.GetWeaponType(weaponLoadData.occupationId);
                                        if (cameraHandType == (int)GoodsFashion3DWeaponType.TianShiShouXing) //镰刀
                                        {
                                            bSwordState = true;
                                            break;
                                        }
                                        else if (cameraHandType == (int)GoodsFashion3DWeaponType.JiaNai) //双刀
                                        {
                                            bSwordState = true;
                                            break;
                                        }
                                        else if (cameraHandType == (int)GoodsFashion3DWeaponType.Bow) //特殊武器（弓）
                                        {
                                            weaponState = NewWeaponStates.NU;
                                            break;
                                        }
                                        else if (cameraHandType == (int)GoodsFashion3DWeaponType.Sword)//右手剑
                                        {
                                            bSwordState = true;
                                        }
                                        else if (cameraHandType == (int)GoodsFashion3DWeaponType.Doll)//左手剑
                                        {
                                            bGunState = true;
                                        }
                                        else if (cameraHandType == (int)GoodsFashion3DWeaponType.DoubleHanded)//双手武器--法师杖
                                        {
                                            bDoubleSwordState = true;
                                        }
                                    }
                                }
                            }
                            //没配置摄像机的情况
                            if (weaponState == NewWeaponStates.K)
                            {
                                // Still K means no scan set a state. Occupation 0 defaults to the
                                // sword flag and occupation 1 to the doll flag; occupation 2
                                // returns the plain default name at once, skipping the prefix and
                                // clip checks.
                                if (weaponLoadData.occupation == 0)
                                {
                                    bSwordState = true;
                                }
                                else if (weaponLoadData.occupation == 1)
                                {
                                    bGunState = true;
                                }
                                else if (weaponLoadData.occupation == 2)
                                {
                                    weaponState = NewWeaponStates.G;
                                    return AnimName;
                                }
                            }
                        }
                    }

                    // The flags are combined after both passes, and this also runs after a pass
                    // stopped with SS, G or NU. Any raised flag therefore replaces that state: a
                    // sword id followed by a bow id ends as SJ.
                    if (bSwordState && !bDoubleSwordState)
                    {
                        weaponState = NewWeaponStates.SJ;
                    }
                    else if (bSwordState & bDoubleSwordState)
                    {
                        weaponState = NewWeaponStates.JD;
                    }
                    else if (bGunState && !bDoubleSwordState)
                    {
                        weaponState = NewWeaponStates.DZ;
                    }
                    else if (bGunState & bDoubleSwordState)
                    {
                        weaponState = NewWeaponStates.ZD;
                    }
                }

                // The preview prefixes only JD, SS, ZD and NU; unlike GetPrefixAnimName, ZZ keeps
                // the plain name.
                if (weaponState == NewWeaponStates.JD ||
                    weaponState == NewWeaponStates.SS ||
                    weaponState == NewWeaponStates.ZD ||
                    weaponState == NewWeaponStates.NU)
                {
                    AnimName = weaponState + "_" + AnimName;
                }
                // Same missing-clip fallback as GetPrefixAnimName, with the requested and fallback
                // names written to the error log.
                if ((null != animation) && (0 == animation.GetClipLength(AnimName)))
                {
                    ZalbeRia.Debug.LogError("can't find " + defaultAnimName + " Animation Name |" + AnimName + "| use default " + defaultAnimName + " Animation");
                    AnimName = defaultAnimName;
                }
            }
            else
            {
                ZalbeRia.Debug.LogError("LeaderDataHelper.GetFashionPreviewPrefixAnimName RoleData == null | use default " + defaultAnimName + " Animation");

            }
            return AnimName;
        }

        /// <summary>
        /// Works out the weapon state from the per-part data of a WeaponLoadData, scanning parts 0
        /// up to WeaponBodyState.Max. A null data object or part array yields K.
        /// </summary>
        public static NewWeaponStates GetNewWeaponState(WeaponLoadData data)
        {
            NewWeaponStates weaponState = NewWeaponStates.K;
            bool bSwordState = false;
            bool bGunState = false;
            bool bDoubleSwordState = false;
            if (data != null && data.PartDataArray != null)
            {
                for (int i = 0; i < (int)WeaponBodyState.Max; ++i)
                {
                    if (data.PartDataArray[i] != null)
                    {
                        // Within one part, the equipment vo takes priority. The fashionVO is only
                        // read when the part has no equipment vo and bShowFashion is set.
                        if (data.PartDataArray[i].vo != null)
                        {
                            int cameraHandType = data.PartDataArray[i].vo.GetWeaponType(data.occupationId);
                            if (cameraHandType == (int)GoodsFashion3DWeaponType.TianShiShouXing) //镰刀
                            {
                                // For occupation 3, an equipment scythe is passed over without
                                // setting anything, so the scan moves on to the other parts.
                                if (data.occupation == 3)//大天使时装，都是加载镰刀，是为了看渲染
                                {
                                }
                                else
                                {
                                    weaponState = NewWeaponStates.SS;
                                    return weaponState;
                                }
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.JiaNai) //双刀
                            {
                                // JiaNai and bow end the scan at once with G or NU, whatever the
                                // remaining parts hold.
                                weaponState = NewWeaponStates.G;
                                return weaponState;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Bow) //特殊武器（弓）
                            {
                                weaponState = NewWeaponStates.NU;
                                return weaponState;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Sword)//右手剑
                            {
                                bSwordState = true;
                                //大天使不配置 右手剑武器
                                if (data.occupation == 3)
                                    weaponState = NewWeaponStates.ZZ;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Doll)//左手
                            {
                                bGunState = true;
                                //大天使不配置 左手武器
                                if (data.occupation == 3)
                                    weaponState = NewWeaponStates.ZZ;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.DoubleHanded)//双手武器--法师杖
                            {
                                bDoubleSwordState = true;
                                //大天使不配置 双手武器
                                if (data.occupation == 3)
                                    weaponState = NewWeaponStates.ZZ;
                            }
                        }
                        else if (data.PartDataArray[i].fashionVO != null && data.bShowFashion)
                        {
                            // Fashion hand types map the same way as equipment ones, except that a
                            // fashion scythe gives SS for every occupation, including 3.
                            int cameraHandType = data.PartDataArray[i].fashionVO.GetWeaponType(data.occupationId);
                            if (cameraHandType == (int)GoodsFashion3DWeaponType.TianShiShouXing) //镰刀
                            {
                                weaponState = NewWeaponStates.SS;
                                return weaponState;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.JiaNai) //双刀
                            {
                                weaponState = NewWeaponStates.G;
                                return weaponState;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Bow) //特殊武器（弓）
                            {
                                weaponState = NewWeaponStates.NU;
                                return weaponState;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Sword)//右手剑
                            {
                                bSwordState = true;
                                //大天使不配置 右手剑武器
                                if (data.occupation == 3)
                                    weaponState = NewWeaponStates.ZZ;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.Doll)//左手剑
                            {
                                bGunState = true;
                                //大天使不配置 左手武器
                                if (data.occupation == 3)
                                    weaponState = NewWeaponStates.ZZ;
                            }
                            else if (cameraHandType == (int)GoodsFashion3DWeaponType.DoubleHanded)//双手武器--法师杖
                            {
                                bDoubleSwordState = true;
                                //大天使不配置 双手武器
                                if (data.occupation == 3)
                                    weaponState = NewWeaponStates.ZZ;
                            }
                        }
                    }
                }

                //没配置摄像机的情况
                if (weaponState == NewWeaponStates.K)
                {
                    // Reached when no part set a state. A role other than occupation 3 with only
                    // flags raised lands here too: occupation 1 with a sword part gets both the
                    // sword and doll flags and ends as SJ, because the sword test comes first.
                    if (data.occupation == 0)
                    {
                        bSwordState = true;
                    }
                    else if (data.occupation == 1)
                    {
                        bGunState = true;
                    }
                    else if (data.occupation == 2)
                    {
                        weaponState = NewWeaponStates.G;
                        return weaponState;
                    }
                    else if (data.occupation == 3)
                    {
                        // Occupation 3 with no hand weapon at all defaults to SS and returns
                        // before the flags are combined.
                        weaponState = NewWeaponStates.SS;
                        return weaponState;
                    }
                }

                // Sword without two-handed gives SJ, and sword with two-handed gives JD. Doll
                // without two-handed gives DZ, or ZZ for occupation 3, and doll with two-handed
                // gives ZD. A two-handed part alone becomes JD only for occupation 3.
                if (bSwordState && !bDoubleSwordState)
                {
                    weaponState = NewWeaponStates.SJ;
                }
                else if (bSwordState & bDoubleSwordState)
                {
                    weaponState = NewWeaponStates.JD;
                }
                else if (bGunState && !bDoubleSwordState)
                {
                    //大天使 配置枪 是做为左武器 右武器是鹰，这儿需要对枪重新判断
                    if (data.occupation == 3)
                    {
                        weaponState = NewWeaponStates.ZZ;
                    }
                    else
                    {
                        weaponState = NewWeaponStates.DZ;
                    }
                }
                else if (bGunState & bDoubleSwordState)
                {
                    weaponState = NewWeaponStates.ZD;
                }
                //大天使不配置鹰的时候 给一个剑盾状态，aveHandState 表示为右武器
                else if (bDoubleSwordState && !bSwordState)
                {
                    if (data.occupation == 3)
                    {
                        weaponState = NewWeaponStates.JD;
                    }
                }

            }
            return weaponState;
        }

        /// <summary>
        /// Type 0 covers equipment ids and type 1 fashion ids. Any other type is reported as
        /// downloaded.
        /// </summary>
        static public bool CheckDownLoadComplete(int type, int id)
        {
            bool result = true;
            //如果没有完成下载,目前只检查了装备和时装要用到下载
            if (type == 0)
            {
                // Equipment ids below the EquipPackageSuitID parameter count as complete without
                // checking any package. Ids at or above it need the EquipPackageName package to be
                // downloaded.
                if (id < UnifiedConfig.SpecialPara.GetIntData("EquipPackageSuitID"))
                {
                    return result;
                }
                if (!RemoteResourceManager.Instance.HasDownloaded(UnifiedConfig.SpecialPara.GetStringData("EquipPackageName")))
                {
                    result = false;
                }
            }
            else if (type == 1)
            {
                // Fashion ids of 0 or less count as complete. Any positive id needs the
                // FashionPackageName package.
                if (id <= 0)
                {
                    return result;
                }
                if (!RemoteResourceManager.Instance.HasDownloaded(UnifiedConfig.SpecialPara.GetStringData("FashionPackageName")))
                {
                    result = false;
                }
            }
            return result;
        }

        public static string GetHairResourcePath(Server.Data.PinchData pinchData)
        {
            // 获取头发的发型面
            string resourcePath = string.Empty;
            // The colour defaults to "0" when no type-9 entry is found.
            string colorStr = "0";
            int count = 0;
            if (pinchData != null && pinchData.data != null)
            {
                // Each pinch entry's key is looked up in the ResourceVO table, and keys without a
                // config row are ignored.
                for (int i = 0; i < pinchData.data.Count; ++i)
                {
                    ResourceVO templateData = ConfigVO<ResourceVO>.Instance.GetData(pinchData.data[i].key);
                    // 发型+头发颜色
                    if (templateData != null)
                    {
                        // A type-4 entry gives the hair resource name, which is used as a
                        // composite format string. A type-9 entry gives the colour that fills its
                        // {0} placeholder.
                        if (templateData.type == 4)
                        {
                            resourcePath = templateData.resourceName;
                            count++;

                        }
                        if (templateData.type == 9)
                        {
                            colorStr = templateData.resourceName;
                            count++;

                        }
                        // The scan stops once two matches have been counted, and these need not be
                        // one of each type. A later type-4 entry overwrites an earlier one.
                        if (count == 2)
                        {
                            break;
                        }
                    }
                }
            }
            // With no type-4 entry the format string is empty, so the result is empty. A name
            // "hair_{0}" with colour "3" gives "hair_3"; a malformed brace in the name makes
            // string.Format throw.
            return string.Format(resourcePath, colorStr);
        }

        #region Fashion3D

        /// <summary>
        /// A null roleData means the local role. Returns the first equipped fashion of the given
        /// type in dictionary order, or null when there is none.
        /// </summary>
        public static Fashion3DVO GetUsedFashionByType(int type, Server.Data.RoleData roleData = null)
        {
            if (roleData == null)
            {
                roleData = Global.Data.roleData;
            }
            Fashion3DVO Result = null;
            if (roleData.Fashion3Ds != null && roleData.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in roleData.Fashion3Ds.F3dItems)
                {
                    // EquipState 1 marks an equipped fashion in all of these helpers.
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        if (vo != null)
                        {
                            if (vo.Type == type)
                            {
                                Result = vo;
                                break;
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// The result is keyed by GetFashionSlot. Dictionary.Add throws ArgumentException if two
        /// equipped fashions map to the same slot, for example types 4 and 6.
        /// </summary>
        public static Dictionary<int, Fashion3DVO> GetAllEquipFashionVO(Server.Data.RoleData data)
        {
            Dictionary<int, Fashion3DVO> dic = new Dictionary<int, Fashion3DVO>();
            if (data.Fashion3Ds != null && data.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in data.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        if (vo != null)
                        {
                            int slot = GetFashionSlot(vo);
                            dic.Add(slot, vo);
                        }
                    }
                }
            }
            return dic;
        }

        public static int GetFashionSlot(Fashion3DVO vo)
        {
            int Result = 0;
            if (vo != null)
            {
                // Types 1 to 5 map to slots 0 to 4, type 6 shares slot 3 with type 4, and types
                // above 6 shift down by two, so 7 gives 5. A null vo gives 0, the same slot as
                // type 1.
                Result = vo.Type < 6 ? vo.Type - 1 : vo.Type == 6 ? 3 : vo.Type - 2;
            }
            return Result;
        }

        public static Fashion3DVO GetWingFashionVO(Server.Data.RoleData data)
        {
            if (data.Fashion3Ds != null && data.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in data.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // Returns the first equipped fashion of the Wing type in dictionary order,
                        // or null.
                        if (vo != null && vo.Type == (int)Fashion3DType.Wing) return vo;
                    }
                }
            }
            return null;
        }

        public static Fashion3DVO GetFootEffectFashionVO(Server.Data.RoleData data)
        {
            Fashion3DVO vo = null;
            if (data.Fashion3Ds != null && data.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in data.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // The Body_Wing type is the one matched here.
                        if (vo != null && vo.Type == (int)Fashion3DType.Body_Wing)
                        {
                            break;
                        }
                        // vo is reset after each miss, so the last looked-up, non-matching fashion
                        // is not returned when the loop ends without a match.
                        vo = null;
                    }
                }
            }
            return vo;
        }

        public static List<int> GetAllFashionsNoWithWeapon(Server.Data.RoleData data)
        {
            List<int> list = new List<int>();
            if (data.Fashion3Ds != null && data.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in data.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // Keeps equipped fashion ids outside the BeginWeapon to EndWeapon range.
                        // Together with GetWeaponFashions, this splits the equipped fashions that
                        // have a config row into two groups with no overlap.
                        if (vo != null && (vo.Type < (int)Fashion3DType.BeginWeapon || vo.Type > (int)Fashion3DType.EndWeapon))
                        {
                            list.Add(pair.Value.FashionId);
                        }
                    }
                }
            }
            return list;
        }

        public static List<int> GetWeaponFashions(Server.Data.RoleData data)
        {
            List<int> list = new List<int>();
            if (data.Fashion3Ds != null && data.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in data.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // The range is inclusive at both ends, and ids are returned, not config
                        // objects.
                        if (vo != null && vo.Type >= (int)Fashion3DType.BeginWeapon && vo.Type <= (int)Fashion3DType.EndWeapon)
                        {
                            list.Add(pair.Value.FashionId);
                        }
                    }
                }
            }
            return list;
        }

        public static List<int> GetBodyFashions(Server.Data.RoleData data)
        {
            List<int> list = new List<int>();
            if (data.Fashion3Ds != null && data.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in data.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // Keeps equipped fashion ids whose type lies in the inclusive
                        // BeginChangeBody to EndChangeBody range.
                        if (vo != null && vo.Type >= (int)Fashion3DType.BeginChangeBody && vo.Type <= (int)Fashion3DType.EndChangeBody)
                        {
                            list.Add(pair.Value.FashionId);
                        }
                    }
                }
            }
            return list;
        }

        public static bool CheckUnlockFashion(Fashion3DVO vo)
        {
            bool Result = false;
            if (Global.Data.roleData.Fashion3Ds != null && Global.Data.roleData.Fashion3Ds.F3dItems != null)
            {
                // Unlocked means only that the local role's F3dItems has an entry keyed by vo.ID,
                // whether that entry is equipped, permanent or expired.
                if (vo != null && Global.Data.roleData.Fashion3Ds.F3dItems.ContainsKey(vo.ID))
                {
                    Result = true;
                }
            }
            return Result;
        }

        public static bool CheckUseFashion(Fashion3DVO vo, Server.Data.RoleData roleData = null)
        {
            if (roleData == null)
            {
                roleData = Global.Data.roleData;
            }
            bool Result = false;
            if (roleData.Fashion3Ds != null && roleData.Fashion3Ds.F3dItems != null)
            {
                if (vo != null && roleData.Fashion3Ds.F3dItems.ContainsKey(vo.ID))
                {
                    // In use requires an entry for vo.ID with EquipState 1; a null roleData means
                    // the local role.
                    if (roleData.Fashion3Ds.F3dItems[vo.ID].EquipState == 1)
                    {
                        Result = true;
                    }
                }
            }
            return Result;
        }

        public static bool CheckOwnFashion(Fashion3DVO vo)
        {
            bool Result = false;
            //先检查拥有
            if (CheckUnlockFashion(vo))
            {
                // Owned outright requires a negative end tick. Timed items, including an end tick
                // of 0, count as unlocked but not owned.
                if (Global.Data.roleData.Fashion3Ds.F3dItems[vo.ID].TimeEndTick < 0)
                {
                    Result = true;
                }
            }
            return Result;
        }

        public static bool CheckFashionArgument(Fashion3DVO A, Fashion3DVO B)
        {
            bool Result = false;
            // True when the two fashions share any cover part. The break leaves only the inner
            // loop, so the outer loop keeps going, but the result stays true.
            for (int i = 0; i < A.AllCoverPart.Count; i++)
            {
                for (int j = 0; j < B.AllCoverPart.Count; j++)
                {
                    if (A.AllCoverPart[i] == B.AllCoverPart[j])
                    {
                        Result = true;
                        break;
                    }
                }
            }
            return Result;
        }

        public static bool CheckIfUseAnyFashion()
        {
            bool IsUse = false;
            if (Global.Data.roleData.Fashion3Ds != null && Global.Data.roleData.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in Global.Data.roleData.Fashion3Ds.F3dItems)
                {
                    // Stops at the first equipped entry of the local role, even if it has no
                    // config row.
                    if (pair.Value.EquipState == 1)
                    {
                        IsUse = true;
                        break;
                    }
                }
            }
            return IsUse;
        }

        public static bool CheckIfActiveFashionAttribute(Fashion3DVO vo)
        {
            bool Result = false;
            if (Global.Data.roleData.Fashion3Ds.F3dSlotItems != null && vo != null)
            {
                // A fashion counts as an active attribute when the prop slot for its type holds a
                // slot item whose ExtPropFID equals vo.ID.
                int type = GetFashionPropSlot(vo.Type);
                if (Global.Data.roleData.Fashion3Ds.F3dSlotItems.ContainsKey(type))
                {
                    if (Global.Data.roleData.Fashion3Ds.F3dSlotItems[type].PropSlotItemDic != null)
                    {
                        foreach (var pair in Global.Data.roleData.Fashion3Ds.F3dSlotItems[type].PropSlotItemDic)
                        {
                            if (pair.Value != null && pair.Value.ExtPropFID == vo.ID)
                            {
                                Result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return Result;
        }

        public static List<Fashion3DVO> GetActiveFashionAttributeVOByType(int type)
        {
            List<Fashion3DVO> list = new List<Fashion3DVO>();
            if (Global.Data.roleData.Fashion3Ds != null && Global.Data.roleData.Fashion3Ds.F3dSlotItems != null)
            {
                if (Global.Data.roleData.Fashion3Ds.F3dSlotItems.ContainsKey(type))
                {
                    if (Global.Data.roleData.Fashion3Ds.F3dSlotItems[type].PropSlotItemDic != null)
                    {
                        foreach (var pair in Global.Data.roleData.Fashion3Ds.F3dSlotItems[type].PropSlotItemDic)
                        {

                            // An ExtPropFID of 0 or less marks an empty slot item and is skipped;
                            // ids without a config row are skipped too.
                            if (pair.Value != null && pair.Value.ExtPropFID > 0)
                            {
                                Fashion3DVO vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.ExtPropFID); ;
                                if (vo != null)
                                {
                                    list.Add(vo);
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }

        public static List<Fashion3DVO> GetUnActiveFashionAttributeVOByType(int type, List<Fashion3DVO> activeList)
        {
            List<Fashion3DVO> list = new List<Fashion3DVO>();
            if (Global.Data.roleData.Fashion3Ds != null && Global.Data.roleData.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in Global.Data.roleData.Fashion3Ds.F3dItems)
                {
                    if (pair.Value != null)
                    {
                        Fashion3DVO vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // Candidates are unlocked fashions with a positive Score, in the same prop
                        // slot, not timed out, and not already in activeList. activeList must not
                        // be null.
                        if (vo != null && vo.Score > 0 && type == GetFashionPropSlot(vo.Type) && !CheckFashionTimeOut(vo))
                        {
                            if (!activeList.Contains(vo))
                            {
                                list.Add(vo);
                            }
                        }
                    }
                }
            }
            return list;
        }

        public static Fashion3DVO GetMinScoreFashionAttributeVO(List<Fashion3DVO> list)
        {
            Fashion3DVO vo = null;
            if (list != null && list.Count > 0)
            {
                // Sorts the caller's list in place, ascending by Score, so list[0] is the lowest.
                // The caller sees the new order afterwards.
                list.Sort((Fashion3DVO a, Fashion3DVO b) => { return a.Score - b.Score; });
                vo = list[0];
            }
            return vo;
        }

        /// <summary>
        /// True when at least one active attribute fashion in inVO's prop slot has lower ZhanLI
        /// than inVO. inVO must not be null, because its Type is read first.
        /// </summary>
        public static bool CheckFashionBetter(Fashion3DVO inVO)
        {
            bool Result = false;
            int type = GetFashionPropSlot(inVO.Type);
            if (Global.Data.roleData.Fashion3Ds != null && Global.Data.roleData.Fashion3Ds.F3dSlotItems != null)
            {
                if (Global.Data.roleData.Fashion3Ds.F3dSlotItems.ContainsKey(type))
                {
                    if (Global.Data.roleData.Fashion3Ds.F3dSlotItems[type].PropSlotItemDic != null)
                    {
                        foreach (var pair in Global.Data.roleData.Fashion3Ds.F3dSlotItems[type].PropSlotItemDic)
                        {
                            if (pair.Value != null && pair.Value.ExtPropFID > 0)
                            {
                                Fashion3DVO vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.ExtPropFID);
                                if (vo != null && vo.GetZhanLI(Global.Data.roleData.Fashion3Ds) < inVO.GetZhanLI(Global.Data.roleData.Fashion3Ds))
                                {
                                    Result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// 时装类型转成属性槽位，把打散的类型集中起来
        /// </summary>
        public static int GetFashionPropSlot(int fashionType)
        {
            int slot = 0;
            // Types 1 to 3 map to slots 0 to 2, types 4 to 6 all map to 3, and others subtract 3,
            // so 7 gives 4 and 8 gives 5. A type of 0 gives -3.
            if (fashionType >= 1 && fashionType <= 3)
            {
                slot = fashionType - 1;
            }
            else if (fashionType >= 4 && fashionType <= 6)
            {
                slot = 3;
            }
            else
            {
                slot = fashionType - 3;
            }
            return slot;
        }

        public static int GetTotalFashionZhanLi(Dictionary<int, Server.Data.MsgFashion3DPropSlotTypeInfo> F3dSlotItems)
        {
            int Result = 0;
            if (F3dSlotItems != null)
            {
                foreach (var pair in F3dSlotItems)
                {
                    // The total is the sum of each slot type's total. A null dictionary yields 0.
                    Result += GetTotalFashionZhanLiByType(pair.Value);
                }
            }
            return Result;
        }

        public static int GetTotalFashionZhanLiByType(Server.Data.MsgFashion3DPropSlotTypeInfo typeInfo)
        {
            int Result = 0;
            if (typeInfo != null && typeInfo.PropSlotItemDic != null)
            {
                foreach (var pair in typeInfo.PropSlotItemDic)
                {
                    // ZhanLI is always computed against the local role's Fashion3Ds, even when the
                    // slot info passed in belongs to another role.
                    Fashion3DVO vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.ExtPropFID);
                    if (vo != null)
                    {
                        Result += vo.GetZhanLI(Global.Data.roleData.Fashion3Ds);
                    }
                }
            }
            return Result;
        }

        public static bool CheckFashionTimeOut(Fashion3DVO vo)
        {
            // Starts as timed out, so fashions that are not unlocked always count as timed out.
            bool IsTimeOut = true;
            if (CheckUnlockFashion(vo))
            {
                if (CheckOwnFashion(vo))
                {
                    // Fashions owned outright, with a negative end tick, never time out.
                    IsTimeOut = false;
                }
                else
                {
                    // Timed fashions stay valid only while their end tick is strictly later than
                    // TimeManager.GetCorrectLocalTime(); an end tick equal to now counts as timed
                    // out.
                    if (Global.Data.roleData.Fashion3Ds.F3dItems[vo.ID].TimeEndTick > TimeManager.GetCorrectLocalTime())
                    {
                        IsTimeOut = false;
                    }
                }
            }
            return IsTimeOut;
        }

        public static long GetFashionEndTick(Fashion3DVO vo)
        {
            long endTick = -1;
            // The indexer needs vo to be unlocked for the local role; otherwise it throws
            // KeyNotFoundException.
            endTick = Global.Data.roleData.Fashion3Ds.F3dItems[vo.ID].TimeEndTick;
            return endTick;
        }

        public static bool CheckEquipHead()
        {
            bool IsEquip = false;
            if (Global.Data.roleData.Fashion3Ds != null && Global.Data.roleData.Fashion3Ds.F3dItems != null)
            {
                foreach (var pair in Global.Data.roleData.Fashion3Ds.F3dItems)
                {
                    if (pair.Value.EquipState == 1)
                    {
                        var vo = ConfigVO<Fashion3DVO>.Instance.GetData(pair.Value.FashionId);
                        // True when any equipped fashion of the local role has the Upper_Clothing
                        // type.
                        if (vo != null && vo.Type == (int)Fashion3DType.Upper_Clothing)
                        {
                            IsEquip = true;
                            break;
                        }
                    }
                }
            }
            return IsEquip;
        }

        public static void SortForFashion(List<Fashion3DVO> list)
        {
            // A negative result puts a before b. Each comparison looks up red dot, unlock and
            // expiry state, so the cost grows with the number of comparisons.
            list.Sort((Fashion3DVO a, Fashion3DVO b) =>
            {
                bool hasARead = FashionHotfixGameInterface.CheckFashionRedDot(a);
                bool hasBRead = FashionHotfixGameInterface.CheckFashionRedDot(b);
                bool hasAUnlock = LeaderDataHelper.CheckUnlockFashion(a);
                bool hasBUnlock = LeaderDataHelper.CheckUnlockFashion(b);
                bool isTimeOutA = CheckFashionTimeOut(a);
                bool isTimeOutB = CheckFashionTimeOut(b);

                // When only a has a red dot, a goes first only if b has timed out; otherwise b
                // goes first. The next branch is the mirror case.
                if (hasARead && !hasBRead)
                {
                    if (isTimeOutB)
                        return -1;
                    else
                        return 1;
                }
                else if (!hasARead && hasBRead)
                {
                    if (isTimeOutA)
                        return 1;
                    else
                        return -1;
                }
                else if (hasARead && hasBRead)
                {
                    // When both have red dots, they are ordered by ascending Sort.
                    return a.Sort - b.Sort;
                }
                else if (hasAUnlock && hasBUnlock)
                {
                    // When both are unlocked and neither has a red dot, unexpired items come
                    // before expired ones. Between two unexpired items, timed ones come before
                    // owned ones, and two owned ones are ordered by Sort.
                    if (!isTimeOutA && isTimeOutB)
                    {
                        return -1;
                    }
                    else if (isTimeOutA && !isTimeOutB)
                    {
                        return 1;
                    }
                    else if (!isTimeOutA && !isTimeOutB)
                    {
                        bool result1 = CheckOwnFashion(a);
                        bool result2 = CheckOwnFashion(b);
                        if (result1 && !result2)
                        {
                            return 1;
                        }
                        else if (!result1 && result2)
                        {
                            return -1;
                        }
                        else if (result1 && result2)
                        {
                            return a.Sort - b.Sort;
                        }
                    }
                    // Two expired items, or two unexpired timed ones, compare as equal.
                    return 0;
                }
                else if (hasAUnlock && !hasBUnlock)
                {
                    // Unlocked items come before locked ones, and two locked items are ordered by
                    // ascending Sort.
                    return -1;
                }
                else if (!hasAUnlock && hasBUnlock)
                {
                    return 1;
                }
                else
                {
                    return a.Sort - b.Sort;
                }
            });
        }

        public static void SortForFashionProp(List<Fashion3DVO> list)
        {
            list.Sort((Fashion3DVO a, Fashion3DVO b) =>
            {
                // Inactive attribute fashions come before active ones, and within each group a
                // higher Score comes first; for example, scores 30 and 50 give 50 then 30.
                bool hasAActive = CheckIfActiveFashionAttribute(a);
                bool hasBActive = CheckIfActiveFashionAttribute(b);
                if (hasAActive)
                {
                    if (!hasBActive)
                    {
                        return 1;
                    }
                    else
                    {
                        return b.Score - a.Score;
                    }
                }
                else
                {
                    if (hasBActive)
                    {
                        return -1;
                    }
                    else
                    {
                        return b.Score - a.Score;
                    }
                }
            });
        }
        #endregion

        /// <summary>
        /// Cache of synthetic default weapons keyed by occupation. This class only ever adds
        /// entries to it.
        /// </summary>
        public static Dictionary<int, Server.Data.GoodsData> DefaultWeapons = new Dictionary<int, Server.Data.GoodsData>();

        public static Server.Data.GoodsData GetDefaultWeaponData(int occupation)
        {
            Server.Data.GoodsData data;
            if (DefaultWeapons.TryGetValue(occupation, out data))
                return data;

            // The synthetic goods is marked with Using=1 and BagIndex=1 so that it looks like an
            // equipped item to the weapon checks.
            data = new Server.Data.GoodsData();
            data.Using = 1;
            data.BagIndex = 1;
            int[] defaultWeapons = ConfigSystemParam.GetSystemParamIntArrayByName("MoRenWuQi", ',');
            // MoRenWuQi is indexed by occupation. If the array is missing or too short, GoodsID
            // keeps its default value and the entry is still cached, so later reads for that
            // occupation never consult the config again.
            if (defaultWeapons != null && defaultWeapons.Length > occupation)
                data.GoodsID = defaultWeapons[occupation];

            DefaultWeapons.Add(occupation, data);
            return data;
        }

        public static bool CanCoexist(int actionType, int handType, List<Server.Data.GoodsData> fashionList, int bagIndex)
        {
            if (fashionList != null && fashionList.Count > 0)
            {
                for (int i = 0; i < fashionList.Count; ++i)
                {
                    bool result = true;
                    // Only bag indices 0 and 1 can clash: a match at 1 or at 0 returns false. Any
                    // other index, or a null or empty list, always returns true.
                    if (bagIndex == 1 && fashionList[i].BagIndex == 1)
                    {
                        return false;
                    }
                    else if (bagIndex == 0 && fashionList[i].BagIndex == 0)
                    {
                        return false;
                    }
                    if (!result)
                        return false;
                }
            }
            return true;
        }


        //取玩家名
        [Obsolete("Use RoleData.RoleName directely")]
        public static string GetRoleDisplayName(Server.Data.RoleData roleData)
        {
            return roleData.RoleName;
        }

        /// <summary>
        /// 取角色通用int参数
        /// </summary>
        public static int GetRoleCommonUseIntParams(RoleCommonUseIntParamsIndexs index)
        {
            int RoleCommonUseIntPamamIndex = (int)index;
            int result = 0;
            // On a miss, TryGetValue leaves result at 0, so an absent parameter of the local role
            // reads as 0.
            if ( Global.Data.roleData.RoleCommonUseIntPamams.TryGetValue(RoleCommonUseIntPamamIndex, out result))
            {
                return result;
            }

            return result;
        }

        //取是否是队友
        public static bool IsTeamate(long roleID)
        {
            // Only the current copy team is checked; null team data or a null role list returns
            // false.
            if (Global.Data.CurrentCopyTeamData == null)
                return false;
            var Roles = Global.Data.CurrentCopyTeamData.TeamRoles;
            if (Roles == null)
                return false;
            for (int i = 0; i < Roles.Count; i++)
            {
                if (Roles[i].RoleID == roleID)
                    return true;
            }
            return false;
        }

        //是否同战盟
        public static bool IsSameZhanMeng(long roleID)
        {
            // A BHID of 0 on the local role is treated as having no alliance, so it never matches,
            // even against another role with BHID 0.
            if (Global.Data.roleData.ZMData == null || Global.Data.roleData.ZMData.BHID == 0)
                return false;
            Server.Data.RoleData data;
            // Only roles held in Global.Data.OtherRoles can match; unknown role ids, or roles
            // without alliance data, return false.
            if (Global.Data.OtherRoles.TryGetValue(roleID, out data))
            {
                if (data.ZMData != null)
                {
                    return data.ZMData.BHID == Global.Data.roleData.ZMData.BHID;
                }
            }
            return false;
        }
    }


}
