/*
 * Works out and loads the two weapon model assets for a character, slots 0 and 1, from fashion
 * resources, item configuration or occupation defaults, and retries failed slots once under
 * default names. Start fills the per-slot VO arrays and asset paths and issues one list load.
 * LoadComplete checks each slot's result and either reports at once or issues a second load that
 * ends in LoadFallbackComplete. mRequestID holds the pending request so Stop can cancel it, and it
 * is reset to 0 when each load finishes.
 */
using System;
using AldaRix.GameLogic;
using ZalbeRia;

namespace AldaRix.GameCore
{
    //武器加载器
    public class WeaponResLoader : BaseResLoader
    {
        //主手为该类物品时，仍需加载默认武器
        private const int MainWeaponFallbackCategory = 11;

        //空装武器
        public static string[] NakePartNames;

        /// <summary>
        /// Indexed by occupation, then by weapon type 0 to 2. GetDefaultFuWeaponName reads it only
        /// when the occupation config has no secondary weapon names.
        /// </summary>
        public static string[][] HighLevelNakePartNames;

        public static string GetDefaultMainWeaponName(int occ)
        {
            var vo = OccupationParamConfigVO.GetVoByOccEnum(occ);
            var weaponName = vo.DefaultMainWeaponName;
            // An empty configured name falls back to NakePartNames, so occ must be a valid index
            // into that array.
            if (string.IsNullOrEmpty(weaponName))
            {
                weaponName = NakePartNames[occ];
            }
            return weaponName;
        }
        
        public static string GetDefaultFuWeaponName(int occ, int weaponType)
        {
            var vo = OccupationParamConfigVO.GetVoByOccEnum(occ);
            var weaponNames = vo.DefaultFuWeaponNames;
            if (weaponNames == null || weaponNames.Length == 0)
            {
                weaponNames = HighLevelNakePartNames[occ];
            }
            // weaponType is not range-checked, so it must index the chosen array.
            return weaponNames[weaponType];
        }

        public OnLoadWeaponComplete mOnComplete;

        public string mRootPath;

        public string[] mWeaponAssets;
        
        public GoodVO[] mWeaponVOs;
        
        public Fashion3DVO[]  mFashionVOs;

        public WeaponLoadData mData;

        public WeaponLoadData LoaderData { get { return mData; } }

        /// <summary>
        /// 0 means no request is pending. Stop and both completion handlers rely on this.
        /// </summary>
        public long mRequestID = 0;

        public WeaponResLoader(WeaponLoadData data, OnLoadWeaponComplete completeCallback,bool fakeLoad= false )
        {
            Start(data, completeCallback, fakeLoad);
        }

