/*
 * Holds the inputs for assembling a role's body mesh: equipped goods, occupation, sex, fashion
 * items and pinch data. Its getters compute on each read. PartDataArray resolves equipped goods
 * into one entry per body part and sets UseDefaultSuit, FashionData filters equipped clothing
 * fashions, and GetHairResourcePath builds the hair asset name from pinch strips. RoleResLoader
 * reads FashionData and IsShowFashion to pick its assembly path.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Data;
using TDBID = System.Int64;

namespace AldaRix.GameCore
{
	/// <summary>
	/// 角色创建时， Loader方法所需要用到的数据。
	/// </summary>
	public class RoleLoaderData
	{
		/// <summary>
		/// 身体部件，顺序与SkeletonUtil的部件标签一致
		/// </summary>
		public enum EquipPart
		{
			/// <summary>
			/// Five parts indexed 0 to 4; Count equals 5, which is the size of mPartDataArray and
			/// the category range PartDataArray accepts.
			/// </summary>
			HEAD,
			CHEST,
			HAND,
			HUTUI,
			FOOT,
			Count,
		}

		public TDBID RoleId = -1;
        public List<GoodsData> goodsDataList = null;
        public int occupation = 0;
		public int roleSex = 0;
		public int priority = 0;

        public bool IsShowFashion = false;
        public bool IsShowTouKui;
        public bool UseDefaultSuit = false;
        public bool FocuseUseDefaultSuit = false;
        public List<EquipDevelopInfo> equipDevelopInfos;

        public bool InternalIsShowHair = true;
        public bool InternalIsShowFace = true;
        public PinchData pinchData = null;

        public bool ShowFashionEffect = false;
        
        /// <summary>
        /// Scans pinch strips for a type-4 resource, used as a format string, and a type-9
        /// resource, used as its argument. The scan stops after two hits of either type. A hair
        /// string of "hair_{0}" with flag "2" yields "hair_2". With no pinch data the result is
        /// empty, and the flag defaults to "0".
        /// </summary>
        public string GetHairResourcePath()
        {
            var hairResStr = "";
            var hairFlag = "0";

            int foundCount = 0;

            if (pinchData != null && pinchData.stripData != null)
            {
                for (int i = 0; i < pinchData.stripData.Count; i++)
                {
                    ResourceVO reVo = ConfigVO<ResourceVO>.Instance.GetData(pinchData.stripData[i].key);
                    if (reVo != null)
                    {
                        if (reVo.type == 4)
                        {
                            hairResStr = reVo.resourceName;
                            foundCount++;
                        }
                        if (reVo.type == 9)
                        {
                            hairFlag = reVo.resourceName;
                            foundCount++;
                        }

                        if (foundCount == 2)
                        {
                            break;
                        }
                    }
                }
            }
            return string.Format(hairResStr, hairFlag);
        }

        public List<int> mFashionData = null;
        /// <summary>
        /// Rebuilds the list on every read from F3dItems entries with EquipState 1 whose fashion
        /// type lies between Upper_Clothing and Foot inclusive, and stores it in mFashionData.
        /// Returns an empty list, not null, when F3dItems is null.
        /// </summary>
        public List<int> FashionData
        {
            get
            {
                List<int> gList = new List<int>();
                if (F3dItems != null)
                {
                    foreach (KeyValuePair<int, MsgFashion3DItem> kvp in F3dItems)
                    {
                        if (kvp.Value.EquipState == 1)
                        {
                            Fashion3DVO vo = ConfigVO<Fashion3DVO>.Instance.GetData(kvp.Value.FashionId);
                            if (vo != null && vo.Type >= (int)Fashion3DType.Upper_Clothing && vo.Type <= (int)Fashion3DType.Foot)
                            {
                                gList.Add(kvp.Value.FashionId);
                            }
                        }
                    }
                }

                mFashionData = gList;
                return mFashionData;
            }
        }

		public class GoodsLoadData
		{
			public GoodsData data;
			public GoodVO vo;
			public string resID;
		}

        /// <summary>
        /// Shared result buffer for PartDataArray, one slot per EquipPart; each read of
        /// PartDataArray overwrites it.
        /// </summary>
        public GoodsLoadData[] mPartDataArray = new GoodsLoadData[5];

        public Dictionary<int, MsgFashion3DItem> F3dItems;
		
		public string[] PartAssets = new string[6];
		
		/// <summary>
		/// Returns the last result without recomputing it or touching UseDefaultSuit.
		/// </summary>
		public GoodsLoadData[] CachedPartDataArray
		{
			get
			{
				return mPartDataArray;
			}
		}
		
		/// <summary>
		/// Clears all five slots and assumes the default suit. It then fills slots from used goods
		/// whose category is 0 to 4 and whose resource name for roleSex is non-empty. Slot 0 keeps
		/// the first such item, while other slots take the last one. Any stored item clears
		/// UseDefaultSuit, so it stays true only when nothing was placed.
		/// </summary>
		public GoodsLoadData[] PartDataArray
		{
			get
			{
				UseDefaultSuit = true;
                for (int i = 0; i < 5; i++)
                {
                    mPartDataArray[i] = null;
                }

                if (goodsDataList == null || goodsDataList.Count == 0)
                    return mPartDataArray;

                for (int i = 0; i < goodsDataList.Count; ++i)
                {
                    GoodsData goodsData = goodsDataList[i];
                    if (goodsData == null || goodsData.Using <= 0)
                        continue;
                    GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                    if (goodvo == null)
                        continue;

 
                    int slotType = goodvo.Categoriy;

                    if (slotType < 0 || slotType > 4)
                        continue;
                    //一个位置装了两个武器
                    if (slotType == 0 && mPartDataArray[slotType] != null)
                    {
                        continue;
                    }

                    string resID = goodvo.GetResName(roleSex);
                    if (string.IsNullOrEmpty(resID))
                        continue;
                    UseDefaultSuit = false; 
                    mPartDataArray[slotType] = new GoodsLoadData() { resID = resID, data = goodsData, vo = goodvo };
                }
				return mPartDataArray;
			}
		}
	}
}
