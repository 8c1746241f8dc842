/*
 * Describes one step of a novice guide loaded from a table row and decides when that step may
 * fire. CopyFrom reads the row's attributes, then builds dictTriggerConstData, a map from trigger
 * type to integer values, out of the UI view ID and the two TouchType/Condition pairs. It also
 * takes mLevelLimit from that map's Level entry. IsTrigger and the Check methods read the map
 * together with role data in Global.Data, so CopyFrom must run before any of them. The static
 * helpers look up rows in the shared ConfigVO<GameNoviceGuideVO> pool, either by ID or by group
 * and step.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 新手引导VO
    /// </summary>
    public class GameNoviceGuideVO : TableVO
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        public int GroupID;
        /// <summary>
        /// 文本显示名称key
        /// </summary>
        public string Name_Key;
        /// <summary>
        /// Resolved through MultiLangModule on every read, so it follows the current language
        /// rather than a value cached at load.
        /// </summary>
        public string Name { get { return MultiLangModule.GetLangConfig(Name_Key); } }
        /// <summary>
        /// 步骤
        /// </summary>
        public int Step;

        /// <summary>
        /// 引导类型
        /// </summary>
        public int GuideType;
        /// <summary>
        /// 界面ID
        /// </summary>
        public int UIViewID;
        /// <summary>
        /// 触发类型1
        /// </summary>
        public int TouchType1;
        /// <summary>
        /// 触发条件1
        /// </summary>
        public string Condition1;
        /// <summary>
        /// 触发类型2
        /// </summary>
        public int TouchType2;
        /// <summary>
        /// 触发条件2
        /// </summary>
        public string Condition2;

        /// <summary>
        /// Integer forms of Condition1 and Condition2, made with Global.SafeConvertToInt32 in
        /// CopyFrom; the trigger map is built from the string forms instead.
        /// </summary>
        public int iCondition1;
        public int iCondition2;

        /// <summary>
        /// 是否可跳过
        /// </summary>
        public bool IsHaveSkip;
        /// <summary>
        /// 操作组件
        /// </summary>
        public string GuideWidget;
        /// <summary>
        /// 箭头位置
        /// </summary>
        public int ArrowPosition;
        /// <summary>
        /// 文本位置
        /// </summary>
        public int TextPosition;
        /// <summary>
        /// 文本内容key
        /// </summary>
        public string Content_Key;
        public string Content { get { return MultiLangModule.GetLangConfig(Content_Key); } }

        /// <summary>
        /// 特效ID
        /// </summary>
        public int EffectID;
        //语音存储的字段
        public string Voice;

        /// <summary>
        /// 是否提示条件组指引 暂定可接任务 可完成任务的时候不播放完毕后隐藏
        ///                   当前引导条件类型为1的时候启用
        /// </summary>
        public bool IsLoop;
        /// <summary>
        /// 是否装备指引 暂定应用到可接任务  1为是 2为不是
        /// </summary>
        public bool IsGoodsGuide;

        /// <summary>
        /// Per-occupation goods IDs split from the '|'-separated Goods attribute;
        /// GetCurrentOccGoodId indexes it by the role's occupation index.
        /// </summary>
        public string[] Goods;

        /// <summary>
        /// True when the ContinueLook attribute is 1 or more.
        /// </summary>
        public bool IsContinueLook;

        /// <summary>
        /// 摆放区域
        /// </summary>
        public Vector2 AddRectSize;
        /// <summary>
        /// 点操作区域时 是否可以关闭当前引导
        /// </summary>
        public bool clickOtherRectIsCloseCurrentGuide;
		
        /// <summary>
        /// IsTrigged and IsClicked are runtime state that CopyFrom does not read; they stay false
        /// until other code sets them.
        /// </summary>
        public bool IsTrigged;
        public bool IsClicked;
        /// <summary>
        /// NextGuideVO and FirstVOInGroup link rows at run time; CopyFrom leaves them null.
        /// </summary>
        public GameNoviceGuideVO NextGuideVO; // 一步引导中下一条

        public GameNoviceGuideVO FirstVOInGroup;

        /// <summary>
        /// 删除条件的等级
        /// </summary>
        public int DeleteLevel;
        /// <summary>
        /// 删除条件的任务ID
        /// </summary>
        public int DeleteTask;
        /// <summary>
        /// 是否需要在点击的时候把以前的都关闭
        /// </summary>
        public bool IsBlack;
        /// <summary>
        /// 是否停止播放当前数据
        /// </summary>
        public bool IsOpenUI;

        public bool IsSkipCopy;

        public int ClickCount;

        public Vector2 TextRevise;

        public bool IsEndRouting;

        /// <summary>
        /// When true, GetTriggerConstData does not add UIViewID as an OpenUI trigger; set when the
        /// IsIgnorUITrigger attribute is 1 or more.
        /// </summary>
        public bool IsIgnorUITrigger;

        /// <summary>
        /// UI IDs split from the comma-separated PingUI attribute.
        /// </summary>
        public List<int> PingUIs;

        //触发类型-数据
        public Dictionary<NoviceGuideTriggerType, int[]> dictTriggerConstData;
        /// <summary>
        /// Inclusive [min, max] role level taken from the Level trigger entry; stays null when
        /// there is no Level entry with at least two values, and CheckLevelIsOk then returns false.
        /// </summary>
        public List<int> mLevelLimit;

        public bool IsReconnectContine;

        /// <summary>
        /// 根据tab表里面每行数据   初始化表格中关于新手引导触发条件的数据 
        /// (按理说这个方法应该由平台做)
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            GroupID = xml.GetAttributeInt("GuideGroup", -1);
            Name_Key = xml.GetAttributeStr("Name");
            Step = xml.GetAttributeInt("Step", -1);
            GuideType = xml.GetAttributeInt("GuideWay", -1);
            UIViewID = xml.GetAttributeInt("Function", -1);
            TouchType1 = xml.GetAttributeInt("TouchType1", -1);
            Condition1 = xml.GetAttributeStr("Condition1");
            TouchType2 = xml.GetAttributeInt("TouchType2", -1);
            Condition2 = xml.GetAttributeStr("Condition2");

            iCondition1 = Global.SafeConvertToInt32(Condition1);
            iCondition2 = Global.SafeConvertToInt32(Condition2);

            // Revise holds 'width|height'; for example '120|40' gives AddRectSize (120, 40), while
            // a value with only one part leaves AddRectSize unchanged.
            string str_Value = xml.GetAttributeStr("Revise");
            if (!string.IsNullOrEmpty(str_Value))
            {
                string[] strValue = str_Value.Split('|');

                if (strValue != null && strValue.Length >= 2)
                {
                    AddRectSize = new Vector2(strValue[0].SafeConvertToFloat(), strValue[1].SafeConvertToFloat());
                }
            }

            // Flags read this way are true only when the attribute is exactly 1; any other value
            // gives false.
            IsHaveSkip = xml.GetAttributeInt("Skip", -1) == 1;
            IsReconnectContine = xml.GetAttributeInt("IsReconnectContine", -1) == 1;
            GuideWidget = xml.GetAttributeStr("GuideWidget");
            ArrowPosition = xml.GetAttributeInt("ArrowPosition", -1);
            TextPosition = xml.GetAttributeInt("TextPosition", -1);
            Content_Key = xml.GetAttributeStr("Content");
            EffectID = xml.GetAttributeInt("Effect", -1);
            IsGoodsGuide = xml.GetAttributeInt("GoodsGuide", -1) == 1;
            IsLoop = xml.GetAttributeInt("IsLoop", -1) == 1;
            // Unlike the flags compared with == 1, this one accepts any value of 1 or more.
            IsIgnorUITrigger = xml.GetAttributeInt("IsIgnorUITrigger", -1) >= 1;
            DeleteLevel = xml.GetAttributeInt("DeleteLevel", -1);
            DeleteTask = xml.GetAttributeInt("DeleteTask", -1);
            IsBlack = xml.GetAttributeInt("IsBlack", -1) == 1;
            // This flag is true only when the attribute reads 0, the reverse of the neighbouring
            // flags.
            IsOpenUI = xml.GetAttributeInt("IsOpenUI", -1) == 0;
            IsSkipCopy = xml.GetAttributeInt("IsSkipCopy", -1) == 1;
            Goods = xml.GetAttributeStringArray("Goods", '|');
            IsContinueLook = xml.GetAttributeInt("ContinueLook", -1) >= 1;
            ClickCount = xml.GetAttributeInt("ClickCount", -1);
            // Same 'x|y' form as Revise; for example '0|-20' gives TextRevise (0, -20).
            string textRevise = xml.GetAttributeStr("TextRevise");
            if (!string.IsNullOrEmpty(textRevise))
            {
                string[] strValue = textRevise.Split('|');

                if (strValue != null && strValue.Length >= 2)
                {
                    TextRevise = new Vector2(strValue[0].SafeConvertToFloat(), strValue[1].SafeConvertToFloat());
                }
            }
            IsEndRouting = xml.GetAttributeInt("EndRouting", -1) >= 1;
            // Must come after UIViewID, IsIgnorUITrigger and both TouchType/Condition pairs are
            // read, because GetTriggerConstData builds the map from those fields.
            dictTriggerConstData = GetTriggerConstData();
            int[] cValue;
            // With a Level entry parsed from '10,30', mLevelLimit becomes [10, 30]; a Level entry
            // with a single value leaves mLevelLimit as it was.
            if (dictTriggerConstData.TryGetValue(NoviceGuideTriggerType.Level, out cValue))
            {
                if (cValue != null && cValue.Length >= 2)
                {
                    mLevelLimit = new List<int>();
                    mLevelLimit.Add(cValue[0]);
                    mLevelLimit.Add(cValue[1]);
                }
            }
            PingUIs = xml.GetAttributeIntList("PingUI", ',');
            Voice = xml.GetAttributeStr("Voice");
        }

        /// <summary>
        /// 当前新手引导触发条件数据
        /// </summary>
        public Dictionary<NoviceGuideTriggerType, int[]> DictTriggerConstData
        {
            // Returns the same dictionary instance that IsTrigger reads, not a copy, so changes
            // made through it affect later trigger checks.
            get { return dictTriggerConstData; }
        }

        /// <summary>
        /// 是否是新手的主线任务
        /// </summary>
        /// <returns></returns>
        public bool IsMainLineTask()
        {
            // True only for step 1 of a group whose GuideType is 1 and whose triggers include an
            // UnfinishedMainTask entry.
            return Step == 1 && dictTriggerConstData.ContainsKey(NoviceGuideTriggerType.UnfinishedMainTask) && GuideType == 1;
        }

        /// <summary>
        /// 新手任务主线 新手专用的主线任务
        /// </summary>
        public int MainLineTask
        {
            get
            {
                int[] cValue;
                // Yields the first value of the UnfinishedMainTask entry, or 0 when that entry is
                // missing or empty.
                if (dictTriggerConstData.TryGetValue(NoviceGuideTriggerType.UnfinishedMainTask, out cValue))
                {
                    if (cValue != null && cValue.Length > 0)
                    {
                        return cValue[0];
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// 检查触发条件-等级是否满足
        /// </summary>
        public bool CheckLevelIsOk(int roleLevel)
        {
            if (mLevelLimit == null || mLevelLimit.Count < 2)
                return false;

            // Both bounds are inclusive: with [10, 20], levels 10 and 20 pass and 21 fails.
            return roleLevel >= mLevelLimit[0] && roleLevel <= mLevelLimit[1];
        }

        /// <summary>
        /// 检查触发条件-转生是否满足
        /// </summary>
        /// <returns></returns>
        public bool CheckSchoolIsOk()
        {
            int[] cValue;
            // Compares the role's current Zhuan value with the first value of the Transfer entry;
            // Transfer [2] passes at 2 or above. A missing or empty entry gives false.
            int currentZhuansheng = Global.Data.roleData.Zhuan;

            if (dictTriggerConstData.TryGetValue(NoviceGuideTriggerType.Transfer, out cValue))
            {
                if (cValue != null && cValue.Length > 0)
                {
                    if (currentZhuansheng >= cValue[0])
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否是最高等级
        /// </summary>
        public bool CheckLevelIsToMax(int roleLevel)
        {
            int[] cValue;
            // Reads the Level entry directly rather than mLevelLimit. It is true only when the
            // role level is above the upper bound, so with [10, 20] level 21 gives true and level
            // 20 gives false.
            if (dictTriggerConstData.TryGetValue(NoviceGuideTriggerType.Level, out cValue)) // 特殊处理
            {
                if (cValue == null || cValue.Length < 2)
                    return false;
                else
                {
                    int minLevel = cValue[0];
                    int maxLevel = cValue[1];
                    if (roleLevel > maxLevel)
                        return true;
                    else
                        return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// 如果当前等级大于设置的等级的条件
        /// </summary>
        public bool CheckIsDelCurrentVO()
        {
            int dataRoleLevel = Global.Data.roleData.Level;
            // -1 means no delete level. Otherwise the row counts for deletion once the role level
            // is strictly above DeleteLevel: DeleteLevel 30 gives true at level 31 but not at 30.
            if (DeleteLevel != -1 && dataRoleLevel > DeleteLevel) return true;
            return false;
        }

        /// <summary>
        /// 获取当前职业的物品ID
        /// </summary>
        public string GetCurrentOccGoodId()
        {
            if (Goods == null || Goods.Length == 0)
            {
                return string.Empty;
            }
            int roleOcc = Global.Data.roleData.OccupationID;
            // Goods is ordered by occupation index; when the index is past the end of the array
            // the result is an empty string.
            int index = OccupationVO.GetOccArrayIndexById(roleOcc);
            if (index < Goods.Length)
            {
                return Goods[index];
            }
            return string.Empty;
        }


        /// <summary>
        /// 根据配数据 构造的触发条件 keyType：触发类型  value触发条件
        /// </summary>
        /// <returns></returns>
        public Dictionary<NoviceGuideTriggerType, int[]> GetTriggerConstData()
        {
            // This local map shadows the field; CopyFrom assigns the returned map to the field.
            Dictionary<NoviceGuideTriggerType, int[]> dictTriggerConstData = new Dictionary<NoviceGuideTriggerType, int[]>();

            // The opened UI becomes an OpenUI trigger only when UIViewID is positive and
            // IsIgnorUITrigger is false.
            if (UIViewID > 0 && !IsIgnorUITrigger)
            {
                dictTriggerConstData[NoviceGuideTriggerType.OpenUI] = new int[] { UIViewID }; //加入打开UI显示为触发条件
            }
            if (checkTriggerDataIsSafe(TouchType1, Condition1))
            {
                // Each TouchType is cast directly to NoviceGuideTriggerType and its Condition is
                // split on commas. Entries are written in the order OpenUI, TouchType1,
                // TouchType2, so a later pair with the same type replaces the earlier values.
                dictTriggerConstData[(NoviceGuideTriggerType)TouchType1] = TMTools.ParseStringToIntArray(Condition1, ',');
            }
            if (checkTriggerDataIsSafe(TouchType2, Condition2))
            {
                dictTriggerConstData[(NoviceGuideTriggerType)TouchType2] = TMTools.ParseStringToIntArray(Condition2, ',');
            }

            return dictTriggerConstData;
        }

        /// <summary>
        /// 检测引导触发数据是否是合法的
        /// </summary>
        /// <param name="triggerType"></param>
        /// <param name="constTriggerValue"></param>
        /// <returns></returns>
        public bool checkTriggerDataIsSafe(int triggerType, string constTriggerValue)
        {
            // Trigger types below 1 and empty conditions are rejected, so such a pair adds no
            // entry to the map.
            if (triggerType < 1)
            {
                return false;
            }
            if (string.IsNullOrEmpty(constTriggerValue))
            {
                return false;
            }
            //引导触发类型为1 的检测它子配置
            if (triggerType == 1)
            {
                // Type 1 needs at least two comma-separated parts, such as '10,30'; a single value
                // like '10' is rejected.
                string[] splitArr = constTriggerValue.Split(',');
                if (splitArr == null || splitArr.Length < 2)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsFunctionIconGuide()
        {
            // True when the row targets the FunctionIcon view and GuideWidget converts to a
            // positive integer.
            return UIViewID == (int)AldaRix.GameFramework.UIViewID.FunctionIcon && Global.SafeConvertToInt32(GuideWidget) > 0;
        }

        /// <summary>
        /// 检查触发条件是否满足 
        /// </summary>
        public bool IsTrigger(NoviceGuideTriggerType CurrentTriggerType, bool isFromStart, params object[] triggerparams)
        {
            // Callers pass eleven values in a fixed order, and each is cast with (int), so every
            // one must be a boxed int. Fewer than eleven values returns false.
            if (triggerparams == null || triggerparams.Length < 11)
                return false;

            int roleLevel       = (int)triggerparams[0];//等级条件 
            int roleTaskId      = (int)triggerparams[1];//任务
            int roleUiId        = (int)triggerparams[2];//打开界面
            int customId        = (int)triggerparams[3];//自定义事件类型
            int unfinishedTaskID = (int)triggerparams[4]; //未完成的任务（战车任务）
            int MainTaskUID     = (int)triggerparams[5];//完成的战车任务ID
            int functionId      = (int)triggerparams[6];//进入副本
            int openactivitytip = (int)triggerparams[7];//开启活动
            int branchTaskId    = (int)triggerparams[8]; //新的分支任务完成时的ID
            int addNewTask      = (int)triggerparams[9]; //新加任务
            int systemopen      = (int)triggerparams[10];//检测系统是否开启

            // A row with no trigger entries never fires.
            if (dictTriggerConstData == null || dictTriggerConstData.Count <= 0)
            {
                return false;
            }
            
            // Every entry that is checked must pass, and the first failing one returns false. If
            // every entry is skipped, the result is true.
            foreach (var item in dictTriggerConstData)
            {
                NoviceGuideTriggerType cTriggerType = item.Key;
                int[] cValue = item.Value;
                /** 特殊处理 如果当前发送过来的触发类型是分支任务，那么UI类型的触发都要能走过
                 * 这样才能让引导一步一步的往下走，当OpenUI没有发送过来的时候，找不到该条数据，无法发送办向服务器获取下阶段数据。
                 */
                if (roleUiId == -1 && CurrentTriggerType == NoviceGuideTriggerType.BranchTaskComplete && cTriggerType == NoviceGuideTriggerType.OpenUI)
                {
                   /** 忽略 **/
                   continue;
                }
                else
                {
                    // When isFromStart is false, only an entry whose type is 0 is checked, and all
                    // others are skipped.
                    if (!isFromStart && cTriggerType != 0)
                        continue;
                }
                switch (cTriggerType)
                {
                    case NoviceGuideTriggerType.Level:
                        {
                            if (!CheckLevelIsOk(roleLevel))
                            {
                                return false;
                            }
                            break;
                        }
                    case NoviceGuideTriggerType.InDistance:
                        {
                            // An InDistance entry makes the row fail every time it is checked.
                            return false;
                        }
                    case NoviceGuideTriggerType.Transfer:
                        {
                            if (!CheckSchoolIsOk())
                            {
                                return false;
                            }
                            break;
                        }
                    default:
                        {
                            // For the remaining types, the first configured value is compared with
                            // the matching caller value. A type with no matching branch keeps
                            // currentValue at 0, so it passes only if its configured value is also
                            // 0.
                            int val = 0;
                            if (cValue != null && cValue.Length > 0)
                            {
                                val = cValue[0];
                            }

                            int currentValue = 0;

                            if (cTriggerType == NoviceGuideTriggerType.OpenUI)
                            {
                                currentValue = roleUiId;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.ClickTask)
                            {
                                currentValue = roleTaskId;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.UnfinishedMainTask)
                            {
                                currentValue = unfinishedTaskID;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.MainTaskComplete)
                            {
                                currentValue = MainTaskUID;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.CustomTrigger)
                            {
                                currentValue = customId;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.EnterFuBen)
                            {
                                currentValue = functionId;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.OpenActivityTip)
                            {
                                currentValue = openactivitytip;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.BranchTaskComplete)
                            {
                                currentValue = branchTaskId;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.AddNewtask)
                            {
                                currentValue = addNewTask;
                            }
                            else if (cTriggerType == NoviceGuideTriggerType.SystemOpen)
                            {
                                currentValue = systemopen;
                            }

                            if (cTriggerType == NoviceGuideTriggerType.MainTaskComplete)
                            {
                                // MainTaskComplete passes once the caller's ID reaches the
                                // configured one, so configured 105 passes for 105 and 110; every
                                // other type needs an exact match.
                                if (currentValue < val)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (currentValue != val)
                                {
                                    return false;
                                }
                            }
                            break;
                        }
                }
            }
            return true;
        }

        public static GameNoviceGuideVO GeSchoolconditionVOById(int id)
        {
            // Looks up a single row by its ID in the shared config pool.
            return ConfigVO<GameNoviceGuideVO>.Instance.GetData(id);
        }

        /// <summary>
        /// 根据组 和 步骤 值得到数据  新手引导专用
        /// </summary>
        public static GameNoviceGuideVO GeNoviceGuideVOByGroupId(int groupId, int step)
        {
            // Scans the whole pool and returns the first row whose GroupID and Step both match, in
            // the dictionary's enumeration order; returns null when none match.
            Dictionary<int, GameNoviceGuideVO> _pool = ConfigVO<GameNoviceGuideVO>.Instance.GetData();

            using (var e = _pool.GetEnumerator())
            {
                while (e.MoveNext())
                {
                    GameNoviceGuideVO data = e.Current.Value;

                    //{GuideGroup 组  Step 步骤}
                    if (data.GroupID == groupId && data.Step == step)
                        return data;
                }
            }
            return null;
        }
    }
}
