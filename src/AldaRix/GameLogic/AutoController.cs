/*
 * Defers an automatic task-pathing request until the leader is standing. SetToDoTaskID runs the
 * request at once when the leader's action is Stand, and otherwise stores the task ID. Update runs
 * the stored ID once the leader stands again and then clears it, but only while Active is true.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Grid;

namespace AldaRix.GameLogic
{
    public class AutoController
    {
        public bool mActive;
        public bool Active
        {
            get { return mActive; }
            set
            {
                if(mActive == value)
                    return ;
                mActive = value;
                // Switching off drops any queued task, so a request stored before deactivation is
                // not run after reactivation.
                if (!mActive)
                {
                    mToDoTaskID = 0;
                }
            }
        }

        public int mToDoTaskID = 0;
        public int ToDoTaskID
        {
            get
            {
                return mToDoTaskID;
            }

            set
            {
                mToDoTaskID = value;
            }
        }

        public void SetToDoTaskID(int taskID)
        {
            if (GameInstance.Game.GameScene.Leader.Action == GActions.Stand)
            {
                Super.ProccessAutoTaskFindRoad(taskID, false, true);
                mToDoTaskID = 0;
            }
            else
            {
                mToDoTaskID = taskID;
            }
        }

        public void Update()
        {
            if (!mActive)
                return ;
            if (mToDoTaskID != 0 && GameInstance.Game.GameScene.Leader.Action == GActions.Stand)
            {
                Super.ProccessAutoTaskFindRoad(mToDoTaskID, false, true);
                mToDoTaskID = 0;
            }
        }
    }
}
