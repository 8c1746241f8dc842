/*
 * Static helpers that sit between the task tables and the game client: they resolve a task's
 * target NPC, monster, map and coordinates, and turn those into tip text, descriptions and
 * auto-pathing requests. The main path starts at ProccessAutoTaskFindRoad, which calls
 * GetTaskTargetID for the current objective and GetTaskDestNPCID for the hand-in NPC.
 * GetTaskTargetID may call ProcessFuBenNPCOrMonster, which swaps in the hand-in NPC when the
 * target lies on a dream, task-copy or other non-normal map. GetTaskRoadPoint repeats that
 * resolution without moving the leader, so the guide arrow can be aimed. Other helpers gate gold
 * spending, check whether a map's resource pack is downloaded, announce equipment stat gains, and
 * compute server-age values from the role's server start day.
 */
using System;
using System.Collections.Generic;
using String = System.String;
using System.IO;

using AldaRix.GameCore ;
using AldaRix.GameFramework;
using Server.Data;
using PELLAREX ;
using ZalbeRia;
using AldaRix.GameData;
using AldaRix.SDKManagement;
using AldaRix.Grid;
using static ZalbeRia.Component;

namespace AldaRix.GameLogic
{
    public static class Super
    {
        /// <summary>
        /// True while a map-download prompt from IsLimitLoadMap is pending. Any further
        /// IsLimitLoadMap call then returns true at once, which keeps a second prompt from
        /// stacking. Only the dialog callbacks and IsLimitLoadMap's own early-out branches set it
        /// back to false.
        /// </summary>
        public static bool limitLoadMapDialogIsVisible;
        public static void ShowRoleManager()
        {

        }
        [Obsolete("Use LeaderTaskDataHelper.FindTaskDataByClass instead")]
        public static bool FindHavingMainTask(int taskClass, out Server.Data.TaskData taskData)
        {
            // Thin forwarder, so callers that still use this name get the same result and out
            // value as LeaderTaskDataHelper.
            return LeaderTaskDataHelper.FindTaskDataByClass(taskClass, out taskData);
        }
        [Obsolete("Use TaskVOLogic.FindNextTask instead")]
        public static TaskVO FindNextTask(TaskClasses taskClass)
        {
            // Thin forwarder to TaskVOLogic.FindNextTask with the same argument.
            return TaskVOLogic.FindNextTask(taskClass);
        }
        public static void HintMainText(string text,bool showOnFullGame = false,bool isShowAni = false)
        {
            // The argument is a language key, not display text: it is localized here before it
            // reaches the green tip box.
            ShowTextTipMessage(Global.GetLang(text), showOnFullGame);
        }


        public static void HintMainTextWithAni(string text)
        {
            // Localizes the key and shows it through the animated tip path instead of the plain
            // green text box.
            ShowAniTipMessage(Global.GetLang(text));
        }
        
        /// <summary>
        /// 以往屏幕上弹绿色文字的提示框
        /// </summary>
        /// <param name="text"></param>
        /// <param name="showOnFullGame"></param>
        public static void ShowTextTipMessage(string text,bool showOnFullGame = false)
        {
          
            // The MessageTipModule is looked up on every call instead of being cached, so the tip
            // always reaches whatever module instance ModuleManager currently holds.
            MessageTipModule module = ModuleManager.Instance.GetUILogic<MessageTipModule>();
            module.ShowTextTipMessage(text, showOnFullGame);
        }
        /// <summary>
        /// 以往屏幕上弹绿色文字的提示框 带道具图标
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="goodsCount"></param>
        /// <param name="showOnFullGame"></param>
        /// <param name="customLeftString"></param>
        public static void ShowTextImageTipMessage0(int goodsId, long goodsCount,string customLeftString = "", bool showOnFullGame = false,bool isMaskImage = false)
        {
    
            // Forwards all five arguments unchanged; the module builds the item icon and count
            // text from goodsId and goodsCount.
            MessageTipModule module = ModuleManager.Instance.GetUILogic<MessageTipModule>();
            module.ShowTextImageTipMessage0(goodsId, goodsCount, customLeftString, showOnFullGame, isMaskImage);
        }


