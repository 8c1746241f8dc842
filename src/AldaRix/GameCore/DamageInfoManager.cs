/*
 * Shows floating combat numbers and result glyphs over sprites. ShowDmgInfo turns a value into
 * text by shifting each character by a per-type offset from FontIndexOffsetMap, or picks one glyph
 * code from SpecialCharIndexMap, and hands both strings to DirectShowText. ShowElementDamageInfo
 * maps a hit type to its element variant and calls ShowDmgInfo after ElementDelayTime.
 * DirectShowText reuses a hidden widget from a pool keyed by animation path, with separate pools
 * for element-typed and plain numbers, plays its animation and sets an expiry time. Update must
 * run every frame to pool or destroy expired widgets, and Init must run once before any display,
 * because both maps are read with the indexer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore {
    /// <summary>
    /// 伤害数字管理器
    /// </summary>
    public class DamageInfoManager {
        /// <summary>
        /// Widgets currently on screen. Update scans this list against each entry's endMillisecs,
        /// and Clear destroys everything in it.
        /// </summary>
        private static List<DmgInfoObj> ActiveDmgInfos = new List<DmgInfoObj>();
        /// <summary>
        /// Hidden plain widgets waiting for reuse, keyed by the animation path from
        /// DamageTipsAnimationVO. Keys stay after Clear; only the lists are emptied.
        /// </summary>
        private static Dictionary<string, List<DmgInfoObj>> DmgInfoTypeCache = new Dictionary<string, List<DmgInfoObj>>();
        /// <summary>
        /// Update and Clear tell an element widget from a plain one with an `as ElementDmgInfoObj`
        /// cast, and put it back into this dictionary instead of DmgInfoTypeCache.
        /// </summary>
        private static Dictionary<string, List<ElementDmgInfoObj>> ElementDmgInfoCache = new Dictionary<string, List<ElementDmgInfoObj>>(); // 属性跳字使用独立缓存
        /// <summary>
        /// Per-type value added to every character code of the number text. For example, with
        /// Normal's 800 the value 123 becomes chars 49, 50, 51 shifted to 849, 850, 851. The code
        /// offset+1 is used as the unit glyph for large values.
        /// </summary>
        public static Dictionary<int, int> FontIndexOffsetMap = new Dictionary<int, int>();
        /// <summary>
        /// Types whose result is drawn as one glyph. The stored value is used directly as the char
        /// code, and it also serves as the suffix glyph for numeric displays of these types.
        /// </summary>
        private static Dictionary<int, int> SpecialCharIndexMap = new Dictionary<int, int>();
        /// <summary>
        /// When false, ShowDmgInfo returns early, except in empire patrol or world PK mode while
        /// the local role is alive. In that case it is forced back to true.
        /// </summary>
        private static bool IsActive = true; //DamageInfoManager是否激活
        public static int MaxCacheNum = 10;//指定类型的缓存数量（ElementHurt独立）
        /// <summary>
        /// A value of -1 means not loaded yet. Any non-positive value makes the getter read the
        /// config again.
        /// </summary>
        private static float elementDelayTime = -1f;
        public static float ElementDelayTime
        {
            // Reads "DamageTips_Delay" from config while the cached value is not positive, and
            // falls back to 0.12 seconds when the config gives nothing positive. After a positive
            // value is cached, the config is not read again.
            get
            {
                if (elementDelayTime <= 0f) {
                    elementDelayTime = UnifiedConfig.SpecialPara.GetFloatData("DamageTips_Delay");
                }
                if (elementDelayTime <= 0f) {
                    elementDelayTime = 0.12f;
                }
                return elementDelayTime;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so calling this a second time without clearing
        /// the maps throws on the first entry. Several types share an offset, for example
        /// ZhuoYueAttack reuses LuckAttack's 900.
        /// </summary>
        public static void Init()
        {
            FontIndexOffsetMap.Add((int)DmgInfoType.XuliAttack, 200);
            FontIndexOffsetMap.Add((int)DmgInfoType.DoubleHurt, 400);
            FontIndexOffsetMap.Add((int)DmgInfoType.ZhuoYueDouble, 500);
            FontIndexOffsetMap.Add((int)DmgInfoType.ZhuoYueDoubleElement, 500);
            FontIndexOffsetMap.Add((int)DmgInfoType.LeaderIgnore, 600);
            FontIndexOffsetMap.Add((int)DmgInfoType.PursuitDouble, 700);
            FontIndexOffsetMap.Add((int)DmgInfoType.Normal, 800);
            // EElementDamage is also in SpecialCharIndexMap. ShowElementDamageInfo passes it as
            // SpecialNumtype, so element digits are shifted by this 800, while the suffix glyph
            // comes from the element type's own SpecialCharIndexMap entry.
            FontIndexOffsetMap.Add((int)DmgInfoType.EElementDamage, 800);  //element numbers use the normal digits
            FontIndexOffsetMap.Add((int)DmgInfoType.LuckAttack, 900);
            FontIndexOffsetMap.Add((int)DmgInfoType.LeaderLucky, 1000);
            FontIndexOffsetMap.Add((int)DmgInfoType.PojiaiAttack, 1100);
            FontIndexOffsetMap.Add((int)DmgInfoType.PursuitIgnoreElement, 1200);

            FontIndexOffsetMap.Add((int)DmgInfoType.PursuitIgnore, 1600);
            FontIndexOffsetMap.Add((int)DmgInfoType.PursuitLucky, 1700);
            FontIndexOffsetMap.Add((int)DmgInfoType.XiShou, 2000);
            FontIndexOffsetMap.Add((int)DmgInfoType.HuiFu, 1900);  //+1900至+2298 为绿色
            //pve跳字
            FontIndexOffsetMap.Add((int)DmgInfoType.ZhuoYueAttack, 900);  //卓悦 和幸运一样使用幸运的基底号码


            // These values are char codes used as they stand, not offsets: ShowDmgInfo casts them
            // straight to char.
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitCounter, 1400);  //追击反击
            SpecialCharIndexMap.Add((int)DmgInfoType.TriggerBlock, 1);  //训练打桩减伤
            SpecialCharIndexMap.Add((int)DmgInfoType.Miss, 4);  //闪避 miss
            SpecialCharIndexMap.Add((int)DmgInfoType.SummonsDefend, 7);  //召唤兽招架
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementNoExtent, 8);  //属性效果不明显
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementBlock, 18);  //属性招架
            SpecialCharIndexMap.Add((int)DmgInfoType.Block, 12);  //招架
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementEffect, 13);  //属性6的效果
            SpecialCharIndexMap.Add((int)DmgInfoType.LeaderInput, 17);  //征带伤害输出

            //pve属性效果
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementDamage, 19);  //属性伤害
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementHurt, 20);  //属性伤害
            SpecialCharIndexMap.Add((int)DmgInfoType.LuckAttackElement, 21);  //幸运属性暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.DoubleHurtElement, 22);  //双倍属性暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.ZhuoYueAttackElement, 23);  //卓悦

            //追击属性效果
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitDmgElement, 26);  //追击属性伤害
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitDoubleElement, 28);  //追击属性双倍暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitLuckyElement, 27);  //追击属性幸运暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitIgnoreElement, 25);  //追击属性无视目标抵抗
            SpecialCharIndexMap.Add((int)DmgInfoType.ZhuoYueDoubleElement, 29);  //追击属性卓悦

            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitDmgEssentialElement, 45); //追击属性元素伤害
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitDoubleEssentialElement, 46);  //追击属性特点属性双倍暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitLuckyEssentialElement, 40);  //追击属性特点属性幸运暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.PursuitIgnoreEssentialElement, 41);  //追击属性特点属性无视目标抵抗
            SpecialCharIndexMap.Add((int)DmgInfoType.ZhuoYueDoubleEssentialElement, 43);  //追击属性特点属性卓悦

            //属性效果
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementDamageEssential, 53);  //属性特点伤害
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementHurtEssential, 54);  //属性特点伤害
            SpecialCharIndexMap.Add((int)DmgInfoType.EElementEffectEssential, 54);
            SpecialCharIndexMap.Add((int)DmgInfoType.LuckAttackEssentialElement, 51);  //特点属性幸运暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.DoubleHurtEssentialElement, 52);  //特点属性双倍暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.ZhuoYueAttackEssentialElement, 52);  //特点属性卓悦
            SpecialCharIndexMap.Add((int)DmgInfoType.PojiaiAttackEssentialElement, 50);  //特点属性破甲
            SpecialCharIndexMap.Add((int)DmgInfoType.TaoZhuangAttackEssentialElement, 52);  //特点套装特点属性卓悦
            SpecialCharIndexMap.Add((int)DmgInfoType.YiJiEssentialElement, 55);  //特点衣柜属性暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.GaoDaEssentialElement, 54);  //特点高达属性暴击
            SpecialCharIndexMap.Add((int)DmgInfoType.PojiaiAttackElement, 50);  //破甲特点属性

            SpecialCharIndexMap.Add((int)DmgInfoType.TeamAttackHit, 61);//客户端新增：合击
            SpecialCharIndexMap.Add((int)DmgInfoType.TeamAttackRelive, 63);//客户端新增：合击追击复活
            SpecialCharIndexMap.Add((int)DmgInfoType.TaoZhuangAttack, 42); //点象限属性套装攻击跳字
            SpecialCharIndexMap.Add((int)DmgInfoType.DunQi, 65);  //遁气
            SpecialCharIndexMap.Add((int)DmgInfoType.ZhangQi, 66);  //涨气

        }
        /// <summary>
        /// Numeric output is a sign, then shifted digits, then an optional unit glyph, all in the
        /// first text, with a suffix glyph in the second text. The type, or SpecialNumtype when
        /// given, must be present in FontIndexOffsetMap for the digit shift. The type must be in
        /// one of the two maps for the suffix, otherwise the Dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static void ShowDmgInfo(Vector3 position, float bodyHeight, DmgInfoType type, long value, bool plusSymbol = false, DmgInfoType SpecialNumtype = DmgInfoType.MaxType, int vElementType = 0, long vElementValue = 0)
        {
            ElementPorpType tElementType = (ElementPorpType)vElementType;
            // This branch also skips the NPC dialog and transfer-sequence checks below, so numbers
            // show in these modes even while IsActive was false.
            if ((GameInstance.Game.GameScene.MapModeReadOnly == MapGameMode.EmpirePatrol || Global.Data.roleData.PKMode == (int)PKMode.WORLD )
                && Global.Data.roleData.LifeV > 0)
            {
                IsActive = true;//巡逻转换，specail情况特殊设置
            }
            else if (!IsActive || GameInstance.LocalData.IsOpenNpcDialog || GameInstance.LocalData.IsPlayingTransferSequence) { return; }

            // Caps the height at 280, then raises the anchor by half of it on z. For example, a
            // bodyHeight of 400 becomes 280 and adds 140.
            if (bodyHeight>280) bodyHeight=280;
            position += new Vector3(0, 0, bodyHeight * 0.5f);
            int specialCharIndex;
            // A type in SpecialCharIndexMap is drawn as its single glyph only when no
            // SpecialNumtype override was passed. TriggerBlock is excluded, so it goes on to the
            // numeric path with a '-' prefix.
            if (SpecialCharIndexMap.TryGetValue((int)type, out specialCharIndex) && SpecialNumtype == DmgInfoType.MaxType && type != DmgInfoType.TriggerBlock) //训练打桩显示数字
            {
                // The glyph goes in the second text and the first text is left empty.
                string specialChar = new string((char)specialCharIndex, 1);
                DirectShowText(position, "", specialChar, type,tElementType, vElementValue);
                return;
            }

            StringBuilder sb = new StringBuilder();
            // The sign is appended before ResetChar runs, so it is shifted by the same offset as
            // the digits, e.g. '+' (43) with HuiFu's 1900 becomes 1943.
            if (plusSymbol && (type == DmgInfoType.XiShou || type == DmgInfoType.HuiFu)) sb.Append('+');
            else if (type == DmgInfoType.LeaderNormal|| type == DmgInfoType.TriggerBlock) sb.Append('-');

            // The override type only chooses the digit offset and unit glyph. The suffix below
            // still uses type.
            DmgInfoType specialType = (SpecialNumtype == DmgInfoType.MaxType ? type : SpecialNumtype);
            // Values from 100000 up are shown in units of 10000 with integer division, e.g. 123456
            // gives "12" shifted, then the glyph offset+1. Smaller values are printed in full. The
            // unit glyph is appended after ResetChar, so it is not shifted again.
            if (value < 100000)
            {
                sb.Append(value);
                ResetChar(sb, specialType);
            }
            else
            {
                sb.Append(value / 10000);
                ResetChar(sb, specialType);
                sb.Append((char)(FontIndexOffsetMap[(int)specialType] + 1));
            }

            StringBuilder suffixChar = new StringBuilder();
            // The suffix glyph comes from the special map when type is in it, otherwise from the
            // type's base offset character itself.
            suffixChar.Insert(0, (char)(SpecialCharIndexMap.ContainsKey((int)type)? SpecialCharIndexMap[(int)type]: FontIndexOffsetMap[(int)type]));

            DirectShowText(position, sb.ToString(), suffixChar.ToString(), type, tElementType, vElementValue);
        }

        /// <summary>
        /// Does nothing when vElementValue is 0 or negative. Otherwise it converts the hit type to
        /// its element counterpart. PoFang falls back to EElementDamage, and any type not listed is
        /// passed on unchanged.
        /// </summary>
        public static void ShowElementDamageInfo(Vector3 position, float bodyHeight, DmgInfoType vNormalDamageType, long vElementValue, int vElementType = 0, bool plusSymbol = false, DmgInfoType SpecialNumtype = DmgInfoType.MaxType)
        {
            if (vElementValue > 0)
            {
                ElementPorpType elementType = (ElementPorpType)vElementType;

                if (vNormalDamageType == DmgInfoType.Normal)
                {
                    vNormalDamageType = DmgInfoType.EElementDamage;
                }
                else if (vNormalDamageType == DmgInfoType.LuckAttack)
                {
                    vNormalDamageType = DmgInfoType.LuckAttackElement;
                }
                else if (vNormalDamageType == DmgInfoType.ZhuoYueAttack)
                {
                    vNormalDamageType = DmgInfoType.ZhuoYueAttackElement;
                }
                else if (vNormalDamageType == DmgInfoType.DoubleHurt)
                {
                    vNormalDamageType = DmgInfoType.DoubleHurtElement;
                }
                else if (vNormalDamageType == DmgInfoType.PursuitDmg)
                {
                    vNormalDamageType = DmgInfoType.PursuitDmgElement;
                }
                else if (vNormalDamageType == DmgInfoType.PursuitDouble)
                {
                    vNormalDamageType = DmgInfoType.PursuitDoubleElement;
                }
                else if (vNormalDamageType == DmgInfoType.PursuitIgnore)
                {
                    vNormalDamageType = DmgInfoType.PursuitIgnoreElement;
                }
                else if (vNormalDamageType == DmgInfoType.PursuitLucky)
                {
                    vNormalDamageType = DmgInfoType.PursuitLuckyElement;
                }
                else if (vNormalDamageType == DmgInfoType.ZhuoYueDouble)
                {
                    vNormalDamageType = DmgInfoType.ZhuoYueDoubleElement;
                }
                else if (vNormalDamageType == DmgInfoType.ZhuoYueIgnore)
                {
                    vNormalDamageType = DmgInfoType.ZhuoYueIgnoreElement;
                }
                else if (vNormalDamageType == DmgInfoType.ZhuoYueLucky)
                {
                    vNormalDamageType = DmgInfoType.ZhuoYueLuckyElement;
                }
                else if (vNormalDamageType == DmgInfoType.PoFang)
                {
                    vNormalDamageType = DmgInfoType.EElementDamage;
                }

                // The delay shows the element number after the normal hit number. Passing
                // EElementDamage as SpecialNumtype keeps the numeric path (the single-glyph branch
                // needs MaxType) and shifts digits by 800. The non-zero elementType sends the
                // widget to the element pool.
                UIHelper.DelayInvokeOnlyOnce(ElementDelayTime, (sender, args) => {
                    ShowDmgInfo(position, bodyHeight, vNormalDamageType, vElementValue, plusSymbol, DmgInfoType.EElementDamage, (int)elementType, 0);
                });
            }
        }

        /// <summary>
        /// Adds the type's offset to every character currently in the builder, in place, including
        /// any sign already appended. The type must be in FontIndexOffsetMap.
        /// </summary>
        private static void ResetChar(StringBuilder sb, DmgInfoType type) {
            int offset = FontIndexOffsetMap[(int)type];
            for (int i = 0; i < sb.Length; i++) {
                sb[i] += (char)offset;
            }
        }

        /// <summary>
        /// vData, looked up by type, supplies the animation path that keys the pools and the
        /// animation names to play. That config must exist for the type.
        /// </summary>
        private static void DirectShowText(Vector3 position, string text, string text2, DmgInfoType type, ElementPorpType vElementType = ElementPorpType.Null, long vElementValue = 0)
        {
            DamageTipsAnimationVO vData = FlatBufferVO<DamageTipsAnimationVO>.Instance.GetData((int)type);

            DmgInfoObj dio = null;

            // Null and AllElement count as "no element" and use the plain pool, as does the
            // default argument.
            if (vElementType != ElementPorpType.Null && vElementType != ElementPorpType.AllElement)
            {
                List<ElementDmgInfoObj> eios = null;

                if (!ElementDmgInfoCache.TryGetValue(vData.AnimationPath, out eios))
                {
                    eios = new List<ElementDmgInfoObj>();
                    ElementDmgInfoCache.Add(vData.AnimationPath, eios);
                }

                ElementDmgInfoObj eio = null;

                // Pops from the end of the pool and drops entries whose obj or widgetComponent
                // tests false. It stops at the first live one, or leaves eio null when the pool
                // runs dry.
                while (eios.Count > 0)
                {
                    eio = eios[eios.Count - 1];

                    eios.RemoveAt(eios.Count - 1);

                    if (eio.obj && eio.widgetComponent)
                    {
                        break;
                    }

                    eio = null;
                }

                // A new widget is built from the animation path only when no live pooled one was
                // found. A reused one is just made visible again.
                if(eio == null)
                {
                    eio = ElementDmgInfoObj.GetNew();

                    eio.InitTemplate(vData.AnimationPath);
                }
                else
                {
                    eio.SetActive(true);
                }

                // Set on every use, because a pooled widget keeps the element type of its previous
                // display.
                eio.ElementType = vElementType;

                dio = eio;
            }
            else
            {
                List<DmgInfoObj> ios = null;

                if (!DmgInfoTypeCache.TryGetValue(vData.AnimationPath, out ios))
                {
                    ios = new List<DmgInfoObj>();
                    DmgInfoTypeCache.Add(vData.AnimationPath, ios);
                }

                while (ios.Count > 0)
                {
                    dio = ios[ios.Count - 1];
                    ios.RemoveAt(ios.Count - 1);
                    if (dio.obj && dio.widgetComponent)
                    {
                        break;
                    }

                    dio = null;
                }

                if(dio == null)
                {
                    dio = DmgInfoObj.GetNew();

                    dio.InitTemplate(vData.AnimationPath);
                }
                else
                {
                    dio.SetActive(true);
                }
            }

            // From here on the widget belongs to ActiveDmgInfos until Update or Clear takes it
            // out.
            ActiveDmgInfos.Add(dio);
            dio.bmText.text = text;
            dio.bmText2.text = text2;

            float animTime = 0f;
            var animNames = vData.AnimNames;
            if (animNames != null)
            {
                int animIndex = 0;
                // With two animation variants, the one at index 1 is used when the anchor projects
                // to the right half of the screen, otherwise index 0.
                if (animNames.Length == 2) //如果存在横竖屏2种动画
                {
                    Vector3 pos;
                    CameraManager.Instance.MainCamera.WorldToScreenPoint(position, out pos, false);
                    if (pos.x > Screen.width * 0.5f) animIndex = 1;
                }
                animTime = dio.widgetComponent.PlayUMGAnimationByName(animNames[animIndex]);
            }
            // Expiry is now plus the animation length in milliseconds plus 100, combined with 1500
            // through Mathf.Minint. With no animation names, animTime stays 0 and the first
            // argument is 100 ms.
            dio.endMillisecs = Time.milliseconds + Mathf.Minint((int)(animTime * 1000 + 100), 1500);
            dio.obj.cachedTransform.position = position;
        }

        /// <summary>
        /// Walks the list backwards so RemoveAt does not shift unvisited entries. An entry expires
        /// once Time.milliseconds passes its endMillisecs.
        /// </summary>
        public static void Update()
        {
            for (int i = ActiveDmgInfos.Count - 1; i >= 0; i--)
            {
                if (ActiveDmgInfos[i].endMillisecs >= Time.milliseconds) continue;

                DmgInfoObj dio = ActiveDmgInfos[i];
                ActiveDmgInfos.RemoveAt(i);
                dio.SetActive(false);

                var eio = dio as ElementDmgInfoObj;

                if (eio != null)
                {
                    // Looks up the pool by the widget's template. Each template keeps at most 30
                    // hidden widgets; any beyond that are destroyed instead of pooled.
                    List<ElementDmgInfoObj> eios = ElementDmgInfoCache[dio.template];

                    if (eios.Count < 30)
                    {
                        eios.Add(eio);
                    }
                    else
                    {
                        if (eio.obj)
                        {
                            eio.obj.Destroy();
                        }
                    }
                }
                else
                {
                    List<DmgInfoObj> dios = DmgInfoTypeCache[dio.template];

                    if (dios.Count < 30)
                    {
                        dios.Add(dio);
                    }
                    else
                    {
                        if (dio.obj)
                        {
                            dio.obj.Destroy();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Destroys on-screen and pooled widgets alike. The pool dictionaries keep their keys with
        /// empty lists, so Update's indexer lookups by template still find an entry.
        /// </summary>
        public static void Clear()
        {
            for (int i = ActiveDmgInfos.Count - 1; i >= 0; i--)
            {
                DmgInfoObj dio = ActiveDmgInfos[i];
                dio.SetActive(false);

                ElementDmgInfoObj eio = dio as ElementDmgInfoObj;

                if (eio != null)
                {
                    if (eio.obj)
                    {
                        eio.obj.Destroy();
                    }
                }
                else
                {
                    if (dio.obj)
                    {
                        dio.obj.Destroy();
                    }
                }
            }
            ActiveDmgInfos.Clear();

            Dictionary<string, List<DmgInfoObj>>.Enumerator typeCacheItr = DmgInfoTypeCache.GetEnumerator();
            while (typeCacheItr.MoveNext())
            {
                List<DmgInfoObj> vDmgInfoObjs = typeCacheItr.Current.Value;

                for (int i = 0; i < vDmgInfoObjs.Count; i++)
                {
                    if (vDmgInfoObjs[i].obj)
                    {
                        vDmgInfoObjs[i].obj.Destroy();
                    }
                }

                vDmgInfoObjs.Clear();
            }

            Dictionary<string, List<ElementDmgInfoObj>>.Enumerator elementCacheItr = ElementDmgInfoCache.GetEnumerator();
            while (elementCacheItr.MoveNext())
            {
                List<ElementDmgInfoObj> vElementDmgInfoObjs = elementCacheItr.Current.Value;

                for (int i = 0; i < vElementDmgInfoObjs.Count; i++)
                {
                    if (vElementDmgInfoObjs[i].obj)
                    {
                        vElementDmgInfoObjs[i].obj.Destroy();
                    }
                }

                vElementDmgInfoObjs.Clear();
            }
        }

        /// <summary>
        /// While BussinessOpView.HideUI is set this returns at once and IsActive keeps its old
        /// value. Otherwise finally sets IsActive even if Clear throws, and the exception is only
        /// logged.
        /// </summary>
        public static void SetActive(bool active)
        {
            if (BussinessOpView.HideUI) return;
            try
            {
                if (!active) Clear();
            }
            catch (Exception e) { Debug.LogException(e); }
            finally { IsActive = active; }
        }
    }
}
