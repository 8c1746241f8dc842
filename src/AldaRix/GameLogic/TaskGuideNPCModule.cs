/*
 * Keeps the list of running guide actions and extends it by chaining: each finished action is
 * dropped and replaced by new actions built from the table rows that point to it, with one class
 * per action type. Update drives only active actions, and closing the module force-stops every
 * action and empties the list.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    //任务引导 NPC
    /// <summary>
    /// Runs the quest guide steps. A step that finishes calls ExecuteNext, which starts every step
    /// configured to follow it (its "Last" column names the finished step); running steps are
    /// updated each frame while active.
    /// </summary>
    public class TaskGuideNPCModule : LogicModuleBase
    {
        private List<TaskGuideNPCActionBase> mActions = new List<TaskGuideNPCActionBase>();

        public void ExecuteNext(TaskGuideNPCActionBase finished)
        {
            // Removed first so the finished action is no longer updated or returned by
            // GetCurActiveAction.
            mActions.Remove(finished);
            // Every row whose Interval equals the finished ID starts, so one step can fan out into
            // several parallel actions; when no row matches, that branch of the chain ends.
            foreach (var item in ConfigVO<TaskGuideNPCVO>.Instance.GetData())
            {
                if (item.Value.Interval == finished.ID)
                {
                    TaskGuideNPCActionBase action = CreateAction(item.Value);
                    if (action != null)
                    {
                        mActions.Add(action);
                        action.DoAction();
                    }
                }
            }
        }

        /// <summary>
        /// The first running step of the given type, or null.
        /// </summary>
        public TaskGuideNPCActionBase GetCurActiveAction(TaskGuideNPCActionType type)
        {
            for (int i = 0; i < mActions.Count; i++)
            {
                if (mActions[i].Active && mActions[i].TaskGuideType == type)
                {
                    return mActions[i];
                }
            }
            return null;
        }

        public override void Update()
        {
            // Iterates backwards and rechecks the count on each pass because an action's Update
            // can finish it and call ExecuteNext, which removes it and may append new actions;
            // appended actions are reached only on the next frame.
            for (int i = mActions.Count - 1; i >= 0 && i < mActions.Count; i--)
            {
                if (mActions[i].Active)
                {
                    mActions[i].Update();
                }
            }
        }

        protected override void InternalClose()
        {
            for (int i = 0; i < mActions.Count; i++)
            {
                // Every action is force-stopped before the list is emptied, including inactive
                // ones.
                mActions[i].ForceStopAction();
            }
            mActions.Clear();
        }

        private static TaskGuideNPCActionBase CreateAction(TaskGuideNPCVO vo)
        {
            // An ActionType with no matching case yields null, and ExecuteNext then skips that
            // row.
            switch ((TaskGuideNPCActionType)vo.ActionType)
            {
                case TaskGuideNPCActionType.Appear: return new TaskGuideNPCAction_Appear(vo);
                case TaskGuideNPCActionType.Leave: return new TaskGuideNPCAction_Leave(vo);
                case TaskGuideNPCActionType.Voiceover: return new TaskGuideNPCAction_Voiceover(vo);
                case TaskGuideNPCActionType.PlayAnim: return new TaskGuideNPCAction_PlayAnim(vo);
                case TaskGuideNPCActionType.RotDir: return new TaskGuideNPCAction_RotDir(vo);
                case TaskGuideNPCActionType.MoveToTarget: return new TaskGuideNPCAction_MoveToTarget(vo);
                case TaskGuideNPCActionType.Ride: return new TaskGuideNPCAction_Ride(vo);
                case TaskGuideNPCActionType.DoubleRide: return new TaskGuideNPCAction_DoubleRide(vo);
            }
            return null;
        }
    }
}