        public static void ShowAniTipMessage(string text)
        {
          
            // Same module lookup as ShowTextTipMessage; the text is shown as given, with no
            // localization here.
            MessageTipModule module = ModuleManager.Instance.GetUILogic<MessageTipModule>();
            module.ShowAniTipMessage(text);
        }
        public static String GetTaskClassName(TaskVO taskVO)
        {
            // Always returns an empty string, so every caller that prefixes titles with the class
            // name adds nothing.
            return "";
        }
        /// <summary>
        /// 获取任务目标名称 返回名字
        /// </summary>
        /// <param name="taskVO">任务vo</param>
        /// <param name="num">目标1/目标2</param>
        /// <returns></returns>
        public static String GetTaskTargetName(TaskVO taskVO, int num)
        {
            // Stays empty for target type 4, for types with no branch, and when target_npc is -1.
            String strReturn = "";

            int target = 0;
            int target_npc = 0;
            // A num other than 1 or 2 leaves target 0 and target_npc 0, so the NPC branch below
            // looks up NPC ID 0.
            if (num == 1)
            {
                target = taskVO.TargetType1;
                target_npc = taskVO.TargetNPC1;
            }
            else if (num == 2)
            {
                target = taskVO.TargetType2;
                target_npc = taskVO.TargetNPC2;
            }

            // Types 0, 7, 8, 9 and 10 read the name from the NPC table, and types 1 and 2 read it
            // from the monster table. Only type 0 logs an error for a missing NPC, and only types
            // 0 and 1 return "" when the record is missing.
            if (target == 0)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    if (vo == null)
                    {
                        Debug.LogError("NPC 不存在！！！" + target_npc);
                        return "";
                    }

                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 1)
            {
                if (-1 != target_npc)
                {
                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    if (vo == null)
                    {
                        return "";
                    }

                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 2)
            {
                if (-1 != target_npc)
                {
                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 11)
            {
                if (-1 != target_npc)
                {
                    // Type 11 has no table lookup: it returns this fixed key in place of a
                    // localized name.
                    strReturn = "KillMonsterForLevel";
                }
            }
            else if (target == 7)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 8)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 9)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 10)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    strReturn = vo.SName_Language();
                }
            }
            else if (target == 4)
            {
                strReturn = "";
            }

            return strReturn;
        }

	/// <summary>
	/// Rewrites the target so pathing goes to the hand-in NPC when the target map is a dream map, a
	/// level-1 task copy or any other non-normal map. isFuBen reports which case applied: 8 is
	/// dream, 4 is task copy, 1 is the general non-normal case, and 0 leaves the target untouched.
	/// GetTaskTargetID passes its resolved map code as both currentMapCode and mapCode, so the
	/// lookups below use the target's map, not the player's.
	/// </summary>
	public static void ProcessFuBenNPCOrMonster(TaskVO taskVO, int currentMapCode, ref int isFuBen, ref int mapCode, ref int npcType, ref int npcID)
	{
		// Reset first, so every early return reports "no replacement" unless a branch below sets a
		// flag.
		isFuBen = 0;

		// -1 means GetTaskTargetID found no map. Without a map there is nothing to classify, so
		// the target is kept.
		if (-1 == currentMapCode)
		    return;

		// mapCode is read before GetTaskDestNPCID overwrites it, so the classification always uses
		// the original target map.
		SettingMapVO mapVO = FlatBufferVO<SettingMapVO>.Instance.GetData(mapCode);
		if(null!=mapVO)
		{
			// 如果是梦境任务，但现在在梦境里面，则与本地梦境任务处理规则相同。
			if( mapVO.MapType == (int)MapTypes.Dream)
			{
				// When the player is already inside a dream map, the target is kept as is. In
				// every dream case the method returns here, so the general non-normal rule below
				// is never applied to dream maps.
				if (MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.DreamMap)
				{
					// Outside the dream, pathing goes to the hand-in NPC instead of the dream
					// target. Example: a target on a Dream-type map while the scene mode is normal
					// gives isFuBen 8 and the hand-in NPC's map and ID.
					isFuBen = 8;
					GetTaskDestNPCID(taskVO, ref mapCode, ref npcType, ref npcID);
				}
				return;
			}
			else if (1 == taskVO.TaskClass && mapVO.MapType == (int)MapTypes.TaskCopy)
			{
				// For task class 1 on a TaskCopy map, the target is replaced only when the player
				// is outside the copy and the task has a positive DestNPC. Otherwise control falls
				// through to the general map-type test.
				if (MapGameModeUtil.GetMapSceneUIClass(-1) != MapGameMode.TaskCopy)
				{
					int destNpcID = taskVO.DestNPC;
					if (destNpcID > 0)
					{
						isFuBen = 4;
						GetTaskDestNPCID(taskVO, ref mapCode, ref npcType, ref npcID); 
						return;
					}
				}
			}
		}

		// ConfigMap is queried here with the target's map code. Only a Normal map keeps the
		// original target.
		if (ConfigMap.GetMapType(currentMapCode) == MapTypes.Normal)
		    return;

		// Any other map type sends pathing to the hand-in NPC and marks the result with 1.
		isFuBen = 1;
		GetTaskDestNPCID(taskVO, ref mapCode, ref npcType, ref npcID);
	}
        /// <summary>
        /// 获取任务目标ID
        /// </summary>
        /// <param name="taskVO">任务vo</param>
        /// <param name="num">目标1/目标2</param>
        /// <returns></returns>
        public static bool GetTaskTargetID(TaskVO taskVO, int num, out int isFuBen, out int mapCode, out int npcType, out int npcID, out int targetType, bool replaceFuBen, out int posX, out int posY)
        {
            // Every out value gets a sentinel first: map, NPC and position are -1 and the type is
            // NPC. A branch that finds nothing therefore leaves "not found" values, not stale
            // ones.
            isFuBen = 0;
            mapCode = -1;
            npcType = (int)NPCType.NPC;
            npcID = -1;
            posX = -1;
            posY = -1;

            // num picks objective 1 or 2. Any other value leaves targetType 0 and target_npc 0,
            // which takes the talk-to-NPC branch with NPC ID 0.
            targetType = 0;
            int target_npc = 0;
            if (num == 1)
            {
                targetType = taskVO.TargetType1;
                target_npc = taskVO.TargetNPC1;
            }
            else if (num == 2)
            {
                targetType = taskVO.TargetType2;
                target_npc = taskVO.TargetNPC2;
            }

            // Type 75 ignores target_npc and uses the task's hand-in NPC. Type 76 uses the NPC
            // that gives out the task.
            if (targetType == 75)
            {
                NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(taskVO.DestNPC);
                if (vo != null)
                {
                    mapCode = vo.MapCode;
                    npcID = vo.ID;
                }
                npcType = (int)NPCType.NPC;
            }
            else if (targetType == 76)
            {
                // The source NPC is looked up only when SourceNPC is not -1. Otherwise every out
                // value keeps its sentinel.
                if (-1 != taskVO.SourceNPC)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(taskVO.SourceNPC);
                    if (vo != null)
                    {
                        mapCode = vo.MapCode;
                        npcID = vo.ID;
                    }
                    npcType = (int)NPCType.NPC;
                }
            }
            else if (targetType == 0) // 与NPC对话
            {
                // If the NPC record is missing, mapCode and npcID stay -1 while npcType is still
                // set to NPC.
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    if (vo != null)
                    {
                        mapCode = vo.MapCode;
                        npcID = vo.ID;
                    }
                    npcType = (int)NPCType.NPC;
                }
            }
            else if (targetType == 15 ||
                     targetType == 16 ||
                     targetType == 17) // 杀怪
            {
                // Types 15, 16 and 17 are routed as monster targets. The position comes from the
                // task's first coordinate, not from the monster record. When the monster is
                // missing, the outputs keep their sentinels and only the error is logged.
                if (-1 != target_npc)
                {
                    // npcType is set before the lookup, so it reads KillMonster even when the
                    // monster record is missing.
                    npcType = TaskVO.KillMonster;

                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    if (vo != null)
                    {
                        mapCode = vo.MapCode;
                        npcID = vo.ID;

                        posX = taskVO.TargetCoord1.X;
                        posY = taskVO.TargetCoord1.Y;
                    }
                    else
                    {
                        Debug.LogError("策划同学请看，taskm.xml 配置错误-----任务ID:" + taskVO.ID + "_TargetNPC1:" + target_npc + " 怪物表没有找到此怪物");
                    }
                }
            }
            else if (targetType == 11)
            {
                // Type 11 has no table lookup. The map and coordinate come straight from the
                // task's first target fields, and npcType is the raw value 11, which later selects
                // the fallback action in ProccessAutoTaskFindRoad.
                if (-1 != target_npc)
                {
                    mapCode = taskVO.TargetMapCode1;
                    npcType = 11;

                    posX = taskVO.TargetCoord1.X;
                    posY = taskVO.TargetCoord1.Y;
                }
            }
            else if (targetType == 2)
            {
                // Type 2 is a monster target with the task's first coordinate as its position.
                if (-1 != target_npc)
                {
                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.KillMonster;
                    npcID = vo.ID;

                    posX = taskVO.TargetCoord1.X;
                    posY = taskVO.TargetCoord1.Y;
                }
            }
            else if (targetType == 5)
            {
                // Types 5, 7, 8, 9 and 10 all resolve to a non-combat NPC and leave the position
                // to the fallback below.
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.NPC;//非战斗NPC
                    npcID = vo.ID;
                }
            }
            else if (targetType == 7)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.NPC;//非战斗NPC
                    npcID = vo.ID;
                }
            }
            else if (targetType == 8)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.NPC;//非战斗NPC
                    npcID = vo.ID;
                }
            }
            else if (targetType == 9)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.NPC;//非战斗NPC
                    npcID = vo.ID;
                }
            }
            else if (targetType == 10)
            {
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.NPC;//非战斗NPC
                    npcID = vo.ID;
                }
            }
            else if (targetType == 13)
            {
                // Types 13 and 12 resolve to a monster but leave the position unset here.
                // ProccessAutoTaskFindRoad later sends them through CaiJiMonster.
                if (-1 != target_npc)
                {
                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.KillMonster;
                    npcID = vo.ID;
                }
            }
            else if (targetType == 12)
            {
                if (-1 != target_npc)
                {
                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.KillMonster;
                    npcID = vo.ID;
                }
            }
            else if (targetType == 14) // 护送
            {
                // Type 14 replaces the objective's NPC with the hand-in NPC, so pathing heads for
                // the destination NPC.
                target_npc = taskVO.DestNPC;
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    mapCode = vo.MapCode;
                    npcType = TaskVO.NPC;//非战斗NPC
                    npcID = vo.ID;
                }
            }
            else if (targetType == 1) // 杀怪
            {
                // Type 1 takes its position from RandomGetMonsterPosition instead of the fixed
                // first coordinate, so repeated calls can send the player to different spawn
                // points.
                if (-1 != target_npc)
                {
                    npcType = TaskVO.KillMonster;

                    MonsterVO vo = FlatBufferVO<MonsterVO>.Instance.GetData(target_npc);
                    if (vo != null)
                    {
                        mapCode = vo.MapCode;
                        npcID = vo.ID;

                        // This random point is also why ProccessAutoTaskFindRoad and
                        // GetTaskRoadPoint can get different positions for the same type-1 task.
                        AldaRix.Grid.Point point = taskVO.RandomGetMonsterPosition();
                        posX = point.X;
                        posY = point.Y;
                    }
                    else
                    {
                        Debug.LogError("策划同学请看，taskm.xml 配置错误-----任务ID:" + taskVO.ID + "_TargetNPC1:" + target_npc + " 怪物表没有找到此怪物");
                    }
                }
            }
            else if (targetType == 94)// 任务寻路逻辑
            {
                // Type 94 behaves like type 11 but reports npcType 94, which
                // ProccessAutoTaskFindRoad maps to the photo action.
                if (-1 != target_npc)
                {
                    mapCode = taskVO.TargetMapCode1;
                    npcType = 94;

                    posX = taskVO.TargetCoord1.X;
                    posY = taskVO.TargetCoord1.Y;
                }
            }
            else if (targetType != 4)
            {
                // Any type without its own branch, except 4, is treated as a non-combat NPC. Here
                // a missing record leaves every output at its sentinel, npcType included.
                if (-1 != target_npc)
                {
                    NPCInfoVO vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(target_npc);
                    if (vo != null)
                    {
                        mapCode = vo.MapCode;
                        npcType = TaskVO.NPC;//非战斗NPC
                        npcID = vo.ID;
                    }
                }
            }
            // posX、posY 只影响移动寻路，不影响实际的合法目标点
            if (posX < 0 && posY < 0)
            {
                // The fallback runs only when both coordinates are still negative. Objective 1
                // copies its first coordinate directly and leaves targetPos empty, so the map-code
                // fill and parsing below only run for objective 2.
                string targetPos = "";
                if (num == 1)
                {
                    posX = taskVO.TargetCoord1.X;
                    posY = taskVO.TargetCoord1.Y;
                }
                else if (num == 2)
                {
                    // TargetPos2 is an "x,y" string. Example: "120,45" yields posX 120 and posY
                    // 45. A string without exactly one comma is ignored, and a part that is not a
                    // number makes TryParse set that coordinate to 0.
                    targetPos = taskVO.TargetPos2;
                }

                if (!String.IsNullOrEmpty(targetPos))
                {
                    // The task's own target map is used only when no NPC or monster lookup
                    // supplied one.
                    if (mapCode < 0)
                    {
                        if (num == 1)
                        {
                            mapCode = taskVO.TargetMapCode1;
                        }
                        else if (num == 2)
                        {
                            mapCode = taskVO.TargetMapCode2;
                        }
                    }

                    String[] posArray = targetPos.Split(',');
                    if (posArray.Length == 2)
                    {
                        int.TryParse(posArray[0], out posX);
                        int.TryParse(posArray[1], out posY);
                    }
                }
            }

            // Done last so the FuBen rewrite sees the final map code. The current mapCode is
            // passed as both the map to test and the value to overwrite.
            if (replaceFuBen)
            {
                Super.ProcessFuBenNPCOrMonster(taskVO, mapCode, ref isFuBen, ref mapCode, ref npcType, ref npcID); 
            }

            // Always returns true. Callers must check mapCode or npcID for -1 to detect a missing
            // target.
            return true;
        }

        /// <summary>
        /// 和任务来源相关的描述
        /// </summary>
        /// <param name="taskVO">任务vo</param>
        /// <returns></returns>
        public static String GetTaskSourceNPCDesc(TaskVO taskVO)
        {
            // A negative SourceNPC means the task has no giver, so no description is built.
            if (taskVO.SourceNPC < 0)
                return "";

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            String taskClazz = GetTaskClassName(taskVO);
            if (taskVO.TaskClass != 9
                && taskVO.TaskClass != 6
                && taskVO.TaskClass != 7
                && taskVO.TaskClass != 12
                )
            {
                // The task title is skipped for classes 9, 6, 7 and 12. The tags are closed with
                // "</>", which the text renderer reads as markup.
                stringBuilder.Append("<TaskTitle>").Append(taskClazz).Append(taskVO.GetTitle_Language()).Append("</>");
            }

            // The line break is added even when the title was skipped, so the location always
            // starts on its own line.
            stringBuilder.Append('\n');

            NPCInfoVO NPCVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(taskVO.SourceNPC);
            
            // Classes 6, 7 and 13 get no "received at map, from NPC" line, so their description
            // can be just the line break.
            if (taskVO.TaskClass != 6 //跑欢乐,不用显示NPC
                && taskVO.TaskClass != 7
                && taskVO.TaskClass != 13)
            {
                // The map name and NPC name come from the source NPC record. That record is read
                // unconditionally once SourceNPC is non-negative.
                stringBuilder.Append(Global.GetLang(GLang.STR_101441))//"领取于"
                   .Append("<TaskMap>").Append(SettingMapVOLogic.GetMapNameByCodeEx(NPCVO.MapCode)).Append("</>")
                   .Append(Global.GetLang(GLang.STR_101442))//"的"
                   .Append("<TaskNPCName>").Append(NPCVO.SName_Language()).Append("</>")
                   .Append(Global.GetLang(GLang.STR_101443)) ;//"处"
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 根据领取任务来源NPC，来获取NPC所在地区和NPCID
        /// </summary>
        /// <param name="taskVO"></param>
        /// <param name="mapCode"></param>
        /// <param name="npcType"></param>
        /// <param name="npcID"></param>
        /// <returns></returns>
		public static bool GetTaskSourceNPCID(TaskVO taskVO, out int mapCode, out int npcType, out int npcID)
        {
            // Unlike GetTaskTargetID, this reports a missing giver through the return value. Every
            // out value is still assigned so callers can read them.
            NPCInfoVO NPCVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(taskVO.SourceNPC);
            if (NPCVO == null)
            {
                mapCode = -1;
                npcType = (int)NPCType.NPC;
                npcID = -1;
                return false;
            }
            mapCode = NPCVO.MapCode;
            npcType = (int)NPCType.NPC;
            npcID = NPCVO.ID;
            return true;
        }


        /// <summary>
        /// 提交任务目标的位置
        /// </summary>
        /// <param name="taskVO"></param>
        /// <param name="isShowTaskType"></param>
        /// <returns></returns>
        public static String GetTaskDestNPCDesc(TaskVO taskVO, bool isShowTaskType = true)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            int destNpcID = taskVO.DestNPC;
            // -1 means the task has no hand-in NPC, so an empty description is returned before any
            // lookup.
            if (destNpcID == -1)
                return "";

            NPCInfoVO NPCVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(destNpcID);

            if (isShowTaskType)
            {
                // Same title and class filtering as GetTaskSourceNPCDesc, except the whole title
                // block, line break included, can be turned off with isShowTaskType.
                if (taskVO.TaskClass != 9
                && taskVO.TaskClass != 6
                && taskVO.TaskClass != 7
                && taskVO.TaskClass != 12)
                {
                    stringBuilder.Append("<TaskTitle>").Append(GetTaskClassName(taskVO)).Append(taskVO.GetTitle_Language()).Append("</>");
                }

                stringBuilder.Append('\n');
            }

            if (taskVO.TaskClass != 6//跑欢乐,不用显示NPC
                &&taskVO.TaskClass != 13)
            {
                // Only class 6 and 13 tasks omit the "hand in to NPC" line. Unlike the source
                // description, no map name is included.
                stringBuilder.Append(Global.GetLang(GLang.STR_101444))//"提交于"；
                    .Append("<TaskNPCName>").Append(NPCVO.SName_Language()).Append("</>")
                    .Append(Global.GetLang(GLang.STR_101445)) ;//"处"
            }
           
            return stringBuilder.ToString();

        }

        /// <summary>
        /// Resolves where a task is handed in. The ref parameters are reset first, so their
        /// incoming values are ignored, and the method always returns true. A missing NPC record
        /// leaves mapCode and npcID at -1. ProcessFuBenNPCOrMonster and the completed-task paths
        /// rely on that -1 to stop pathing.
        /// </summary>
        public static bool GetTaskDestNPCID(TaskVO taskVO, ref int mapCode, ref int npcType, ref int npcID)
        {
            mapCode = -1;
            npcType = (int)NPCType.NPC;
            npcID = -1;

            int destNpcID = taskVO.DestNPC;
            NPCInfoVO NPCVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(destNpcID);

            if (NPCVO != null)
            {
                mapCode = NPCVO.MapCode;
                npcID = NPCVO.ID;
            }


            return true;
        }


        /// <summary>
        /// 当前任务信息
        /// </summary>
        /// <param name="taskVO"></param>
        /// <returns></returns>
        public static String GetTaskTargetDesc(TaskVO taskVO, int num, bool isShowTaskType = true)
        {

            String taskClass = GetTaskClassName(taskVO);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            if (isShowTaskType)
            {
                // Class 9 gets no title, but still gets the line break below.
                if (taskVO.TaskClass == 9)
                {
                }
                else if (taskVO.TaskClass == 6)
                {
                    // Class 6 titles carry loop progress with a fixed denominator. Example:
                    // CanDoPaoHuanTask reports 3 done, so the title ends with "(3/10)" whatever
                    // the max reported.
                    int huancur = -1;
                    int huanmax = -1;
                    LeaderTaskDataHelper.CanDoPaoHuanTask((int)TaskClasses.TASKCLASS_HUAN, out huancur, out huanmax);
                    var dailyPrestigeData = Global.Data.roleData.dailyPrestigeData;
                    String taskTitle = "<TaskTitle>" + taskClass + taskVO.GetTitle_Language() + "(" + huancur + "/" + 10 + ")</>";
                    stringBuilder.Append(taskTitle);
                }
                else if (taskVO.TaskClass != 7 && taskVO.TaskClass != 12)
                {
                    stringBuilder.Append("<TaskTitle>").Append(taskClass).Append(taskVO.GetTitle_Language()).Append("</>");
                }
                stringBuilder.Append('\n');
            }

            // The objective text is appended for every class. It comes from the task's localized
            // mission target, not from the num argument.
            stringBuilder.Append(taskVO.GetMissionTarget_Language());


            return stringBuilder.ToString();

        }


        /// <summary>
        /// Reads the required count for objective 1 or 2. A num other than 1 or 2 falls through to
        /// the minimum of 1.
        /// </summary>
        public static void GetTaskTargetNum(TaskVO taskVO, int num, out int targetNum)
        {
            targetNum = 0;
            if (num == 1)
            {
                targetNum = taskVO.TargetNum1New;
            }
            else if (num == 2)
            {
                targetNum = taskVO.TargetNum2;
            }

            // Counts of zero or below are raised to 1. Example: a table value of 0 yields
            // targetNum 1, so a progress display never divides by zero.
            if (!(targetNum > 0))
                targetNum = 1;
        }

        public static bool IsJuQingFuBenTask(int taskID)
        {
            // A missing task is never counted as a plot-copy task.
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVO == null)
                return false;
            int targetType = 0;
            int targetmapCode = 0;
            int isFuBen = 0;
            int npcType = -1;
            int npcID = -1;
            int posX = -1;
            int posY = -1;
            // The out arguments are passed in a different order from GetTaskTargetID's parameters.
            // The first out slot is GetTaskTargetID's isFuBen, so targetmapCode receives that flag
            // (0, 1, 4 or 8 after the FuBen rewrite), and that flag is compared with
            // MapTypes.Plot.
            Super.GetTaskTargetID(taskVO, 1, out targetmapCode, out isFuBen, out npcType, out npcID, out targetType, true, out posX, out posY);//修改成true
            return (int)MapTypes.Plot == targetmapCode;
        }

        public static bool IsDreamFuBenTask(int taskID)
        {
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVO == null)
                return false;
            int targetType = 0;
            int targetmapCode = 0;
            int isFuBen = 0;
            int npcType = -1;
            int npcID = -1;
            int posX = -1;
            int posY = -1;
            // Same positional mapping as IsJuQingFuBenTask: targetmapCode holds the FuBen flag
            // from the rewrite, and it is compared with MapTypes.Dream.
            Super.GetTaskTargetID(taskVO, 1, out targetmapCode, out isFuBen, out npcType, out npcID, out targetType, true, out posX, out posY);//修改成true
            return (int)MapTypes.Dream == targetmapCode;
        }

        public static int GetDreamFuBenTaskMapCode(int taskID)
        {
            // Stays -1 unless IsDreamFuBenTask returns true.
            int isclosemapcode = -1;
            if (Super.IsDreamFuBenTask(taskID))
            {
                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
                int targetType = 0;
                int targetmapCode = 0;
                int isFuBen = 0;
                int npcType = -1;
                int npcID = -1;
                int posX = -1;
                int posY = -1;
                // Here the second out slot, GetTaskTargetID's mapCode, lands in the local isFuBen.
                // replaceFuBen is false, so it is the objective's own map code, not the hand-in
                // NPC's.
                Super.GetTaskTargetID(taskVO, 1, out targetmapCode, out isFuBen, out npcType, out npcID, out targetType, false, out posX, out posY);
                isclosemapcode = isFuBen;
            }

            return isclosemapcode;
        }

        public static bool IsTaskCopyTask(int taskID)
        {
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVO == null)
                return false;
            int targetType = 0;
            int targetmapCode = 0;
            int isFuBen = 0;
            int npcType = -1;
            int npcID = -1;
            int posX = -1;
            int posY = -1;
            // Same pattern as the other checks: the FuBen flag returned in targetmapCode is
            // compared with MapTypes.TaskCopy.
            Super.GetTaskTargetID(taskVO, 1, out targetmapCode, out isFuBen, out npcType, out npcID, out targetType, true, out posX, out posY);//修改成true
            return (int)MapTypes.TaskCopy == targetmapCode;
        }

        /// <summary>
        /// 金币相关消耗判断
        /// </summary>
        /// <param name="costFuncName">花金币统计功能名称</param>
        /// <param name="moneyCost">消耗金币</param>
        /// <param name="onConfirm">可以花金币消耗回调</param>
        /// <param name="extraMoney">额外补充金币</param>
        /// <param name="vFirstCurrencyIconPath">补充金币资源路径，暂时没用</param>
        /// <param name="vSecondCurrencyIconPath">消耗金币资源路径，暂时没用</param>
        /// <param name="onCancle">取消回调</param>
        public static void CostGoldMoneyCheck(string costFuncName, long moneyCost, System.Action onConfirm, long extraMoney = 0, string vFirstCurrencyIconPath = "", string vSecondCurrencyIconPath = "", System.Action onCancle = null)
        {

            // Reads a stored timestamp from the role's save data. If the value parses and fits the
            // window below, the spend is confirmed at once with no balance check.
            string lastCostCoinTime = RoleSaveData.GetString("GoldMoneyCheckTime");
            DateTime dateTime = DateTime.Now;
            DateTime serverTime = Global.GetCorrectDateTime();
            if (!string.IsNullOrEmpty(lastCostCoinTime))
            {
                // If parsing fails, TryParse overwrites dateTime with DateTime.MinValue, so the
                // DateTime.Now default is never used once a stored string exists.
                DateTime.TryParse(lastCostCoinTime, out dateTime);

                // Seconds and Days are the TimeSpan's component fields, not totals. The skip
                // applies when the stored time minus the corrected server time has a non-negative
                // seconds part and at most one whole day.
                if ((dateTime - serverTime).Seconds >= 0)
                {
                    if ((dateTime - serverTime).Days <= 1)
                    {
                        onConfirm();
                        return;
                    }
                }
            }

            // Three outcomes. If bound gold plus extraMoney is short but total gold plus
            // extraMoney covers the cost, the player is told and the top-up view opens. If bound
            // gold alone covers it, onConfirm runs. If even the total is short, only the tip is
            // shown. Example: cost 100, BindJinBi 30, extra 10, total 200 gives the top-up case.
            long hasBindMoney = Global.Data.roleData.BindJinBi + extraMoney;
            long hasAllMoney = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
            if (hasBindMoney < moneyCost && hasAllMoney + extraMoney >= moneyCost)
            {
                //STR_101446: "点卡余额不足"
                Super.HintMainText(GLang.STR_101446, false);
                //直接显示充值界面，需服务器增加GM“需求余额不足时直接发送充值界面”功能
                long needBindMoney = moneyCost - hasBindMoney;
                // needBindMoney is the shortfall of bound gold after extraMoney. Example: cost 100
                // minus hasBindMoney 40 asks for 60.
                Global.ShowMoneyWayView(MoneyTypes.BindJinBi, needBindMoney);
            }
            else if (hasBindMoney >= moneyCost)
            {
                // onConfirm is called without a null check here, unlike in CostBindGoldCheck.
                onConfirm();
            }
            else if (Global.GetMoneyByType(MoneyTypes.DoubleJinBi) + extraMoney < moneyCost)
            {
                //STR_101446: "点卡余额不足"
                Super.HintMainText(Global.GetLang(GLang.STR_101446), false);
            }
        }

        /// <summary>
        /// 绑定金币相关消耗判断
        /// </summary>
        /// <param name="moneyCost">消耗绑定金币</param>
        /// <param name="onConfirm">可以花绑定金币消耗回调</param>
        public static void CostBindGoldCheck(long moneyCost, System.Action onConfirm)
        {
            long hasBindMoney =  Global.GetMoneyByType(MoneyTypes.BindJinBi);
            if (hasBindMoney  < moneyCost)
            {
                //STR_101446: "点卡余额不足"
                Super.HintMainText(GLang.STR_101446, false);
                //直接显示充值界面，需服务器增加GM“需求余额不足时直接发送充值界面”功能
                long needBindMoney = moneyCost - hasBindMoney;
                // Same shortfall rule as CostGoldMoneyCheck, but only bound gold counts and there
                // is no extraMoney or saved-time shortcut. Example: cost 50 with 20 held asks for
                // 30.
                Global.ShowMoneyWayView(MoneyTypes.BindJinBi, needBindMoney);
            }
            else
            {
                if (onConfirm != null)
                {
                    onConfirm();
                }
            }
        }

        public static void AutoFindRoad(int mapCode, int npcType, int npcID, int buttonID = 1)
        {
            // No pathing while the system-help wait flag is set, or when either the map or the NPC
            // type is the -1 sentinel.
            if (GameInstance.LocalData.WaitingForSystemHelp)
                return;

            if (-1 == npcType || -1 == mapCode)
                return;
            //拾取自动寻路
            GameInstance.LocalData.TargetExtensionID = npcID;
            // The target is stored in LocalData before the point lookup, and both lookups below
            // read the ID back from LocalData.TargetExtensionID.
            GameInstance.LocalData.TargetNpcType = npcType;
            NPCInfoVO npcVO = null;
            AldaRix.Grid.Point point;

            if (npcType == TaskVO.KillMonster)
            {
                point = ConfigMap.GetMonsterPointByID(mapCode, GameInstance.LocalData.TargetExtensionID);
            }
            else
            {
                npcVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(GameInstance.LocalData.TargetExtensionID);
                point = ConfigMap.GetNPCPointByID(mapCode, GameInstance.LocalData.TargetExtensionID);
            }

            // A -1 coordinate means ConfigMap has no placement for that ID on the map, so the
            // request is dropped silently.
            if (point.X == -1 || point.Y == -1)
                return;

            if (npcType == TaskVO.KillMonster)
            {
                // Monsters are approached with no path modifier and the kill action. NPCs get a
                // ToNpcPathModifier and the dialog action.
                GameInstance.Game.GameScene.AutoFindRoad(mapCode, point, null, ExtActionTypes.EXTACTION_KILLMONSTER);
            }
            else
            {
                GameInstance.Game.GameScene.AutoFindRoad(mapCode, point, new ToNpcPathModifier(mapCode, GameInstance.LocalData.TargetExtensionID), ExtActionTypes.EXTACTION_NPCDLG);
            }
        }

        /// <summary>
        /// Handles a click on a task in the tracker. It runs a series of guards and interrupt
        /// checks, resolves the current objective (or the hand-in NPC once the task is complete)
        /// into a map and point, then starts auto-pathing with the action that fits the target.
        /// Local naming differs from GetTaskTargetID: mapCode here receives the FuBen flag, isFuBen
        /// receives the map code, and targetMapCode and targetPosY receive the position.
        /// </summary>
        public static void ProccessAutoTaskFindRoad(int taskID, bool dontEnterFuBen = false, bool autoTransport = true)
        {
            // Pathing is skipped while a fly-guide is running, on map code 6090, and while the
            // leader is gliding.
            if (FlyShowVO.FlyTaskGuideID > 0 ||
                Global.Data.roleData.MapCode == 6090)
            {
                return;
            }

            if(GameInstance.Game.GameScene.Leader.RoleAction.ActiveState == GActions.Glide)
            {
                return;
            }
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVO == null)
                return;

            // ClickTips is passed as a language key, and HintMainText localizes it.
            if (!string.IsNullOrEmpty(taskVO.ClickTips))
                Super.HintMainText(taskVO.ClickTips);

            // Under-level tasks never path. When the mode-2 interrupt check does not take over,
            // the player is shown either the configured experience sources or a generic level
            // hint.
            if (taskVO.LimitLevel > Global.Data.roleData.Level)
            {
                bool levelTaskIsComplete;
                if (TaskModule.CheckClickTaskItemIsInterrupt(taskVO, 2, out levelTaskIsComplete))
                {
                    
                }
                else
                {
                    int[] expGetTips = taskVO.ExpGetTipsInt;
                    if (expGetTips != null && expGetTips.Length > 0)
                    {
                        GoodsGetWayView.Show(expGetTips);
                        
                    }
                    else
                    {
                        Super.HintMainText(Global.GetLang(GLang.STR_101447));
                       
                    }
                }
            }
            else
            {
                // The camera-perspective guide and the first-day guide each consume the click, so
                // no pathing starts while either is active.
                if (SettingCameraPerspectiveHotfixGameInterface.SettingCameraPerGuideIsOpen())
                {
                    // 当前视角选择指引
                    return;
                }
                //是否需要打开玩家引导 
                if (TaskModule.CheckIsNeedOpenFirstDayGuide(taskVO) )
                {
                    return;
                }
                //是否可中断
                bool taskIsComplete;
                // Mode 1 interrupt check. If it takes over and reports the task complete, the
                // click-timer event is raised with false, true. If it takes over otherwise,
                // nothing else happens.
                bool checkResult = TaskModule.CheckClickTaskItemIsInterrupt(taskVO, 1, out taskIsComplete);
                if (checkResult)
                {
                    if (taskIsComplete)
                    {
                        UIEventCenter.Instance.Execute(EventType.ClickTaskIsStartTimer, new object[] { false, true });
                    }
                }
                else
                {
                    //单纯逻辑执行类任务
                    if (TaskModule.CheckIsNeedOnlyLogic(taskVO))
                        return;

                    // Logic-only tasks, tasks flagged to skip the guide arrow and daily tasks
                    // handled elsewhere all stop here, before any target resolution.
                    if (TaskModule.Instance.DoNotNeedAutoGuideArrow(taskID))
                        return;


                    #region 常规情况下自动寻路逻辑
                    if (DailyTask.IsProcessDailyTask(taskID))
                        return;

                    TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(taskID);
                    // taskData can be null. Both completion flags are then false, so the current
                    // objective is resolved, not the hand-in NPC.
                    bool taskIsComplete2 = taskData != null && TaskVOLogic.JugeTaskComplete(taskVO, taskData.DoingTaskVal1, taskData.DoingTaskVal2);
                    bool task1IsComplete = taskData != null && TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);
                    int targetType = 0;
                    int mapCode = 0;
                    int npcType = -1;
                    int npcID = -1;
                    int targetMapCode = -1;
                    int isFuBen = -1;
                    int targetPosY = -1;
                    int teleports = taskVO.Teleports;
                    bool lineType = taskVO.IsShowLineNew;

                    AldaRix.Grid.Point targetPos = new AldaRix.Grid.Point(0, 0);
                    bool isCompleteTaks = false;// 是否是一直任务，用于寻找任务最后的提交目标

                    if (!taskIsComplete2)
                    {
                        //寻找杀怪，收集，传送，采集，互动目标位置
                        if (!task1IsComplete)
                        {
                            // Argument order matters here. mapCode gets the FuBen flag, isFuBen
                            // gets the map code, targetMapCode gets posX and targetPosY gets posY.
                            GetTaskTargetID(taskVO, 1, out mapCode, out isFuBen, out npcType, out npcID, out targetType, true, out targetMapCode, out targetPosY);

                            // A FuBen flag of 1 (target on a non-normal map) hands control to
                            // SpriteEnterTaskFuBen unless the caller asked not to enter copies.
                            if (!dontEnterFuBen && 1 == mapCode) // 跨地图任务需要找到副本入口
                            {
                                GameInstance.Game.SpriteEnterTaskFuBen(taskID);
                                return;
                            }
                            // When no map was found (isFuBen is -1) but the task names a target
                            // map, the task's first coordinate and map are used. npcType -1 sends
                            // the request to the location-task action later. A zero coordinate
                            // keeps isFuBen at -1, so the method returns below.
                            if (-1 == isFuBen && taskVO.TargetMapCode1 >= 0)
                            {
                                targetType = taskVO.TargetType1;
                                int targetMapCodeIDTemp = taskVO.TargetMapCode1;
                                if (taskVO.TargetCoord1 != AldaRix.Grid.Point.zero)
                                {
                                    targetPos = taskVO.TargetCoord1;
                                    isFuBen = targetMapCodeIDTemp;
                                    npcType = -1;
                                }
                            }
                        }
                        else //超额目标
                        {
                            // Reached when objective 1 is done but the task is not. Objective 2 is
                            // resolved with the same out-argument mapping.
                            GetTaskTargetID(taskVO, 2, out mapCode, out isFuBen, out npcType, out npcID, out targetType, true, out targetMapCode, out targetPosY);
                            //  跨地图任务需要找到副本入口
                            if (!dontEnterFuBen && 1 == mapCode)
                            {
                                GameInstance.Game.SpriteEnterTaskFuBen(taskID);
                                return;
                            }
                            if (-1 == isFuBen && taskVO.TargetMapCode2 >= 0)
                            {
                                targetType = taskVO.TargetType2;
                                int targetMapCodeIDTemp = taskVO.TargetMapCode2;
                                String targetPosTemp = taskVO.TargetPos2;
                                // Objective 2 stores its position as an "x,y" string. Example:
                                // "30,70" with TargetMapCode2 5 targets point (30,70) on map 5. A
                                // malformed string leaves isFuBen at -1.
                                if ("" != targetPosTemp)
                                {
                                    int[] targetArray = ConvertExt.String2IntArray(targetPosTemp, ',');
                                    if (null != targetArray
                                        && targetArray.Length == 2)

                                    {
                                        targetPos = new AldaRix.Grid.Point(targetArray[0], targetArray[1]);
                                        isFuBen = targetMapCodeIDTemp;
                                        npcType = -1;
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        isCompleteTaks = true;
                        // For a completed task, the hand-in NPC's map code is written into
                        // isFuBen. A missing NPC gives -1 and ends pathing below.
                        GetTaskDestNPCID(taskVO, ref isFuBen, ref npcType, ref npcID);
                    }

                    // -1 means no map was resolved by any path above, so there is nowhere to go.
                    if (-1 == isFuBen)// 单线副本
                        return;

                    if (AutoAll.IsAuto(taskVO.ID, taskVO.IsAutoRun))
                    {
                        // For auto-run tasks that are complete but not auto-submitted, the submit
                        // window may open directly instead of walking to the NPC.
                        if (isCompleteTaks
                            && !taskVO.IsAutoComplete)
                        {
                            if (taskVO.IsDirectOpenSubmitTaskFinishUI())
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.SubmitTaskFinish, true, new object[] { taskData });
                                return;
                            }
                        }
                    }

                    IPathModifier modifier = null;
                    // Each branch picks the final point and path modifier from the first
                    // objective's type, even when objective 2 or the hand-in NPC was resolved
                    // above.
                    if (taskVO.TargetType1 == 20)
                    {
                        if (taskIsComplete2)
                        {
                            targetPos = ConfigMap.GetNPCPointByID(isFuBen, npcID);
                            npcType = (int)NPCType.NPC;
                            modifier = new ToNpcPathModifier(isFuBen, npcID);
                        }
                        else
                        {
                            targetPos = taskVO.TargetCoord1;
                            npcType = -1;
                        }
                    }
                    else if (taskVO != null && taskVO.TargetType1 == 4)
                    {
                        // 使用物品时要注意，要使用自己包裹里有的衣服
                        if (taskVO.TargetMapCode1 == 0)
                        {
                            // A type-4 task with target map 0 uses an item: PropsName1 is parsed
                            // as the goods ID and the item is used immediately with no pathing.
                            // int.Parse throws if PropsName1 is not a number.
                            int Props = int.Parse(taskVO.PropsName1);
                            GoodsData goodsData = GoodsManager.GetGoodsDataByID(Props);
                            if (goodsData != null)
                                GameInstance.Game.SpriteUseGoods(goodsData.Id, Props);
                            return;
                        }

                        npcType = taskVO.TargetType1;
                        isFuBen = taskVO.TargetMapCode1;
                        targetPos = taskVO.TargetCoord1;


                    }
                    else if (taskVO.TargetType1 == 13)
                    {
                        // Type 13 looks up the point among monster placements only, using the
                        // resolved map and monster ID.
                        targetPos = ConfigMap.GetTargetOnlyMonsterPointByID(isFuBen, npcID);
                    }
                    else if (taskVO.TargetType1 == 14)
                    {
                        targetPos = ConfigMap.GetNPCPointByID(isFuBen, npcID);
                        modifier = new ToNpcPathModifier(isFuBen, npcID);
                    }
                    else if(taskVO.TargetType1 == 94)
                    {
                        // Type 94 always uses the task's own map and coordinate, whatever
                        // GetTaskTargetID resolved.
                        isFuBen = taskVO.TargetMapCode1;
                        targetPos = taskVO.TargetCoord1;
                    }
                    else if (taskVO.TargetMapCode1 > 0 && taskVO.TargetType1 != 1)
                    {
                        // Any task with a positive target map that is not type 1 walks to the
                        // configured coordinate and uses the location action (npcType -1).
                        isFuBen = taskVO.TargetMapCode1;
                        targetPos = taskVO.TargetCoord1;
                        npcType = -1;
                    }
                    else if (npcType == TaskVO.KillMonster)
                    {

                        // targetMapCode and targetPosY hold GetTaskTargetID's posX and posY here.
                        // When either is non-zero, a random monster position is used; otherwise
                        // the monster's placement on the map is used.
                        if (targetMapCode != 0 || targetPosY != 0)

                            targetPos = taskVO.RandomGetMonsterPosition();
                        else
                            targetPos = ConfigMap.GetTargetOnlyMonsterPointByID(isFuBen, npcID);
                    }
                    else if (npcType == (int)NPCType.NPC)
                    {
                        targetPos = ConfigMap.GetNPCPointByID(isFuBen, npcID);
                        modifier = new ToNpcPathModifier(isFuBen, npcID);

                    }
                    else
                    {
                        targetPos = targetPos;
                    }

                    // A -1 coordinate from any ConfigMap lookup means the target is not placed on
                    // that map, so the click ends without pathing.
                    if (targetPos.X == -1 || targetPos.Y == -1)
                        return;

                    // The target IDs and NPC load priority are recorded even when the next check
                    // stops pathing, so the scene can already favour loading this NPC.
                    GameInstance.LocalData.TargetExtensionID = npcID;
                    GameInstance.LocalData.TaskTargetNpcID = npcID;
                    LoadNpcPriorityManager.CollectionPriorityNpc(taskID);
                    // Tasks with target map 0 stop after recording the target.
                    if (taskVO.TargetMapCode1 == 0)
                        return;

                    if (TaskModule.FlyTaskGuide(taskVO))
                        return;

                    GameInstance.LocalData.CurrRunTaskId = taskID;
                    GameInstance.LocalData.FindPathTeleportIsCycleMode = taskVO.FindPathTeleportIsUseLoopModeNew;

                    // Hold is cleared here and checked at the end. If it is still false then, the
                    // cycle mode set above is switched off again.
                    GameInstance.LocalData.FindPathTeleportCycleModeIsHold = false;
                    bool result = false;
                    if (npcType == TaskVO.KillMonster)
                    {
                        int outRange = 0;
                        ExtActionTypes extActionType = ExtActionTypes.EXTACTION_NONE;

                        // The kill action is attached only when the fight-help setting is on.
                        // Otherwise the leader just walks to the spot.
                        if (Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null && Global.Data.roleData.sysSettingData.FightHelpOpen)

                            extActionType = ExtActionTypes.EXTACTION_KILLMONSTER;
                        TaskVO m_taskVOTemp = taskVO;
                        // Gather-style types hand the target to the CaiJi handlers. These may
                        // change the action type and the stop distance (outRange), which then
                        // feeds DistOffsetPathModifier.
                        if (m_taskVOTemp.TargetType1 == 13 || m_taskVOTemp.TargetType1 == 12)
                        {

                            CaiJiMonster caiJiMonster = CaiJiManager.Instance.GetInstance<CaiJiMonster>();
                            if (caiJiMonster != null)
                            {
                                caiJiMonster.TaskMonster(m_taskVOTemp, npcID, ref extActionType, ref outRange, targetPos);

                            }
                        }
                        else if (m_taskVOTemp.TargetType1 == 16 || m_taskVOTemp.TargetType1 == 17 ||
                            m_taskVOTemp.TargetType1 == 15)
                        {
                            CaiJiSceneObject caiJiSceneObject = CaiJiManager.Instance.GetInstance<CaiJiSceneObject>();
                            if (caiJiSceneObject != null)
                            {
                                caiJiSceneObject.TaskClickSceneObject(m_taskVOTemp, npcID, ref extActionType, ref outRange, targetPos);
                            }
                        }


                        // For every type except 1, a non-zero first coordinate overrides the point
                        // chosen so far, including any the CaiJi handlers were given.
                        if (m_taskVOTemp.TargetType1 != 1)
                        {
                            if (m_taskVOTemp.TargetCoord1 != AldaRix.Grid.Point.zero)
                                targetPos = m_taskVOTemp.TargetCoord1;
                        }
                        // 杀世界怪物的寻路移动位置应为最近的怪物位置，不能是数据表里的怪物位置
                        if (taskVO.TaskClass == 12 && Global.Data.roleData.MapCode == isFuBen)
                        {
                            // For class 12 tasks on the player's current map, the closest live
                            // monster with the target's ID is chosen. Monsters without a sprite
                            // are skipped, and 999999 acts as "none found yet". Example: matches
                            // at distances 40 and 12 pick the one at 12. With no match, the
                            // earlier point is kept.
                            MonsterData nearestMonster = null;
                            double nearestDistance = 999999;
                            foreach (var monsterPair in Global.Data.SystemMonsters)
                            {
                                GSprite monsterSprite = ObjectsManager.FindSprite(monsterPair.Value.RoleID);
                                if (null == monsterSprite)
                                    continue;
                                if (monsterPair.Value.ExtensionID == GameInstance.LocalData.TargetExtensionID)
                                {
                                    double distance = MovingUtils.GetTwoPointDistance(GameInstance.Game.GameScene.Leader.Coordinate, new Point(monsterPair.Value.PosX, monsterPair.Value.PosY));
                                    if (distance < nearestDistance)
                                    {
                                        nearestMonster = monsterPair.Value;
                                        nearestDistance = distance;
                                    }
                                }
                            }
                            if (nearestMonster != null)
                            {
                                targetPos = new Point(nearestMonster.PosX, nearestMonster.PosY);
                            }
                        }

                        // The stop distance outRange starts at 0 and is changed only by the CaiJi
                        // handlers.
                        result = GameInstance.Game.GameScene.AutoFindRoad(isFuBen, targetPos, new DistOffsetPathModifier(outRange), extActionType, 0, false);

                    }
                    else if (npcType == (int)NPCType.NPC)
                    {
                        // 在脚本中需要请求特殊的类型，对话类型目前有多种，最终逻辑都是对话
                        // 由脚本请求决定
                        ExtActionTypes extActionType = ExtActionTypes.EXTACTION_NPCDLG;
                        TaskVO m_taskVOTemp = taskVO;
                        // Type 8 lets CaiJiNPC set the action. Type 23 with ClickInteract 1
                        // switches to interaction and sets the extension ID on both the leader and
                        // LocalData.
                        if (m_taskVOTemp.TargetType1 == 8)
                        {
                            CaiJiNPC caiJiNPC = CaiJiManager.Instance.GetInstance<CaiJiNPC>();
                            if (caiJiNPC != null)
                            {
                                caiJiNPC.TaskNpc(taskID, npcID, ref extActionType, targetPos);
                            }
                        }
                        else if (m_taskVOTemp.TargetType1 == 23)
                        {
                            if(m_taskVOTemp.ClickInteract == 1)
                            {
                                GameInstance.Game.GameScene.Leader.TargetExtensionID = npcID;
                                GameInstance.LocalData.TargetExtensionID = npcID;
                                extActionType = ExtActionTypes.EXTACTION_INTERACTION;
                            }
                        }

                       
                        // If an NPC dialog is already open, no path is requested. The arrival
                        // handler is called at once with the chosen action, so result stays false
                        // and the tracking steps below are skipped.
                        if (GameInstance.LocalData.IsOpenNpcDialog)
                        {
                            GameInstance.LocalData.AutoRoadExtAction = extActionType;
                            GameInstance.LocalData.TargetExtensionID = npcID;
                            GameInstance.Game.GameScene.OnLeaderMove2DFinish(GameInstance.Game.GameScene.Leader);
                        }
                        else
                        {
                            result = GameInstance.Game.GameScene.AutoFindRoad(isFuBen, targetPos, modifier, extActionType, 0, false);
                        }
                    }
                    else if (npcType == 4)
                    {
                        // Remaining npcType values choose the arrival action: 4 uses an item, 12
                        // does nothing, 94 takes a photo, and anything else, including the -1
                        // location case, runs the location-task action.
                        result = GameInstance.Game.GameScene.AutoFindRoad(isFuBen, targetPos, modifier, ExtActionTypes.EXTACTION_USEGOOD, 0, false);
                    }
                    else if (npcType == 12)
                    {
                        result = GameInstance.Game.GameScene.AutoFindRoad(isFuBen, targetPos, modifier, ExtActionTypes.EXTACTION_NONE, 0, false);
                    }
                    else if (npcType == 94)
                    {
                        result = GameInstance.Game.GameScene.AutoFindRoad(isFuBen, targetPos, modifier, ExtActionTypes.EXTACTION_TAKE_PHOTO, 0, false);
                    }
                    else
                    {
                        result = GameInstance.Game.GameScene.AutoFindRoad(isFuBen, targetPos, modifier, ExtActionTypes.EXTACTION_LOCATION_TASK, 0, false);
                    }

                    // All of these follow-ups run only when AutoFindRoad accepted the path.
                    if (result)
                    {
                        TeamHotfixGameInterface.SafeCancelFollow(0);
                        GameInstance.Game.GameScene.TryAddSpeedBuff(taskVO.ID, isFuBen);

                        // The arrow follows the leader's path nodes when there are more than one;
                        // otherwise it points to the first auto-road map item. The last argument
                        // tells it whether the target map differs from the scene's map.
                        if (GameInstance.LocalData.AutoRoadMapItems.Count > 0 & lineType)
                        {
                            LeaderSprite leaderSprite = GameInstance.Game.GameScene.Leader;
                            if (leaderSprite != null)
                            {
                                List<ANode> paths = leaderSprite.Motor2D.Path;
                                if (null != paths && paths.Count > 1)
                                {
                                    GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(leaderSprite.RootTrans.position, paths, isFuBen != GameInstance.Game.GameScene.MapCode);
                                }
                                else
                                {
                                    GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(leaderSprite.RootTrans.position, GameInstance.LocalData.AutoRoadMapItems[0].ToPos, isFuBen != GameInstance.Game.GameScene.MapCode);
                                }
                            }
                        }
                        else if(!lineType)
                        {
                            GuideArrawManager.Instance.NotifyTaskAutoFindPathGuideCompleted(false);
                        }
                        // Stores which phase the pathing was started for, so later code can tell
                        // which target the run was for.
                        GameInstance.LocalData.AutoRoadTaskContex.Set(taskID, taskIsComplete2, task1IsComplete);

                        //向小地图发通知跟踪任务
                        UIEventCenter.Instance.Execute(EventType.TrackTask, new object[] { taskID });
                        BaseTask.TrackingTaskId = taskID;
                    }



                    //  恢复
                    if (!(!GameInstance.LocalData.IsPlayingSequence && UIViewManager.Instance.GetView(UIViewID.LoadingMap) == null) ||
                        TaskModule.Instance.AutoRunTaskIsNeedPauseAutoRoad)
                    {
                        // Pathing is paused right away while a sequence is playing, while the
                        // loading-map view exists, or when the task module requests a pause.
                        GameInstance.Game.GameScene.PauseAutoFindRoad(true);
                    }

                    if (!GameInstance.LocalData.FindPathTeleportCycleModeIsHold)
                        GameInstance.LocalData.FindPathTeleportIsCycleMode = false;

                    #endregion

                }
            }
        }



        /// <summary>
        /// 获取任务道路寻找的指示目标
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <returns></returns>
        public static AldaRix.Grid.Point GetTaskRoadPoint(int taskID)
        {
            int mapCode;
            // Convenience overload that drops the map code.
            return GetTaskRoadPoint(taskID, out mapCode);
        }
        /// <summary>
        /// Computes where the guide arrow should point for a task without starting movement. It
        /// follows the same target rules as ProccessAutoTaskFindRoad, with mapCode holding the map
        /// and targetMapcode the FuBen flag. A missing task returns (0,0) with mapCode -1. A task
        /// with no resolvable map returns its first coordinate.
        /// </summary>
        public static AldaRix.Grid.Point GetTaskRoadPoint(int taskID, out int mapCode)
        {
            mapCode = -1;
            AldaRix.Grid.Point point = new Grid.Point(0, 0);
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVO == null)
                return point;
            TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(taskID);
            bool task1IsComplete = taskData != null && TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);
            int targetType = 0;
            int targetMapcode = 0;
            int npcType = -1;
            int npcID = -1;
            int targetPosX = -1;
            int targetPosY = -1;
            AldaRix.Grid.Point targetPos;
            if (!task1IsComplete)
            {
                GetTaskTargetID(taskVO, 1, out targetMapcode, out mapCode, out npcType, out npcID, out targetType, true, out targetPosX, out targetPosY);

                if (-1 == mapCode && taskVO.TargetMapCode1 >= 0) // 没有找到指定的目标NPC，那么寻找路线就是最近的地图
                {
                    targetType = taskVO.TargetType1;
                    int targetMapCodeIDTemp = taskVO.TargetMapCode1;
                    if (taskVO.TargetCoord1 != AldaRix.Grid.Point.zero)
                    {
                        point = taskVO.TargetCoord1;
                        mapCode = targetMapCodeIDTemp;
                        npcType = -1;
                    }
                }
            }
            else //  超额目标
            {
                // Once objective 1 is complete this goes straight to the hand-in NPC; objective 2
                // is not considered here.
                GetTaskDestNPCID(taskVO, ref mapCode, ref npcType, ref npcID);
            }
            if (-1 == mapCode)
                return taskVO.TargetCoord1;

            // The first coordinate is the default point for every branch below that does not
            // replace it.
            targetPos = taskVO.TargetCoord1;

            if (taskVO.TargetType1 == 20)
            {
                if (task1IsComplete)
                {
                    targetPos = ConfigMap.GetNPCPointByID(mapCode, npcID);
                    npcType = (int)NPCType.NPC;
                }
                else
                {
                    targetPos = taskVO.TargetCoord1;
                    npcType = -1;
                }
            }
            else if (taskVO != null && taskVO.TargetType1 == 4)
            {
                // 使用物品时要注意，要使用自己包裹里有的衣服
                if (taskVO.TargetMapCode1 != 0)
                {
                    // Unlike ProccessAutoTaskFindRoad, type 4 with target map 0 does not use an
                    // item here; the first coordinate is kept.
                    npcType = taskVO.TargetType1;
                    mapCode = taskVO.TargetMapCode1;
                    targetPos = taskVO.TargetCoord1;
                }

            }
            else if (taskVO.TargetType1 == 13)
            {
                targetPos = ConfigMap.GetTargetOnlyMonsterPointByID(mapCode, npcID);
            }
            else if (taskVO.TargetType1 == 14)
            {
                targetPos = ConfigMap.GetNPCPointByID(mapCode, npcID);

            }
            else if (taskVO.TargetMapCode1 > 0 && taskVO.TargetType1 != 1)
            {
                mapCode = taskVO.TargetMapCode1;
                targetPos = taskVO.TargetCoord1;
                npcType = -1;
            }
            else if (npcType == TaskVO.KillMonster)
            {

                // Here the real posX and posY decide. Any non-zero value picks a random monster
                // position; both zero use the monster's map placement.
                if (targetPosX != 0 || targetPosY != 0)
                    targetPos = taskVO.RandomGetMonsterPosition();
                else
                    targetPos = ConfigMap.GetTargetOnlyMonsterPointByID(mapCode, npcID);

            }
            else if (npcType == (int)NPCType.NPC)
            {
                targetPos = ConfigMap.GetNPCPointByID(mapCode, npcID);

            }
            else
            {
                // point is still (0,0) unless the fallback above copied the first coordinate into
                // it.
                targetPos = point;
            }

            // Same coordinate override and nearest-monster search as the pathing version, so the
            // arrow and the path agree on the point for kill targets.
            if (npcType == TaskVO.KillMonster)
            {
                TaskVO m_taskVOTemp = taskVO;
                if (m_taskVOTemp.TargetType1 != 1)
                {
                    if (m_taskVOTemp.TargetCoord1 != AldaRix.Grid.Point.zero)
                        targetPos = m_taskVOTemp.TargetCoord1;
                }
                // 杀世界怪物的寻路移动位置应为最近的怪物位置，不能是数据表里的怪物位置
                if (taskVO.TaskClass == 12 && Global.Data.roleData.MapCode == mapCode)
                {
                    MonsterData nearestMonster = null;
                    double nearestDistance = 999999;
                    foreach (var monsterPair in Global.Data.SystemMonsters)
                    {
                        GSprite monsterSprite = ObjectsManager.FindSprite(monsterPair.Value.RoleID);
                        if (null == monsterSprite)
                            continue;
                        if (monsterPair.Value.ExtensionID == GameInstance.LocalData.TargetExtensionID)
                        {
                            double distance = MovingUtils.GetTwoPointDistance(GameInstance.Game.GameScene.Leader.Coordinate, new Point(monsterPair.Value.PosX, monsterPair.Value.PosY));
                            if (distance < nearestDistance)
                            {
                                nearestMonster = monsterPair.Value;
                                nearestDistance = distance;
                            }
                        }
                    }
                    if (nearestMonster != null)
                    {
                        targetPos = new Point(nearestMonster.PosX, nearestMonster.PosY);
                    }
                }
            }
            return targetPos;
        }
        /// <summary>
        /// 查找已经穿戴的装备，根据装备类型和手型类型
        /// </summary>
        /// <param name="categoriy"></param>
        /// <param name="handType"></param>
        /// <returns></returns>
        public static GoodsData FindUsingEuip(int categoriy, int handType, GoodsData goodsData = null)
        {
            // Returns the first worn item that matches the slot rules for categoriy and handType,
            // or null. Entries whose GoodVO is missing are skipped.
            if (GameInstance.LocalData.RoleUsingGoodsDataList == null)
            {
                return null;
            }
            int roleOccupationId = 0;
            if (Global.Data.roleData != null)
            {
                roleOccupationId = Global.Data.roleData.OccupationID;
            }
            var usingGoodDatas = GoodsManager.GetUsingGoodsDataList();
            foreach (var pair in GameInstance.LocalData.RoleUsingGoodsDataList)
            {
                var roleUsingGood = pair.Value;
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(roleUsingGood.GoodsID);
                if (null == goodVO)
                    continue;
                int usingCategoril = goodVO.Categoriy;
                int usingActionType = goodVO.GetActionType(roleOccupationId);
                int hadHandleType = goodVO.GetHandType(roleOccupationId);
                // Equipment categories lie in the MainWeapon to RingB range. A worn item in that
                // range matches first on hand type, then on the two-handed rule, then on the
                // Barbarian one-handed rule, in that order.
                if (categoriy >= EInventoryType.EEquipType_MainWeapon && categoriy <= EInventoryType.EEquipType_RingB) //是装备
                {
                    if (usingCategoril >= EInventoryType.EEquipType_MainWeapon && usingCategoril <= EInventoryType.EEquipType_RingB)
                    {
                        if (hadHandleType == handType)
                        {
                            //如果是战士找，双手武器，单手武器
                            if (Global.Data.roleData.Occupation == (int)Occupation.Barbarian)
                            {
                                // For a Barbarian, a hand-held category-17 item matches only in
                                // bag slot 1 when its hand type is 1, and is skipped in slot 0.
                                // Any other same-hand item matches at once.
                                if (usingCategoril == 17
                                    && usingActionType == (int)ActionType.Hand)
                                {
                                    if (hadHandleType == 1 && roleUsingGood.BagIndex == 1)
                                    {
                                        return roleUsingGood;
                                    }
                                    else if (hadHandleType == 1 && roleUsingGood.BagIndex == 0)
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    return roleUsingGood;
                                }
                            }
                            else
                            {
                                return roleUsingGood;
                            }
                        }
                        else if (hadHandleType == (int)EHandType.EHT_Double)
                        {
                            // A two-handed item fills both hands, so it matches for hand 0 in bag
                            // slot 0 and for hand 1 in bag slot 1.
                            if (handType == 0 && roleUsingGood.BagIndex == 0)
                            {
                                return roleUsingGood;
                            }
                            else if (handType == 1 && roleUsingGood.BagIndex == 1)
                            {
                                return roleUsingGood;
                            }
                        }
                        else if (usingActionType == (int)ActionType.Hand)
                        {
                            // A Barbarian's hand-held category-17 item can also match by slot
                            // alone: slot 0 for hand 0 and slot 1 for hand 1, whatever its hand
                            // type.
                            if (usingCategoril == 17 && roleUsingGood.BagIndex == 0 && Global.Data.roleData.Occupation == (int)Occupation.Barbarian
                                && handType == 0)
                            {
                                return roleUsingGood;
                            }
                            else if (usingCategoril == 17 && roleUsingGood.BagIndex == 1 && Global.Data.roleData.Occupation == (int)Occupation.Barbarian
                                && handType == 1)
                            {
                                return roleUsingGood;
                            }
                        }
                    }
                }
                else if (categoriy == EInventoryType.EEquipType_Stone) //是翅膀
                {
                    // Stone-category items are matched by slot: handType 0 wants bag index 0 and
                    // handType 1 wants bag index 1.
                    if (usingCategoril == EInventoryType.EEquipType_Stone)
                    {
                        if (handType == 0)
                        {
                            if (roleUsingGood.BagIndex == 0)
                            {
                                return roleUsingGood;
                            }
                        }
                        else if (handType == 1)
                        {
                            if (roleUsingGood.BagIndex == 1)
                            {
                                return roleUsingGood;
                            }
                        }
                    }

                }
                else if (categoriy == 10
                    || categoriy == 9)
                {
                    // For categories 9 and 10, the first listed item with a GoodVO is returned
                    // without comparing its category.
                    return roleUsingGood;
                }
                else
                {
                    // Every other category needs an exact category match and ignores hand and
                    // slot.
                    if (categoriy == usingCategoril)
                    {
                        return roleUsingGood;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 检测背包是否满，同时改表现为进入活动
        /// </summary>
        public static void CheckBagFullCanEnterActivity(Action enterFunc)
        {
            if(null == enterFunc)
            {
                // A null callback is only logged. The checks below keep the flow from calling it.
                Debug.LogError("传入回调为空");
            }

            // When LastBagCount(0) is 5 or less, the player must confirm first. The cancel button
            // runs OnBagNotEnoughCancelHandle and the confirm button enters anyway. With more
            // room, the callback runs immediately.
            if (BagCangKuManager.LastBagCount(0) <= 5)// 背包格子不足
            {
                MessageBoxView.ShowMessageBox(Global.GetLang(GLang.STR_101448),
                Global.GetLang(GLang.STR_101243),
                (MessageBoxView s) =>
                {
                    OnBagNotEnoughCancelHandle();
                }, Global.GetLang(GLang.STR_101244),
                   (MessageBoxView s) =>
                   {
                        if (null != enterFunc)
                        {
                            enterFunc();
                        }
                   });
            }
            else
            {
                if (null != enterFunc)
                {
                    enterFunc();
                }
            }
        }
        /// <summary>
        /// 当背包空间不足的处理
        /// </summary>
        public static void OnBagNotEnoughCancelHandle()
        {
        }

        /// <summary>
        /// 颜色对应字符头
        /// </summary>
        /// <returns></returns>
        public static String GetColorHead(int quality)
        {
            // Unknown quality values fall back to the white tag, the same as White itself.
            if (quality == (int)GoodsQuality.White)
            {
                return "<white>";
            }
            else if (quality == (int)GoodsQuality.Green)
            {
                return "<green>";
            }
            else if (quality == (int)GoodsQuality.Blue)
            {
                return "<blue>";
            }
            else if (quality == (int)GoodsQuality.Purple)
            {
                return "<purple>";
            }
            else if (quality == (int)GoodsQuality.Orange)
            {
                return "<orange>";
            }
            else if (quality == (int)GoodsQuality.Red)
            {
                return "<red>";
            }
            else
                return "<white>";
        }

        /// <summary>
        /// Six-digit hex RGB strings without a leading '#', for callers building colour markup.
        /// </summary>
        public static readonly string RED_COLOR = "DC5050";
        public static readonly string YELLOW_COLOR = "E4C082";
        public static readonly string GREEN_COLOR = "6BC587";
        public static readonly string GREY_BLUE_COLOR = "7F91A5";
        public static readonly string BLUE_COLOR_2 = "9FB4CB";

        public static readonly string TEXT_COLOR = "ABB8BE";
        public static readonly string LIKE_WHITE_COLOR = "D9DBE2";
        public static readonly string PURE_WHITE_COLOR = "FFFFFF";
        public static readonly string GREY_COLOR = "ABB8BE";
        public static readonly string BLUE_COLOR = "6395bf";
        public static readonly string PURPLE_COLOR = "b371d6";
        public static readonly string ORANGE_COLOR = "da702d";

        public static readonly string LIKE_GREY_COLOR = "4f6277";

        public static readonly string XiaoHui_Purple = "515172";
        public static readonly string XiaoHui_Blue = "188cd6";
        public static readonly string XiaoHui_Green = "0dd662";

        #region 角色英雄隐藏时，角色头顶信息隐藏

        public static void SetHUDActive(bool active)
        {
           // Other roles and all name labels are shown or hidden together from the single flag.
           GameInstance.Game.GameScene.IsOtherRoleVisible = active;
            GameInstance.Game.GameScene.IsAllNameVisible = active;
        }
        #endregion

        #region 把符号转换为语言
        /// <summary>
        ///替换中文符合为实际语言
        /// </summary>
        /// <param name="text">需要替换的内容</param>
        public static string ReplaceLangSymbol(string text)
        {
            // Each "{ key }" is replaced by the localized value of its trimmed key, and all other
            // characters are copied. Example: "Go {  NPC_A } now" becomes "Go " + GetLang("NPC_A")
            // + " now". A '{' with no later '}' is copied as is. Null or empty input is returned
            // unchanged.
            if (!String.IsNullOrEmpty(text))
            {
                System.Text.StringBuilder repaceText = new System.Text.StringBuilder();
                int indexOpenNum = -1;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '{')
                    {
                        indexOpenNum = i;
                        // The search starts after the brace, so IndexOf returns -1 when there is
                        // no closing brace and the > 0 test rejects it.
                        int indexCloseNum = text.IndexOf('}', i + 1);
                        if (indexCloseNum > 0)
                        {
                            int mindexLength = indexCloseNum - indexOpenNum - 1;
                            string source = text.Substring(indexOpenNum + 1, mindexLength);
                            source = source.Trim();
                            repaceText.Append(Global.GetLang(source));
                            // Jumps past the closing brace; the loop's increment then resumes on
                            // the next character.
                            i = indexCloseNum;
                        }
                        else
                        {
                            repaceText.Append(text[i]);
                        }
                    }
                    else
                    {
                        repaceText.Append(text[i]);
                    }
                }
                return repaceText.ToString();
            }


            return text;
        }
        #endregion


        public static void SetchargeBtn(PrefabWidget mMainWindow)
        {
            // The widget is found by name. The as cast yields null for a missing widget or another
            // widget type, and the truthiness test then skips wiring.
            TMButton mRecharge_Btn = (mMainWindow.GetWidgetByName("TMBtn_Chongzhi")as TMButton);
            if (mRecharge_Btn)
            {
                mRecharge_Btn.OnClick = delegate ()
                {
                    // The store is opened by type and method name through the hotfix interface
                    // instead of a direct call.
                    HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.StoreModule_New", "OpenChargeStore");
                };
            }
        }
        /// <summary>
        /// 获取物品品质图标
        /// </summary>
        /// <param name="goodsQuality"></param>
        /// <returns></returns>
        public static string GetGoodsQualityIconPath(GoodsQuality goodsQuality)
        {
            // The DropColorVO record is keyed by the quality's integer value. A missing record
            // falls back to a default frame path.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData((int)goodsQuality);
            if (null != vo)
            {
                return vo.IconCricleImage;
            }
            return "/Game/UI/Atlas/BagUI/Frames/Zhuangbei_kuang_png";

        }


        public static string GetGoodsQualityRhombusIconPath(GoodsQuality goodsQuality)
        {
            // Returns the rhombus frame for the quality, or a fixed fallback path when no record
            // exists.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData((int)goodsQuality);
            if (null != vo)
            {
                return vo.RhombImage;
            }

            return "Game/UI/Atlas/0_20/ShengQi/Frames/ShiLiBaoWu_DiZi_png";
        }

        public static string GetGoodsQualityPolygonIconPath(GoodsQuality goodsQuality)
        {

            // Reads the same RhombImage field, with the same fallback, as
            // GetGoodsQualityRhombusIconPath.
            DropColorVO vo = ConfigVO<DropColorVO>.Instance.GetData((int)goodsQuality);
            if (null != vo)
            {
                return vo.RhombImage;
            }
            return "Game/UI/Atlas/0_20/ShengQi/Frames/ShiLiBaoWu_DiZi_png";
        }

        /// <summary>
        /// 获取物品Icon路径
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public static string GetGoodsIconPathById(int goodsId)
        {
            // Builds the path from the ID alone. Example: 1001 gives "/Game/UI/Icon/1001".
            string goodsIconPath = string.Format("/Game/UI/Icon/{0}", goodsId);
            return goodsIconPath;
        }

        #region  游戏主界面，任务追踪快捷键过程中，转动新手引导的箭头
        public static void StartShowAutoFindPathGuide(int toMapId = -1)
        {
            // -1 means the role's current map, so the arrow treats the route as same-map.
            if(toMapId == -1)
            {
                toMapId = Global.Data.roleData.MapCode;
            }
            LeaderSprite leaderSprite = GameInstance.Game.GameScene.Leader;
            if (leaderSprite != null)
            {
                // With no auto-road map items there is no route, so no arrow is shown. Otherwise
                // the same node-list or first-item rule as in ProccessAutoTaskFindRoad applies.
                if (GameInstance.LocalData.AutoRoadMapItems.Count > 0)
                {
                    List<ANode> paths = leaderSprite.Motor2D.Path;
                    if (null != paths && paths.Count > 1)
                    {
                        GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(leaderSprite.RootTrans.position, paths, toMapId != GameInstance.Game.GameScene.MapCode);
                    }
                    else
                    {
                        GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(leaderSprite.RootTrans.position, GameInstance.LocalData.AutoRoadMapItems[0].ToPos, toMapId != GameInstance.Game.GameScene.MapCode);
                    }
                }
            }
        }
        #endregion

        #region 更新装备的少量属性变化提示，如战力
        public static void ShowExtPropChange(EquipPropsData oldProperty, EquipPropsData newProperty)
        {
            // Shows one animated tip for each attribute that rose. A null old set treats every new
            // value as a full gain.
            if (null == newProperty || newProperty.DicProperty == null)
                return;
            var occVo = FlatBufferVO<OccupationVO>.Instance.GetData(Global.Data.roleData.OccupationID) ;
            Dictionary<int, double> oldDict = null == oldProperty ? null : oldProperty.DicProperty;
            var iter = newProperty.DicProperty.GetEnumerator();
       
            while(iter.MoveNext())
            {
                int ID = iter.Current.Key;
                double attriValue = iter.Current.Value;
                if (oldDict != null)
                {
                    double oldValue;
                    if (oldDict.TryGetValue(ID, out oldValue))
                    {
                        // Only attributes present in both sets are compared. Example: 120 old and
                        // 150 new gives +30, while equal or lower values are skipped.
                        attriValue = attriValue - oldValue;
                        if (attriValue <= 0)
                        {
                            continue;
                        }
                    }
                }
                // An attribute needs a RoleTipVO with change tips enabled. A damage-type-specific
                // attribute (type not 0 or 3) must also match the role's occupation damage type.
                var roleTipVo = ConfigVO<RoleTipVO>.Instance.GetData(ID);
                if (roleTipVo == null
                    || !roleTipVo.IsShowChangeTips)
                {
                    continue;
                }
                if ( roleTipVo.DammageType != 0 && roleTipVo.DammageType != 3 
                    && occVo.DamageType != roleTipVo.DammageType )
                {
                    continue;
                }
                if (roleTipVo.Show == 0 && roleTipVo.IsShowTips ==1)
                {
                    continue;
                }

                String temp = null;
                if (roleTipVo.IsPercent)
                {
                    // Percent values are stored as fractions and shown as percentages with one
                    // decimal. Example: 0.0234 becomes 2.3, shown as "Name|+2.3%". Gains that
                    // round to 0 are not shown.
                    attriValue = Math.Round(attriValue * 100, 1);// 百分比改为一位小数
                    if (attriValue == 0)
                    {
                        continue;
                    }
                    temp = new System.Text.StringBuilder(roleTipVo.Name).Append("|+").Append(attriValue).Append("%").ToString();
                }
                else
                {
                    // Flat values round to whole numbers with Math.Round's default
                    // round-half-to-even. Example: 2.5 becomes 2 and 0.4 becomes 0, which is
                    // skipped.
                    attriValue = Math.Round(attriValue, 0);
                    if (attriValue == 0)
                    {
                        continue;
                    }
                    temp = new System.Text.StringBuilder(roleTipVo.Name).Append("|+").Append(attriValue).ToString();
                }
                Super.HintMainTextWithAni(temp);
            }

        }
        #endregion

        #region 更新装备的力智敏体提示
        public static void ShowMainPropChange(EquipPropsData oldProperty, EquipPropsData newProperty)
        {
            // Both sets are needed because each tip shows a difference.
            if (null == newProperty
                || null == oldProperty)
            {
                return;
            }

            // Each of the four main stats gets its own tip, and only on an increase. Example:
            // Strength 40 to 45 shows the localized strength label followed by "|+5".
            if (newProperty.Strength > oldProperty.Strength)
            {
                String temp = Global.GetLang(GLang.STR_101326);
                temp += "|+";
                temp += (newProperty.Strength - oldProperty.Strength);
                Super.HintMainTextWithAni(temp);
            }

            if (newProperty.Intelligence > oldProperty.Intelligence)
            {
                String temp = Global.GetLang(GLang.STR_101327);
                temp += "|+";
                temp += (newProperty.Intelligence - oldProperty.Intelligence);
                Super.HintMainTextWithAni(temp);
            }

            if (newProperty.Dexterity > oldProperty.Dexterity)
            {
                String temp = Global.GetLang(GLang.STR_101328);
                temp += "|+";
                temp += (newProperty.Dexterity - oldProperty.Dexterity);
                Super.HintMainTextWithAni(temp);
            }

            if (newProperty.Constitution > oldProperty.Constitution)
            {
                String temp = Global.GetLang(GLang.STR_101329);
                temp += "|+";
                temp += (newProperty.Constitution - oldProperty.Constitution);
                Super.HintMainTextWithAni(temp);
            }
        }
        #endregion



        /// <summary>
        /// 获取屏幕缩放比例
        /// </summary>
        /// <returns></returns>
        public static ZalbeRia.Vector2 GetScreenScale()
        {
            // Scale relative to a 1280x720 reference. Example: a 1920x1080 screen gives (1.5,
            // 1.5).
            float scaleX = ZalbeRia.Screen.width / 1280f;
            float scaleY = ZalbeRia.Screen.height / 720f;
            return new ZalbeRia.Vector2(scaleX, scaleY);
        }

        /// <summary>
        /// 是否是限制读入的地图
        /// </summary>
        /// <param name="mapType">地图类型</param>
        public static bool IsLimitLoadMap(MapGameMode mapType)
        {
            // When no map matches the mode, the map counts as limited and true is returned.
            SettingMapVO mapVo = SettingMapVO.GetVOByMapType(mapType);
            if (mapVo !=null)
                return IsLimitLoadMap(mapVo.ID);
            return true;
        }

        /// <summary>
        /// 是否是限制读入的地图
        /// </summary>
        /// <param name="codeId">地图Id</param>
        public static bool IsLimitLoadMap(int codeId)
        {
            // While a download prompt is pending, every map counts as limited.
            if (limitLoadMapDialogIsVisible)
            {
                return true;
            }
            SettingMapVO mapVo= FlatBufferVO<SettingMapVO>.Instance.GetData(codeId);
            // Only maps with a pack part ID other than "" and "-1" can be limited; every other map
            // loads freely and false is returned.
            if(mapVo != null && mapVo.PakPartID != "" && mapVo.PakPartID != "-1")
            {
                string mapType = mapVo.PakPartID;
                var isDownload = RemoteResourceManager.Instance.HasDownloaded(mapType);
                Debug.Log("[Super] IsLimitLoadMap  | isDownload |"+ isDownload);
                if (!isDownload)
                {
                    // The guard is set before the checks below, so any re-entry during this call
                    // also returns true.
                    limitLoadMapDialogIsVisible = true;

                    UIViewID viewID = UIViewID.TopMessageBox;
                    // If a top message box is already open, no second prompt is shown. The guard
                    // is cleared and the map still counts as limited.
                    UIView view = UIViewManager.Instance.GetView(viewID);
                    if (null != view)
                    {
                        limitLoadMapDialogIsVisible = false;
                        return true;
                    }
                    // 日志统计
                    String logData = mapType.ToString();
                    string nowTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    var logInfo = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("map", logData), new KeyValuePair<string, string>("time", nowTime) };
                    MSDKHub.ReportEvent("MapDownload", logInfo);
                    {
                        // When the condition holds, the player chooses: reject just closes the
                        // box, and confirm moves this pack to the front of the download queue and
                        // opens the download view. Both callbacks clear the guard. Otherwise the
                        // download view and a notice open right away, and the guard is cleared at
                        // once.
                        if (!MultiLangModule.IsHaiwai || UnifiedConfig.SpecialPara.GetIntData("EnableChangeDownloadPriority") > 0)
                        {
                            Action<MessageBoxView> reject = (MessageBoxView messageBoxView) =>
                            {
                                limitLoadMapDialogIsVisible = false;
                                messageBoxView.CloseWindow();
                            };
                            // 立即下载
                            Action<MessageBoxView> ok = (MessageBoxView messageBoxView) =>
                            {
                                limitLoadMapDialogIsVisible = false;
                                messageBoxView.CloseWindow();
                                RemoteResourceManager.Instance.SetDownloadPriorityToTop(mapType);
                                UIViewManager.Instance.OpenWindow((int)UIViewID.eDownloadUIView, true);
                            };
                            // 显示弹框
                            MessageBoxView.ShowMessageBox(Global.GetLang(GLang.STR_MAP_DOWNLOAD_INFO)
                                , Global.GetLang(GLang.STR_101243),
                                reject,
                                Global.GetLang(GLang.STR_101244),
                                ok);
                        }
                        else
                        {
                            limitLoadMapDialogIsVisible = false;
                            UIViewManager.Instance.OpenWindow((int)UIViewID.eDownloadUIView, true);
                            MessageBoxView.ShowMessageBox(Global.GetLang(GLang.HW_Text21));
                        }
                        
                        return true;
                    }
                }
            }
            return false;
        }
        #region 获取开服时间

        public static DateTime GetServerStartTime()
        {
            DateTime res;
            // If KaiFuStartDay does not parse, TryParse leaves res as DateTime.MinValue.
            DateTime.TryParse(Global.Data.roleData.KaiFuStartDay, out res);
            return res;
        }
        public static int GetOpenServerDay()
        {
            DateTime nowTime = TimeManager.GetCorrectDateTime();
            // Both dates are cut to midnight so only calendar days count. The start day is day 1.
            // Example: start on the 10th, today the 12th gives 2 + 1 = 3.
            nowTime = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day);
            DateTime greenDate = GetServerStartTime();
            greenDate = new DateTime(greenDate.Year, greenDate.Month, greenDate.Day);
            TimeSpan numDay = nowTime - greenDate;
            int day = numDay.Days + 1;
            return day;
        }

        public static TimeSpan GetServerStartDay()
        {
            DateTime res;
            DateTime.TryParse(Global.Data.roleData.KaiFuStartDay, out res);
            // Unlike GetOpenServerDay, this keeps the time of day and adds one day to the
            // corrected current time. Example: start at midnight on the 10th and now is noon on
            // the 12th gives 3 days 12 hours.
            TimeSpan day = Global.GetCorrectDateTime().AddDays(1) - res;
            return day;
        }
        #endregion
    
    }
}
