/*
 * Provides GM and test helpers around a lazily created shared instance. Its field nSetToTaskID is
 * a target task id that gates automatic task progression. The OnTest hooks return false and reset
 * the target once a task id passes it; otherwise they accept or submit tasks through
 * GameInstance.Game. SetTaskToComplete sends a -settaskv chat command while progress is short of
 * the target, and otherwise falls through to OnTestModTask to submit. Other helpers send -addid or
 * -addgoods chat commands, abandon duplicate class-0 tasks, and append a role attribute line to a
 * file when JoystickUIView.IsOpenProcTest is on.
 */
using AldaRix.GameLogic;
using AldaRix.GameData;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.GameCore;
using System.Text;

public class GMUtils
{
    /// <summary>
    /// Any value of 0 or below disables every OnTest hook. A positive id lets the hooks advance
    /// tasks up to it, and they set it back to -1 once a task id goes past it.
    /// </summary>
    public int nSetToTaskID = -1;

    private string SetToTaskID = "6000";

    /// <summary>
    /// Created on the first GetInstance call; public, so it can also be assigned directly.
    /// </summary>
    public static GMUtils mInstance = null;
    
    /// <summary>
    /// 切场景时是否加载生成NPC id 为0 时加载
    /// </summary>
    public static int NoLoadNpcID = 0;

    public static bool ShowNpcDialogParams = false;
    public static float LeaderToNpcYawAngle = 0;
    public static int Angle = 0;
    public static bool ShowMercenaryPath = false;
    public GMUtils()
    {
    }

