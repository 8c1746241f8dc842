/*
 * Computes combat-power scores for item data by combining the item's own values with config table
 * lookups. GetGoodsDataCombatForce is the main entry: it returns early for archangel equipment,
 * star-soul items (which go to GetXingHunCombatForce), wings (which go to the hotfix interface)
 * and the ZHUANSHI category. For all other items it adds up several bonuses on top of the base
 * power. Every method is static and stateless. A null item, or a config row that is not found,
 * yields zero or skips that one contribution.
 */
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
	public class CombatforceCtr
	{


		public static double GetXingHunCombatForce(Server.Data.GoodsData data, bool isSaved = true)
		{
			double result = 0.0;

			if (data == null)
			{
				return result;
			}
			GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
			XingHunBasicVO vo = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);

			if (null == good || null == vo)
			{
				return result;
			}

			for (int i = 0; i < vo.BasicInfoList.Count; i++)
			{
				// Each base attribute grows linearly with forge level and is then scaled by its
				// power coefficient. For example, AttrValue 100, Forge_level 3, LvUpAddProValList
				// 20 and ZhanLiCoe 0.5 give (100+2*20)*0.5 = 70. LvUpAddProValList is indexed in
				// parallel, so it must be at least as long as BasicInfoList.
				result += (vo.BasicInfoList[i].AttrValue + (data.Forge_level - 1) * vo.LvUpAddProValList[i]) * vo.BasicInfoList[i].ZhanLiCoe;
			}
			// Only the first activedNum wash slots count, and that number depends on the forge
			// level; later slots are ignored even if they are filled.
			int activedNum = XingMingManager.GetActivedAttrNum(data.Forge_level);
			// isSaved chooses between the committed wash results and the not-yet-saved list, so
			// the two sets can be scored the same way.
			if (isSaved)
			{
				for (int i = 0; i < data.Star_WashProps.Count; i++)
				{
					if (i >= activedNum)
						break;
					XingHunAddPropertyVO propVO = ConfigVO<XingHunAddPropertyVO>.Instance.GetData(data.Star_WashProps[i].PropID);
					if (null == propVO)
						continue;
					// PropValue is read as a percentage of MaxValue; the 100d keeps the division
					// in floating point. For example, PropValue 50, MaxValue 200 and ZhanLi 2 add
					// 0.5*200*2 = 200.
					result += data.Star_WashProps[i].PropValue / 100d * propVO.MaxValue * propVO.ZhanLi;
				}
			}
			else
			{
				for (int i = 0; i < data.Star_Wash_NotSaveProps.Count; i++)
				{
					if (i >= activedNum)
						break;
					XingHunAddPropertyVO propVO = ConfigVO<XingHunAddPropertyVO>.Instance.GetData(data.Star_Wash_NotSaveProps[i].PropID);
					if (null == propVO)
						continue;
					result += data.Star_Wash_NotSaveProps[i].PropValue / 100d * propVO.MaxValue * propVO.ZhanLi;
				}
			}
			return result;
		}

		public static int GetBaoShiCombatForce(Server.Data.GoodsData data)
		{
			if (null != data)
			{
				GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
				if (null != good)
				{
					// Gem power is the flat ZhanLi from the goods config, with no per-item
					// scaling.
					return good.ZhanLi;
				}
			}
			return 0;
		}
		
        /// <summary>
        /// 获取普通装备战斗力
        /// </summary>
        /// <param name="data">物品数据</param>
        public static double GetGoodsDataCombatForce(Server.Data.GoodsData data, bool isSelf = true)
        {
            double ZhanLi = 0;

            if (data == null)
            {
                return ZhanLi;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if (goodVO == null)
            {
                return ZhanLi;
            }
            // Archangel equipment with a develop row skips every bonus below. Without a row it
            // falls through to the normal path.
            if (GoodsManager.IsArchangelEquipments(goodVO))
            {
                var angelVO = ConfigVO<AngelDevelopVO>.Instance.GetData(goodVO.ID);
                if (angelVO != null)
                {
                    var angelPower = 0;

                    // The last AttribList entry counts only when the list has exactly three
                    // entries. The float is truncated to int.
                    if (!AldaRix.GameFramework.UtilityFunctions.IsNullOrEmpty<float>(angelVO.AttribList) && angelVO.AttribList.Count == 3) angelPower += (int)angelVO.AttribList[angelVO.AttribList.Count - 1];

                    angelPower += angelVO.AmplifyValue;

                    return angelPower;
                }
            }
            if (goodVO.Categoriy == (int)PACK_CATEGORY.XINGMING)
            {
                ZhanLi = GetXingHunCombatForce(data, isSelf);
                return ZhanLi;
            }
            if (goodVO.Categoriy == (int)PACK_CATEGORY.WING)
            {
                ZhanLi = Game.Hotfix.Interface.WingHotfixGameInterface.GetZhanDouLi(data);
                return ZhanLi;
            }
            if (goodVO.Categoriy == (int)PACK_CATEGORY.ZHUANSHI)
            {
                return 0;
            }
            int zhanli = goodVO.ZhanLi;
            // Mount equipment uses suit ids offset by 1000 in the upgrade table, so NewSuitID 5
            // looks up 1005.
            int newSuitID = EquipManager.IsMountEquip(goodVO) ? goodVO.NewSuitID + 1000 : goodVO.NewSuitID;
            EquipUpgradeVO equipUpdateVO = EquipUpgradeVO.GetVOBySuitId(newSuitID, data.Forge_Star);
            if (equipUpdateVO != null)
                zhanli += (int)(zhanli * equipUpdateVO.BaseAttrUp);
            ZhanLi = Math.Max(0, zhanli);

            EquipeAdvanceNewVO equipeAdvanceVo = EquipeAdvanceNewVO.GetVoByJieShu(data.JieShu);


            //卓越战力
            if (data.ExcellenceDic != null && data.ExcellenceDic.Count > 0)
            {
                //要计算的是所有卓越属性随机数乘以数值乘以战力系数
                Dictionary<long, double>.Enumerator iterator = data.ExcellenceDic.GetEnumerator();

                double attrPower = 0;

                while (iterator.MoveNext())
                {
                    KeyValuePair<long, double> kv = iterator.Current;

                    //根据 装备ID 和 属性ID 获取 VO；
                    ExcellentPropVO vo = ExcellentPropVO.GetVoByGoodsDataExcellenceDicKey(kv.Key, goodVO.NewSuitID);
                    // Entries with a value of zero or less, or with no matching config row, add
                    // nothing.
                    if (vo != null && kv.Value > 0)
                    {
                        //获取属性战力==对应战力系数*属性具体数据
                        attrPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(vo.ExcellentPropKey, vo.AttrType, kv.Value);
                        ZhanLi += attrPower;
                    }
                }
            }

            if (data.Lucky >= 1)//装备幸运一级增加一定战力
            {
                string content = ConfigSystemParam.GetSystemParamByName("EquipLucky", true);
                if (!string.IsNullOrEmpty(content))
                {
                    string[] lukyParams = content.Split(new char[] { ',' });
                    // EquipLucky must have exactly three comma-separated fields, and the third is
                    // the bonus. It is added once whatever the luck level above zero. A
                    // non-numeric third field makes float.Parse throw.
                    if (lukyParams != null && lukyParams.Length == 3)
                    {
                        float zhanliNum = float.Parse(lukyParams[2]);
                        ZhanLi += zhanliNum;
                    }
                }
            }

            ExclusiveEquipVO voTemp = null;
            // Items that have a server Id and need no identification look up their exclusive
            // config by ZhuanShuID alone. Otherwise a ZhuanShuID of zero or less falls back to
            // GoodsID.
            if (data.Id > 0 && !GoodsManager.IsNeedJianDing(data, false, false))
            {
                voTemp = ConfigVO<ExclusiveEquipVO>.Instance.GetData(data.ZhuanShuID);
            }
            else
            {
                voTemp = ConfigVO<ExclusiveEquipVO>.Instance.GetData(data.ZhuanShuID > 0 ? data.ZhuanShuID : data.GoodsID);
            }

            //专属装备
            if (voTemp != null && voTemp.exclusiveEquipAtts.Count > 0)
            {
                for (int idx = 0; idx < voTemp.exclusiveEquipAtts.Count; idx++)
                {
                    ExclusiveEquipAtt att = voTemp.exclusiveEquipAtts[idx];
                    ZhanLi += att.ZhanLi;
                }
            }

            //天使武器战力
            AngelDevelopVO angel = AngelDevelopVO.GetVoByWeaponID(data.GoodsID);
            if (angel != null)
            {
                // AngelsAttr holds "|"-separated entries of comma fields, where the third field is
                // power. For example, "a,b,30|c,d,15" adds 45. Entries with fewer than three
                // fields are skipped, and an unparseable power adds 0.
                string[] attArray = angel.AngelsAttr.Split(new char[] { '|' });
				for(int i=0;i< attArray.Length ;i++)
                {
                    string[] att = attArray[i].Split(new char[] { ',' });

                    if (att.Length < 3)
                    {
                        continue;
                    }
                    int zl = 0;
                    int.TryParse(att[2], out zl);
                    ZhanLi += zl;
                }
            }

            if (data.EquipAwakeLevel > 0)
            {
                // Awakening power comes from a reflective static call into the hotfix module,
                // passing goods id and awake level. The returned object is cast to int.
                ZhanLi += (int)HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.EquipTipExtend", "GetZhanLi",
					new object[] { data.GoodsID, data.EquipAwakeLevel });
            
			}

			// Clamps the total so that negative contributions can never produce a score below
			// zero.
			return Math.Max(0, ZhanLi);
        }


        /// <summary>
        /// 获取卓越战力
        /// </summary>
        /// <param name="data">物品数据</param>
        public static double GetZhuoYueCombatForce(Server.Data.GoodsData data)
        {
            if (data == null)
            {
                return 0;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if (goodVO == null)
            {
                return 0;
            }
            // Sums only the excellence attributes, using the same lookup and positive-value rule
            // as the excellence step of GetGoodsDataCombatForce.
            double currentdataZhanLi = 0;
            //卓越战力
            if (data.ExcellenceDic != null && data.ExcellenceDic.Count > 0)
            {
                //要计算的是所有卓越属性随机数乘以数值乘以战力系数
                Dictionary<long, double>.Enumerator iterator = data.ExcellenceDic.GetEnumerator();

                double attrPower = 0;

                while (iterator.MoveNext())
                {
                    KeyValuePair<long, double> kv = iterator.Current;

                    //根据 装备ID 和 属性ID 获取 VO；
                    ExcellentPropVO vo = ExcellentPropVO.GetVoByGoodsDataExcellenceDicKey(kv.Key, goodVO.NewSuitID);
                    if (vo != null && kv.Value > 0)
                    {
                        //获取属性战力==对应战力系数*属性具体数据
                        attrPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(vo.ExcellentPropKey, vo.AttrType, kv.Value);
                        currentdataZhanLi += attrPower;
                    }
                }
            }
            return currentdataZhanLi;
        }

		public static double GetWingCombatForce(int chibangId,int starLevel,bool isBase=true)
		{
			double result = 0;

			return Math.Max(0, result);
		}
	}
}
