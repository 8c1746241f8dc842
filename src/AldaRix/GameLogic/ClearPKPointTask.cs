/*
 * Runs a task that clears PK points. OnCollectUIData turns the task's saved progress into a
 * description and a current/target count for the task UI. ClearPKPointDialog reads a diamond cost
 * and a PK amount from config and works out how many bind diamonds are missing. It then shows a
 * store confirmation box and sends the clear request only when the player confirms.
 */
using System;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class ClearPKPointTask:BaseTask
    {
        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);
        }

        /// <summary>
        /// 做玩任务
        /// </summary>
        public override Boolean DoTask()
        {
            return base.DoTask();
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            
            if (taskData == null)
                return;
            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
            // Only target slot 1 is checked, against DoingTaskVal1.
            var isCompare = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);
            String des = "";
            Int32 cur = 0;
            Int32 tar = 1;
            // Once the target is met, the text points to the destination NPC and the counter is
            // forced to 1/1. Otherwise GetTaskTargetDescStr overwrites both cur and tar through
            // its out parameters.
            if (isCompare)
            {
                des = GetTaskDestNPCDesc(true);
                cur = tar;
            }
            else
            {
                des = GetTaskTargetDescStr(taskData, 1, out cur, out tar);
            }

            mDescription = des;
            IsCompleted = isCompare;
            CurrentNumber = cur;
            mTargetNumber = tar;
        }

        /// <summary>
        /// 弹出消耗绑定砖石确认框
        /// </summary>
        public static void ClearPKPointDialog(int npcExtensionID)
        {
            // The setting must hold exactly two comma-separated numbers: the diamond cost, then
            // the PK points removed. Any other shape opens no dialog.
            string[] needInfo = UnifiedConfig.SpecialPara.
                       GetStringData("Clear_PKValue_Spend").Split(',');
            if (needInfo.Length == 2)
            {
                Int32 diamond = needInfo[0].SafeConvertToInt32();
                Int32 subPkPoint = needInfo[1].SafeConvertToInt32();
                string content = string.Format(Global.GetLang("ClearPK_TaskTips"), subPkPoint);
                var bindDiamond = Global.GetMoneyByType(MoneyTypes.BindDiamond);
                // For a cost of 50 and a balance of 30, lackDiamond is 20 and 30 is shown as bind
                // spend. When the balance covers the cost, lackDiamond is -1 and the full cost is
                // shown.
                var lackDiamond = bindDiamond >= diamond ? -1 : diamond - bindDiamond;
                var bindNoShowDiamond = bindDiamond >= diamond ? diamond : bindDiamond;
                // A zero balance is passed as -1 rather than 0.
                if(bindNoShowDiamond == 0)
                    bindNoShowDiamond = -1;
                
                MessageBoxView.ShowStoreMessageBox(content, (int)lackDiamond, (int)bindNoShowDiamond, null, (MessageBoxView msgBox) =>
                {
                    // The request goes out only from the confirm callback and carries the NPC
                    // extension ID given by the caller.
                    GameInstance.Game.SpriteClearPKPointTask(npcExtensionID);
                    msgBox.CloseWindow();
                });
            }
        }
    }
}