    public static GMUtils GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GMUtils();
        }
        return mInstance;
    }

	/// <summary>
	/// Keeps only the highest-id class-0 task, abandoning every other one as it is met. For class-0
	/// ids 1005, 1003, 1008: 1005 is kept, then 1003 is abandoned. Next, 1008 is larger than 1005,
	/// so 1005 is abandoned and 1008 kept.
	/// </summary>
	public void ClearDupMainTask()
    {
        if (Global.Data.roleData.TaskDataList != null)
        {
            int taskID = -1;
            foreach (TaskData taskData in Global.Data.roleData.TaskDataList)
            {
                int taskClass = AldaRix.GameLogic.TaskVOLogic.GetTaskClassByID(taskData.TaskID);
                if (taskClass == 0)
                {
                    if (taskID <= 0)
                    {
                        taskID = taskData.TaskID;
                    }
                    else if (taskData.TaskID > taskID)
                    {
                        GameInstance.Game.SpriteAbandonTask(taskID);

                        taskID = taskData.TaskID;
                    }
                    else
                    {
                        // Ids not larger than the kept one are abandoned here.
                        GameInstance.Game.SpriteAbandonTask(taskData.TaskID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless both the live task data and its config exist. With target 10 and
    /// progress 3, it sends "-settaskv &lt;RoleName&gt; &lt;taskID&gt; 1 10". With progress already
    /// at 10, OnTestModTask submits the task instead.
    /// </summary>
    public void SetTaskToComplete(int taskID)
    {
        string taskName = "";
        TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(taskID);
        TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
        if (null != taskVO && null != taskData)
        {
            int val = taskVO.TargetNum1New;
            
            if (val > taskData.DoingTaskVal1)
            {
                taskName = taskVO.GetTitle_Language();

                string words = string.Format("-settaskv {0} {1} 1 {2}", Global.Data.roleData.RoleName, taskID, val);

                // The command is packed as a ChatMsgData on the System channel and sent directly
                // as CMD_SPR_CHAT, along with the role's VIP level, occupation, sex, zone and
                // cached language.
                ChatMsgData chatMsgData = new ChatMsgData();
                chatMsgData.ChatIndex = (int)ENUM_ChatChannel.System;
                chatMsgData.Content = words;

                chatMsgData.vipLevel = Global.Data.roleData.VIPLevel;
                chatMsgData.Occupation = Global.Data.roleData.OccupationID;
                chatMsgData.RoleSex = Global.Data.roleData.RoleSex;
                chatMsgData.FromRoleZoneID = Global.Data.roleData.ZoneID;
                chatMsgData.SourceLanguage = MultiLangModule.CacheLanguage;

                byte[] bytesData = DataHelper.ObjectToBytes<ChatMsgData>(chatMsgData);
                GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytesData, 0, bytesData.Length, (int)TCPGameServerCmds.CMD_SPR_CHAT));
            }
            else
            {
                OnTestModTask(taskID);
            }
        }
    }

    /// <summary>
    /// Accepts the task at its submit NPC; the start and destination NPC ids from GetTaskDestNPCID
    /// are discarded.
    /// </summary>
    public void TestGetNextTask(int taskID)
    {
        ZalbeRia.Debug.Log("TestGetMainNextTask | " + taskID);

        TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
        if (null != taskVO)
        {
            int nStartNPCID = 0, nDestNPCID = 0, nSubmitNPCID = 0;
            Super.GetTaskDestNPCID(taskVO, ref nStartNPCID, ref nDestNPCID, ref nSubmitNPCID);

            GameInstance.Game.SpriteNewTask(nSubmitNPCID, taskID);
        }
    }

    public bool OnTestCompMainTask(int taskID)
    {
        ZalbeRia.Debug.Log("OnTestCompMainTask " + taskID + " | " + nSetToTaskID);

        if (nSetToTaskID <= 0)
            return false;

        // Uses >, so the target task itself still gets its successor. With target 6000, task 6000
        // accepts the next main task, while task 6001 clears the target.
        if (taskID > nSetToTaskID)
        {
            nSetToTaskID = -1;
            return false;
        }

        TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
        if (null != taskVO)
        {
            int nextTasskID = TaskVOLogic.GetNextMainTask(taskID);
            if (nextTasskID > 0)
            {
                TestGetNextTask(nextTasskID);

                // True only when a next main task id above 0 was found and accepted.
                return true;
            }        
        }

        return false;
    }

    /// <summary>
    /// 副本主线任务随机 （通用）
    /// </summary>
    /// <param name="taskID"></param>
    /// <returns></returns>
    public bool OnTestCompCopyMainTask(int taskID)
    {
        ZalbeRia.Debug.Log("OnTestCompCopyMainTask " + taskID + " | " + nSetToTaskID);

        if (nSetToTaskID <= 0)
            return false;

        if (taskID > nSetToTaskID)
        {
            nSetToTaskID = -1;
            return false;
        }

        TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
        if (null != taskVO)
        {
            int nextTasskID = TaskVOLogic.GetNextCopyMainTask(taskID);
            if (nextTasskID > 0)
            {
                TestGetNextTask(nextTasskID);

                return true;
            }
        }

        return false;
    }

    public bool OnTestNewTask(int taskID)
    {
        if (nSetToTaskID <= 0)
            return false;

        // Uses >=, so reaching the target clears it without completing the target task.
        if (taskID >= nSetToTaskID)
        {
            nSetToTaskID = -1;
            return false;
        }

        SetTaskToComplete(taskID);

        // Returns true even when SetTaskToComplete found no task data or config and did nothing.
        return true;
    }

    public bool OnTestModTask(int taskID)
    {
        if (nSetToTaskID <= 0)
            return false;

        if (taskID > nSetToTaskID)
        {
            nSetToTaskID = -1;
            return false;
        }

        TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(taskID);
        TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskID);

        int val = 0;
        if (null != taskVO)
        {
            val = taskVO.TargetNum1New;
        }

        // Submits only when progress has reached TargetNum1New, handing in at the submit NPC with
        // both extra arguments 0.
        if (null != taskData && null != taskVO && val <= taskData.DoingTaskVal1)
        {
            int nStartNPCID = 0, nDestNPCID = 0, nSubmitNPCID = 0;
            Super.GetTaskDestNPCID(taskVO, ref nStartNPCID, ref nDestNPCID, ref nSubmitNPCID);

            GameInstance.Game.SpriteCompleteTask(nSubmitNPCID, taskID, 0, 0);

            return true;
        }

        return false;
    }

    public bool TriggerTaskPlotByID(int taskPlotID)
    {
        return true;
    }

    public void GMGetGoodsByID(int goodsID, int count, int bind = 0, int goodsLevel = 0, int appLev = 0, int luck = 0, int excellence = 0)
    {
        // Sent as chat channel 0 text with the zone-qualified role name followed by seven numeric
        // values.
        string words = string.Format("-addid {0} {1} {2} {3} {4} {5} {6} {7}", Global.FormatZoneRoleName(Global.Data.roleData), goodsID, count, bind, goodsLevel, appLev, luck, excellence);
        GameInstance.Game.SpriteSendChat(0, "", "", words, 0, ChatMsgState.Normal, "");
    }

    public void GMGetEquipByID(int goodsID, int count, int bind, int quality, int zhuoYueId, int zhuoYueCount, int jinglianFlag)
    {
        string words = string.Format("-addgoods {0} {1} {2} {3} {4} {5} {6}", Global.FormatZoneRoleName(Global.Data.roleData), goodsID, count, bind, quality, zhuoYueId, zhuoYueCount);
        GameInstance.Game.SpriteSendChat(0, "", "", words, 0, ChatMsgState.Normal, "");
    }

    public void OutRoleAttributeToFile(GMRoleAttributeTriggerReason type)
    {
        // Returns at once unless the proc-test switch is on, so nothing is built or written.
        if (!JoystickUIView.IsOpenProcTest)
        {
            return;
        }
        StringBuilder sbBuilder = new StringBuilder();
        RoleData roleData = Global.Data.roleData;
        // Builds "[timestamp]" plus a reason label, then pipe-separated fields: name, level, main
        // task id (0 when none), max life, power, property 4, property 6 and combat force.
        sbBuilder.Append("[").Append(MyDateTime.Now().ToString("yyyy-MM-dd HH:mm:ss fff")).Append("]");
        sbBuilder.Append("触发原因:").Append("[").Append(GetTriggerReasonName(type)).Append("]").Append("|");
        sbBuilder.Append(roleData.RoleName).Append("|");
        sbBuilder.Append(roleData.Level).Append("|");
        int taskID = 0;
        TaskVO mainTask = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
        if (mainTask != null)
        {
            taskID = mainTask.ID;
        }
        sbBuilder.Append(taskID).Append("|");
        sbBuilder.Append(roleData.MaxLifeV).Append("|");
        string powerStr = "";
        // The power column takes property 8 when the occupation's show index is 7, property 10
        // when it is 9, and stays empty otherwise.
        if (OccupationVO.GetOccShowExtPropIndexById(roleData.OccupationID) == 7)
        {
            powerStr = ((long)Global.GetCurrentRoleProp(2, 8)).ToString();
        }
        else if (OccupationVO.GetOccShowExtPropIndexById(roleData.OccupationID) == 9)
        {
            powerStr = ((long)Global.GetCurrentRoleProp(2, 10)).ToString();
        }
        sbBuilder.Append(powerStr).Append("|");
        sbBuilder.Append((long)Global.GetCurrentRoleProp(2, 4)).Append("|");
        sbBuilder.Append((long)Global.GetCurrentRoleProp(2, 6)).Append("|");
        sbBuilder.Append(roleData.CombatForce);
        OutRoleAttributeToFileTool.WriteMsgToFile(sbBuilder.ToString());
        sbBuilder = null;
    }

    public string GetTriggerReasonName(GMRoleAttributeTriggerReason type)
    {
        switch (type)
        {
            case GMRoleAttributeTriggerReason.Start:
                return "开始记录";
            case GMRoleAttributeTriggerReason.CompleteTask:
                return "完成任务";
            case GMRoleAttributeTriggerReason.LevelUp:
                return "升级";
            case GMRoleAttributeTriggerReason.PropertyChange:
                return "属性变化";
            // Unknown reasons give an empty label, leaving "[]" in the log line.
            default:
                return string.Empty;
        }
    }
}
