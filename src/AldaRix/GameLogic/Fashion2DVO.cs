/*
 * Loads appearance items such as head frames and chat bubbles, turning the packed Ability and
 * Time1 to Time4 strings into dictionaries of attributes and of item requirements. Per-sex icon
 * and model paths are chosen by index, with a fallback to the first entry. ShowHeadUrl picks a
 * head image in this order: an explicit URL, then the configured path for the role's head
 * appearance, then the occupation's default icon. CheckRedPoint checks the configured items
 * against the player's appearance info and item counts and sets one red dot for each of four
 * appearance types. FashionSellVO reads a sale price on top of the base table fields.
 */
using AldaRix.GameLogic;
using Server.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Mellalia.Xml;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 人物外观VO
    /// </summary>
    public class Fashion2DVO : TableVO
    {
        public int Sort;        // 编号			
        public int Type;        // 类型			
        public string Name;     // 名称			
        public string[] Icon;   // 图标			
        public int ResourceType;   // 模型类型			
        public string[] ResourcePath; // 模型路径			
        public string Info;     // 描述			
        public string Ability;  // 属性			
        public int Score;       // 战力
        public int UnlockType;  // 开启方式  1  通过其他方式获取开启  2 通过元宝   3 通过头像框开启  4 以上几种均可开启			
        public string UnlockTips;   // 开启描述			
        public string RechargeTips; // 开启元宝的描述			
        public int ViewID;      // 主城视图ID
        public bool Hide = false;   // 是否显示
        public string Time1;        // 激活道具
        public string Time2;        // 续费道具
        public string Time3;        // 周
        public string Time4;        // 月
        public int[] Occupation;    // 职业ID限制 1-6代表6个职业，0或不填代表无限制
        public float scale;         // 精灵主视图 外形curRo.transform.localScale
        public Dictionary<int, float> Attributes = new Dictionary<int, float>();
        public Dictionary<int, int> Time1s = new Dictionary<int, int>();
        public Dictionary<int, int> Time2s = new Dictionary<int, int>();
        public Dictionary<int, int> Time3s = new Dictionary<int, int>();
        public Dictionary<int, int> Time4s = new Dictionary<int, int>();
        /// <summary>
        /// Filled in CopyFrom with a copy of Occupation's values for list-based checks.
        /// </summary>
        public List<int> Occupations = new List<int>();

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Sort = xml.GetAttributeInt("Sort", -1);
            Type = xml.GetAttributeInt("Type", -1);
            Name = xml.GetAttributeStr("Name");
            Icon = xml.GetAttributeStringArray("Icon", '|');
            ResourceType = xml.GetAttributeInt("ResourceType", -1);
            ResourcePath = xml.GetAttributeStringArray("ResourcePath", '|');
            Info = xml.GetAttributeStr("Info");
            Ability = xml.GetAttributeStr("Ability");
            Score = xml.GetAttributeInt("Score", -1);
            UnlockType = xml.GetAttributeInt("UnlockType", -1);
            UnlockTips = xml.GetAttributeStr("UnlockTips");
            RechargeTips = xml.GetAttributeStr("RechargeTips");
            ViewID = xml.GetAttributeInt("ViewID", -1);
            Time1 =  xml.GetAttributeStr("Time1");
            Time2 = xml.GetAttributeStr("Time2");
            Time3 = xml.GetAttributeStr("Time3");
            Time4 = xml.GetAttributeStr("Time4");
            Occupation = xml.GetAttributeIntArray("Occupation", ',');
            scale = xml.GetAttributeFloat("Scale", -1);
            // Only a value above 0 hides the item; a missing attribute reads as -1.
            Hide = xml.GetAttributeInt("Hide", -1) > 0;

            for (int i = 0; i < Occupation.Length; i++)
            {
                Occupations.Add(Occupation[i]);
            }

            // Ability is 'type,value' pairs separated by '|'; entries without exactly two parts
            // are skipped, and a number that fails to parse becomes 0. Types must not repeat,
            // since Dictionary.Add throws on a duplicate key. For example '1,100|3,2.5' gives {1:
            // 100, 3: 2.5}.
            string[] strs = Ability.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string[] strs2 = strs[i].Split(',');
                if (strs2.Length != 2)
                {
                    continue;
                }
                int key;
                float value;
                int.TryParse(strs2[0], out key);
                float.TryParse(strs2[1], out value);
                Attributes.Add(key, value);
            }
            // Time1 to Time4 use the same pair format with whole numbers, item ID then required
            // count, and GetEnough checks them; '1001,2|1002,1' needs two of item 1001 and one of
            // item 1002.
            strs = Time1.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string[] strs2 = strs[i].Split(',');
                if (strs2.Length != 2)
                {
                    continue;
                }
                int key;
                int value;
                int.TryParse(strs2[0], out key);
                int.TryParse(strs2[1], out value);
                Time1s.Add(key, value);
            }
            strs = Time2.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string[] strs2 = strs[i].Split(',');
                if (strs2.Length != 2)
                {
                    continue;
                }
                int key;
                int value;
                int.TryParse(strs2[0], out key);
                int.TryParse(strs2[1], out value);
                Time2s.Add(key, value);
            }

            // Follows the same rules as Time1: malformed entries are skipped, unparsable numbers
            // become 0, and item IDs must not repeat.
            strs = Time3.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string[] strs2 = strs[i].Split(',');
                if (strs2.Length != 2)
                {
                    continue;
                }
                int key;
                int value;
                int.TryParse(strs2[0], out key);
                int.TryParse(strs2[1], out value);
                Time3s.Add(key, value);
            }

            strs = Time4.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                string[] strs2 = strs[i].Split(',');
                if (strs2.Length != 2)
                {
                    continue;
                }
                int key;
                int value;
                int.TryParse(strs2[0], out key);
                int.TryParse(strs2[1], out value);
                Time4s.Add(key, value);
            }
        }

        public string GetName_Language() 
        { 
            return MultiLangModule.GetLangConfig(Name);
        }
        public string GetInfo_Language() 
        {
            return MultiLangModule.GetLangConfig(Info);
        }
        public string GetRechargeTips_Language() 
        {
            return MultiLangModule.GetLangConfig(RechargeTips);
        }

        public string GetIcon(int sex)
        {
            // A null or empty array gives an empty string.
            if (Icon == null || Icon.Length < 1) { return string.Empty; }

            // 问题1 ： 参数数可能会大于数组长度
            // 问题2 ： 参数只能是0 或1
            if (sex >= 0 && sex < Icon.Length)
            {
                // sex is used directly as an index; any value outside the array, such as 2 with
                // two icons or -1, falls back to Icon[0].
                return Icon[sex];
            }
            else
            {
                return Icon[0];
            }
        }

        public string GetResourcePath(int sex)
        {
            // Uses the same fallback as GetIcon; an empty result makes ShowHeadUrl use the
            // occupation's default head icon.
            if (ResourcePath == null || ResourcePath.Length < 1) { return string.Empty; }

            // 问题1 ： 参数数可能会大于数组长度
            // 问题2 ： 参数只能是0 或1
            if (sex >= 0 && sex < ResourcePath.Length)
            {
                return ResourcePath[sex];
            }
            else
            {
                return ResourcePath[0];
            }
        }

        // 根据性别重载ShowHeadUrl
        public static void ShowHeadUrl(int sex, TMImage tMImage, Fashion2DRoleData fashion2DRoleData, int occ, string HeadURL)
        {
            // A null target ends the call before any lookup.
            if (tMImage == null)
            {
                return;
            }
            //- 1, HeadURL 不为空，则直接通过URL显示
            if (!string.IsNullOrEmpty(HeadURL))
            {
                tMImage.SetSprite(HeadURL, true);
            }
            else
            {
                //- 2.1, 通过数据获取信息为空
                if (fashion2DRoleData == null)
                {
                    tMImage.SetSprite(OccupationVO.GetHeadIcon(occ, sex), true);
                }
                else
                {
                    //- 2.2, 数据不为空,则判断是否通过VO获取 
                    Fashion2DVO vo = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DRoleData.HeadIcon);
                    // HeadIcon in the role data is used as the Fashion2DVO ID; an unknown ID, like
                    // a missing role data object, falls back to the occupation icon.
                    if (vo != null)
                    {
                        // GetResourcePath is called twice here, once to test for an empty path and
                        // once to load it; both calls return the same entry.
                        if (string.IsNullOrEmpty(vo.GetResourcePath(sex)))
                        {
                            tMImage.SetSprite(OccupationVO.GetHeadIcon(occ, sex), true);
                        }
                        else
                        {
                            tMImage.SetSprite(vo.GetResourcePath(sex), true, true);
                        }
                    }
                    else
                    {
                        tMImage.SetSprite(OccupationVO.GetHeadIcon(occ, sex), true);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same priority as the TMImage overload, but sets the button's sprite through
        /// SetSpriteSync and reads the resource path only once.
        /// </summary>
        public static void ShowHeadUrl(int sex, TMButton tMImage, Fashion2DRoleData fashion2DRoleData, int occ, string HeadURL)
        {
            if (tMImage == null)
            {
                return;
            }
            //- 1, HeadURL 不为空，则直接通过URL显示
            if (!string.IsNullOrEmpty(HeadURL))
            {
                tMImage.SetSpriteSync(HeadURL);
            }
            else
            {
                //- 2.1, 通过数据获取信息为空
                if (fashion2DRoleData == null)
                {
                    tMImage.SetSpriteSync(OccupationVO.GetHeadIcon(occ, sex));
                }
                else
                {
                    //- 2.2, 数据不为空,则判断是否通过VO获取 
                    Fashion2DVO vo = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DRoleData.HeadIcon);
                    if (vo != null)
                    {
                        string path = vo.GetResourcePath(sex);
                        if (string.IsNullOrEmpty(path))
                        {
                            tMImage.SetSpriteSync(OccupationVO.GetHeadIcon(occ, sex));
                        }
                        else
                        {
                            tMImage.SetSpriteSync(path);
                        }
                    }
                    else
                    {
                        tMImage.SetSpriteSync(OccupationVO.GetHeadIcon(occ, sex));
                    }
                }
            }
        }

        public static void CheckRedPoint()
        {
            Dictionary<int, Fashion2DVO>.Enumerator it = ConfigVO<Fashion2DVO>.Instance.GetData().GetEnumerator();
            // There is one flag per appearance type; once a type's flag is set, later items of
            // that type are skipped because they cannot change the result.
            bool Head = false;
            bool HeadBack = false;
            bool ChatPop = false;
            bool NameSymbol = false;

            // Fetched once before the loop, and it must not be null, because the loop calls
            // ContainsKey on it.
            Dictionary<int, MsgFashiondInfo> _dicFashion = GetAllFashion2dInfo();
            while (it.MoveNext())
            {
                Fashion2DVO vo = it.Current.Value;
                if (Head && vo.Type == (int)Fashion2dSettingLable.Head)
                {
                    continue;
                }
                if (HeadBack && vo.Type == (int)Fashion2dSettingLable.HeadBack)
                {
                    continue;
                }
                if (ChatPop && vo.Type == (int)Fashion2dSettingLable.ChatPop)
                {
                    continue;
                }
                if (NameSymbol && vo.Type == (int)Fashion2dSettingLable.NameSymbol)
                {
                    continue;
                }
                bool haveLook = false;
                bool isnew = false;
                if (_dicFashion.ContainsKey(vo.ID))
                {
                    MsgFashiondInfo info = _dicFashion[vo.ID];
                    // A use state below 1 counts as not active; a missing entry is treated the
                    // same way.
                    if (info.fUseState < 1)
                    {
                        haveLook = true;                    //如果有这个外观信息，但是外观状态是小于1 ==> 外观没有激活==>红点
                    }
                    isnew = info.IsNEW;
                }
                else
                {
                    haveLook = true;//如果没有该外观信息==>外观没有激活==>红点
                }
                // An item matters only if it is not active or is marked new; an active item that
                // is already seen is skipped.
                if (!haveLook && !isnew)
                {
                    continue;
                }
                // A new item lights its type at once; otherwise the player must hold every item of
                // at least one of the four requirement sets. For example, Time1s {1001: 2} with
                // two of item 1001 in stock lights the dot.
                bool enough = isnew || Fashion2DVO.GetEnough(vo.Time1s) || Fashion2DVO.GetEnough(vo.Time2s) || Fashion2DVO.GetEnough(vo.Time3s) || Fashion2DVO.GetEnough(vo.Time4s);
                if (enough)
                {
                    switch ((Fashion2DVO.Fashion2dSettingLable)vo.Type)
                    {
                        // Type 0 and types outside 1 to 4 set no flag, so such items never light a
                        // dot.
                        case Fashion2dSettingLable.none:
                            break;
                        case Fashion2dSettingLable.Head:
                            Head = true;
                            break;
                        case Fashion2dSettingLable.HeadBack:
                            HeadBack = true;
                            break;
                        case Fashion2dSettingLable.ChatPop:
                            ChatPop = true;
                            break;
                        case Fashion2dSettingLable.NameSymbol:
                            NameSymbol = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            // All four dots are written on every call, so a dot whose condition no longer holds is
            // switched off.
            RedDotModule.Instance.SetRedDotActive(RedDotId.ZB2D_Head, Head);
            RedDotModule.Instance.SetRedDotActive(RedDotId.ZB2D_HeadBack, HeadBack);
            RedDotModule.Instance.SetRedDotActive(RedDotId.ZB2D_ChatPop, ChatPop);
            RedDotModule.Instance.SetRedDotActive(RedDotId.ZB2D_NameSymbol, NameSymbol);
        }

        public static bool GetEnough(Dictionary<int, int> Time1s)
        {
            bool enough = true;
            // No requirements counts as not enough, so an empty requirement set can never light a
            // dot.
            if (Time1s == null || Time1s.Count <= 0)
            {
                return false;
            }
            Dictionary<int, int>.Enumerator it = Time1s.GetEnumerator();
            while (it.MoveNext())
            {
                // Counts include the warehouse, and the loop stops at the first item held short.
                // With {1001: 2, 1002: 1} and one of item 1001 in stock, the result is false
                // without checking 1002.
                int count = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(it.Current.Key, false);
                if (count < it.Current.Value)
                {
                    enough = false;
                    break;
                }
            }
            return enough;
        }

        public static Dictionary<int, MsgFashiondInfo> GetAllFashion2dInfo()
        {
            // The module and method are named by strings, so they must match the target's full
            // type name and method name exactly. The result is cast to the dictionary type, and
            // the cast throws if the result is any other type.
            return (Dictionary<int, MsgFashiondInfo>)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.Fashion2DModule", "GetAllFashion2dInfo");
        }

        /// <summary>
        /// Values match the Type column and decide which of the four red dots an item feeds in
        /// CheckRedPoint.
        /// </summary>
        public enum Fashion2dSettingLable     //幻饰界面的下面4个菜单对应的类型
        {
            none = 0,
            Head = 1,//头像外框
            HeadBack = 2,//头像背景框
            ChatPop = 3,//尖语气泡
            NameSymbol = 4,//名称显示符
        }
    }

    /// <summary>
    /// 幻装售卖
    /// </summary>
    public class FashionSellVO : TableVO
    {
        public int CoinType;
        public int CoinNum;

        /// <summary>
        /// Runs the base parsing first, then reads the coin type and amount, each of which is -1
        /// when absent.
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            CoinType = xml.GetAttributeInt("CoinType", -1);
            CoinNum = xml.GetAttributeInt("CoinNum", -1);
        }
    }
}