        //是否假加载（不缓存）
        public void Start(WeaponLoadData data, OnLoadWeaponComplete completeCallback, bool fakeLoad = false)
        {
            mData = data;
            // Stored on the data object so that LoadComplete can tell fake loads apart later.
            mData.bFakeLoad = fakeLoad;
            mOnComplete = completeCallback;


            mRootPath = FlatBufferVO<OccupationVO>.Instance.GetData(mData.occupationId).WeaponAssetRootPath;
            //加载武器
            mWeaponAssets = new string[2];

            //配置
            mWeaponVOs = new GoodVO[2];
            
            mFashionVOs = new Fashion3DVO[2];

            var vos = mData.PartDataArray;

            bool bHasWeaponVo = false;

            //假数据
            if (fakeLoad)
            {
                var weaponVos = FogSitesHotfixGameInterface.GetFakeWeaponVO(data.occupation);
                // Fake VOs are used only when exactly two come back. Otherwise both slots stay
                // null and only the default-weapon rules below can fill a slot.
                if (weaponVos != null && weaponVos.Count == 2)
                {
                    mWeaponVOs[0] = weaponVos[0];
                    mWeaponVOs[1] = weaponVos[1];
                    bHasWeaponVo = true;
                }
            }
            else
            {
                // vos needs at least two entries. A null entry leaves that slot empty.
                mFashionVOs[0] = vos[0] == null ? null : vos[0].fashionVO;
                mFashionVOs[1] = vos[1] == null ? null : vos[1].fashionVO;

                mWeaponVOs[0] = vos[0] == null ? null : vos[0].vo;
                mWeaponVOs[1] = vos[1] == null ? null : vos[1].vo;
            }

            for (int i = 0; i < 2; i++)
            {
                // A slot with neither VO keeps a null asset path, and LoadComplete skips it.
                if (mWeaponVOs[i] == null && mFashionVOs[i] == null )
                {
                    continue;
                }

                // Only slot 1 sets the flag here, so a weapon in slot 0 alone leaves it false.
                if (i == 1)
                    bHasWeaponVo = true;

                if (fakeLoad) //gm工具
                {
                    // Fake loads never fill mFashionVOs, so reaching this line means mWeaponVOs[i]
                    // is non-null.
                    mWeaponAssets[i] = GetResPath(mRootPath, mWeaponVOs[i].GetResName(mData.roleSex));
                }
                else
                {
                    //时装显示时，且时装配置有武器相关的时装资源时,加载时装
                    if (mData.bShowFashion && mFashionVOs[i] != null)
                        mWeaponAssets[i] = mFashionVOs[i].GetResource(mData.roleSex);
                    else
                        mWeaponAssets[i] = GetResPath(mRootPath, mWeaponVOs[i].GetResName(mData.roleSex));
                }
            }
            
            //有三种职业的空挂只有一把武器
            //没有武器时,要加载默认武器
            if (data.occupation == (int)EOccupation.DiXiao ||
                data.occupation == (int)EOccupation.Flowing ||
                data.occupation == (int)EOccupation.Yue)
            {
                // For these occupations, slot 1 gets the default main weapon whenever it is empty,
                // whatever slot 0 holds.
                if (!bHasWeaponVo)
                {
                    mWeaponAssets[1] = GetResPath(mRootPath, GetDefaultMainWeaponName(mData.occupation));
                }
            }
            else
            {
                // Other occupations get a slot 1 default only if slot 0 is empty or its category
                // is 11. For example, a category 11 item in slot 0 with slot 1 empty loads the
                // default, while a category 5 item leaves slot 1 null.
                if (!bHasWeaponVo && (mWeaponVOs[0] == null || mWeaponVOs[0].Categoriy == MainWeaponFallbackCategory))
                {
                    mWeaponAssets[1] = GetResPath(mRootPath, GetDefaultMainWeaponName(mData.occupation));
                }
            }

            mRequestID =  AssetManager.LoadAssetListAsync(mWeaponAssets, LoadComplete, data.priority);
        }

        public void LoadComplete(byte[] results)
        {
            mRequestID = 0;
            //只有一个需要重新加载资源时，其实就只有需要加载的那个
            bool useFallback = false;
            for (int i = 0; i < 2; i++)
            {
                // results lines up with mWeaponAssets, and 0 marks a failed slot.
                if (!string.IsNullOrEmpty(mWeaponAssets[i]) && results[i] == 0) //加载失败
                {
                    // This matches the condition Start used to pick the fashion resource, so only
                    // fashion paths are replaced with the default fashion weapon.
                    if (!mData.bFakeLoad && mData.bShowFashion && mFashionVOs[i] != null)
                    {
                        //时装
                        mWeaponAssets[i] = GetResPath(mRootPath, GetDefaultFashionWeapon(mData.occupation, mFashionVOs[i]));
                        useFallback = true;
                    }
                    else if (mWeaponVOs[i] != null)
                    {
                        //配置 五阶武器
                        mWeaponAssets[i] = GetResPath(mRootPath, GetDefaultWeaponRes(mData.occupation,mData.occupationId,mWeaponVOs[i]));
                        useFallback = true;
                    }
                }
            }
            // Slots that loaded keep their paths and are requested again together with the
            // replaced ones in the second list.
            if (useFallback)
            {
                // The retry runs at a priority raised by 100.
                mRequestID = AssetManager.LoadAssetListAsync(mWeaponAssets, LoadFallbackComplete, mData.priority + 100);
            }
            else
            {
                if (mOnComplete != null)
                    mOnComplete(mData, mWeaponAssets);
            }
        }

