/*
 * Builds the progress text for general daily tasks, starting from the config looked up by the
 * TaskData's id. Completion is decided by TaskVOLogic against DoingTaskVal1. The text then comes
 * from one of three sources: the destination NPC, a parent-task title with a sub-task count, or
 * the standard target description. Two post-processing steps follow: a special kill-count task
 * gets its live kill number formatted in, and the <Task> tag is rewritten. Result fields are
 * written only when the config entry exists.
 */
using System;
using System.Text;
using AldaRix.GameFramework;
using Server.Data;

using AldaRix.GameData;
using AldaRix.Network;
using Framework.Hotfix;
using PELLAREX;
using ZalbeRia;
using ProtoBuf;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 任务分为领取任务->任务目标(完成押镖任务)->交任务(自动任务会自动交需要回去完成的任务)
    /// 当前该任务在领取任务状态
    /// 当前该任务是在完成任务状态，仅自动任务，手动配置在交任务状态
    /// </summary>
    public class CommonDailyTask : BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        /// <summary>
        /// 执行任务（仅自动任务才会执行）
        /// </summary>
        /// <returns></returns>
        public override bool DoTask()
        {
            return base.DoTask();
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            if (taskData == null)
                return;

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);


            // When the config for TaskID is missing, nothing is written, so the previous
            // description and counts stay as they were.
            if (taskVO != null)
            {
                bool tmpIsCompleted = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);

                string tmpDescription = "";
                int tmpCurrentNumber = 0;
                int tmpTargetNumber = 1;

                if (tmpIsCompleted)
                {
                    tmpDescription = GetTaskDestNPCDesc(true);
                    // The inherited m_TaskVO decides the count here, not the local taskVO. A score
                    // task shows TargetNum1New as both current and target, e.g. 50/50; any other
                    // task shows 1/1.
                    tmpTargetNumber = m_TaskVO.IsJiFenTask() ? taskVO.TargetNum1New : 1;
                    tmpCurrentNumber = tmpTargetNumber;
                }
                else
                {
                    // A parent task shows its title wrapped in <TaskTitle> tags. Its progress is
                    // DoingTaskVal1 out of GetSubTaskSize(), e.g. 2 of 5 sub-tasks.
                    if (m_TaskVO.IsParentTask())
                    {
                        StringBuilder str = new StringBuilder();
                        str.Append("<TaskTitle>").Append(m_TaskVO.GetTitle_Language()).Append("</>");
                        tmpDescription = str.ToString();
                        str = null;
                        tmpCurrentNumber = taskData != null ? taskData.DoingTaskVal1 : 0;
                        tmpTargetNumber = m_TaskVO.GetSubTaskSize();
                    }
                    else
                    {
                        tmpDescription = GetTaskTargetDescStr(taskData, 1, out tmpCurrentNumber, out tmpTargetNumber);
                    }
                }

                //如果是魄清任务则显示当前击杀怪物的数量
                if (taskVO.TargetType1 == (int)TaskTargetType.TASK_TARGET_TYPE_KILL_MONSTER_BY_COUNT
                    && LibExt.SafeToInt32(taskVO.Parameters, 0) == 10)
                {
                    // Only kill-by-count tasks whose first parameter is 10 reach here. Their
                    // description is used as a format string, and {0} gets KillMonsterNum from the
                    // training data returned by the hotfix module call, or 0 when that data is
                    // null.
                    int losePoMonsterCount = UnifiedConfig.SpecialPara.GetIntData("LieMo_MosterNum");
                    LieMoData ld = (LieMoData)HotfixManager.Instance.InvokeModuleMethod("AldaRix.GameLogic.TrainingLogic", "get_TrainingData");
                    int killScroce = ld != null ? ld.KillMonsterNum : 0;
                    tmpDescription = string.Format(tmpDescription, killScroce);
                }


                // The tag rewrite runs after formatting, so every branch above gets it. A
                // completed task points <Task> at an NPC-name tag, an unfinished one at a
                // monster-name tag.
                if (tmpIsCompleted)
                {
                    tmpDescription = tmpDescription.Replace("<Task>", "<TaskNPCName>");
                }
                else
                {
                    tmpDescription = tmpDescription.Replace("<Task>", "<TaskMonsterName>");
                }



                mDescription = tmpDescription;
                IsCompleted = tmpIsCompleted;
                CurrentNumber = tmpCurrentNumber;
                mTargetNumber = tmpTargetNumber;
            }
        }

    }
}
