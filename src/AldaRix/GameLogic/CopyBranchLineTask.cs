/*
 * Builds the UI progress data for a task, checking target 1. A finished task shows the destination
 * NPC text at full progress. An unfinished parent task shows its title, with progress counted as
 * subtasks. Any other task takes its text and numbers from GetTaskTargetDescStr. The results are
 * stored in the base fields.
 */
using Server.Data;

namespace AldaRix.GameLogic
{
	public class CopyBranchLineTask : BaseTask
	{
		public override void onUpdateData(int triggerType = -1)
		{
			base.onUpdateData(triggerType);			
		}

		public override bool DoTask()
		{
			return base.DoTask();
		}

		public override void OnCollectUIData ( TaskData taskData )
		{
			if ( taskData == null ) return;

			TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData( taskData.TaskID );

			// Completion is judged on the config looked up by taskData.TaskID, while the
			// unfinished branches read m_TaskVO.
			bool isFinished = TaskVOLogic.JugeTaskTargetComplete( taskVO, 1, taskData.DoingTaskVal1 );
			string description = "";
			int currNum = 0;
			int targetNum = 1;

			if (isFinished)
			{
				description = GetTaskDestNPCDesc(true);
				// A finished task reports 1 of 1.
				currNum = targetNum;
			}
			else
			{
				if ( m_TaskVO.IsParentTask() )
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append("<TaskTitle>").Append( m_TaskVO.GetTitle_Language() ).Append("</>");

					description = sb.ToString();

					sb = null;

					currNum = taskData != null ? taskData.DoingTaskVal1 : 0;
					// Progress is DoingTaskVal1 out of the subtask count, for example 2 of 5
					// subtasks.
					targetNum = m_TaskVO.GetSubTaskSize();
				}
				else
				{
					description = GetTaskTargetDescStr( taskData, 1, out currNum, out targetNum );
				}	
			}

			mDescription = description;
			IsCompleted = isFinished;
			CurrentNumber = currNum;
			mTargetNumber = targetNum;

		}
	}
}