        public void LoadFallbackComplete(byte[] results)
        {
            mRequestID = 0;
            // results is ignored, so the callback gets the requested paths even if a fallback also
            // failed.
            if (mOnComplete != null)
                mOnComplete(mData, mWeaponAssets);
        }

        public override void Stop()
        {
            if (mRequestID != 0)
            {
                AssetManager.StopLoadAsset(mRequestID);
                mRequestID = 0;
            }
        }

        /// <summary>
        /// Builds a path under the root in one of three ways. "a/b" becomes "root/a/b.b", "a/b.x"
        /// becomes "root/a/b.x", and "c" becomes "root/c.c".
        /// </summary>
        public static string GetResPath(string rootPath, string assetName)
        {
            if (assetName.IndexOf('/') >= 0)
            {
                //完整的资源名需转成完整的资源路径
                if (assetName.IndexOf('.') < 0)
                {
                    //补全扩展名,当作预制件
                    int strLast = assetName.LastIndexOf('/');
                    string subName = assetName.Substring(strLast + 1);
                    // The last path segment is reused as the extension.
                    return string.Format("{0}/{1}.{2}", rootPath, assetName, subName);
                }
                else
                    return string.Format("{0}/{1}", rootPath, assetName);
            }
            else
                return string.Format("{0}/{1}.{1}", rootPath, assetName);
        }

        /// <summary>
        /// 根据职业和时装模型的类型，返回缺省空挂武器的资源。缺省空挂的资源路径必须是确定的
        /// </summary>
        public static string GetDefaultFashionWeapon(int occ, Fashion3DVO fashionVO)
        {
            int weaponType;
            // Right hand maps to 0, left hand to 1 and any other type to 2. The result indexes the
            // default weapon name array.
            if (fashionVO.Type == (int)Fashion3DType.Weapon_Right) weaponType = 0;
            else if (fashionVO.Type == (int)Fashion3DType.Weapon_Left) weaponType = 1;
            else weaponType = 2;
            return GetDefaultWeaponName(occ, weaponType);
        }

        /// <summary>
        /// 时装没有配置对应的资源时-取5阶武器作为兜底
        /// </summary>
        public static string GetDefaultWeaponRes(int occ,int occId, GoodVO weaponVO)
        {
            int weaponType = weaponVO.GetWeaponType(occId);
            int weaponRes = 0;
            // Sword, IronSkeleton and StudyTool map to index 1, Spear and YaShu to 2, and every
            // other category to 0.
            if (weaponType == (int)EWeaponCategory.Sword || weaponType == (int)EWeaponCategory.IronSkeleton || weaponType == (int)EWeaponCategory.StudyTool )
            {
                weaponRes = 1;
            } else if (weaponType == (int)EWeaponCategory.Spear || weaponType == (int)EWeaponCategory.YaShu)
            {
                weaponRes = 2;
            } else
            {
                weaponRes = 0;
            }
            return GetDefaultWeaponName(occ, weaponRes);
        }

        public static string GetDefaultWeaponName(int occ, int weaponType)
        {
            string DefaultWeaponPrefixPostfix = UnifiedConfig.SpecialPara.GetStringData("DefaultWeaponPrefix");
            // When the config entry is missing or empty, "001" is used.
            if (string.IsNullOrEmpty(DefaultWeaponPrefixPostfix))
                DefaultWeaponPrefixPostfix = "001";

            // The default name acts as a format string with the config value in {0}, so a name
            // containing {0} ends in 001 by default. A name without a placeholder comes back
            // unchanged.
            return string.Format(GetDefaultFuWeaponName(occ,weaponType), DefaultWeaponPrefixPostfix); ;
        }
    }
}
