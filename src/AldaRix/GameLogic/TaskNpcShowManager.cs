/*
 * Shows and hides NPCs according to the role's active tasks. InitShowCurTaskNpc rebuilds a map
 * from task ID to the NPC IDs that task shows, and shows those NPCs. For a new task,
 * ProcessShowCurTaskNpc adds an entry and shows its NPCs. For a completed task, it hides that
 * task's NPCs except those the next task also shows, then removes the entry. The map is reached
 * through the lazily created Instance.
 */
using System.Collections.Generic;
using System.Linq;
using Server.Data;
using AldaRix.GameCore;
using Debug = ZalbeRia.Debug;

namespace AldaRix.GameLogic
{
    public class TaskShowInfo
    {
        public int TaskID;
        public int[] ShowNpcList;
    }

    public class TaskNpcShowManager
    {
        public static TaskNpcShowManager _Instance;
        public static TaskNpcShowManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new TaskNpcShowManager();
                }
                return _Instance;
            }
        }
        
        public Dictionary<int, TaskShowInfo> mCurTasksShowNpcDict = new Dictionary<int, TaskShowInfo>();

        public Dictionary<int, TaskShowInfo> CurTasksShowNpcDict
        {
            get
            {
                return mCurTasksShowNpcDict;
            }
        }
        
        public void InitShowCurTaskNpc()
        {
            // Clears the map without hiding NPCs, then rebuilds it from the role's task list;
            // tasks without config are skipped.
            mCurTasksShowNpcDict.Clear();
            List<TaskData> taskList = AldaRix.GameFramework.Global.Data.roleData.TaskDataList;
            if(taskList != null)
            {
                for (int index = 0; index < taskList.Count; ++index)
                {
                    TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskList[index].TaskID);
                    if (taskVo == null)
                    {
                        continue;
                    }
                    

                    TaskShowInfo tsnInfo = null;
                    // Duplicate task IDs in the list are logged and skipped, so each task's NPCs
                    // are added once.
                    if (mCurTasksShowNpcDict.TryGetValue(taskVo.ID, out tsnInfo))
                    {
                        Debug.LogError("InitShowCurTaskNpc : " + taskVo.ID);
                        continue;
                    }
                    tsnInfo = new TaskShowInfo();
                    tsnInfo.TaskID = taskVo.ID;
                    tsnInfo.ShowNpcList = taskVo.ShowNpcList;
                    mCurTasksShowNpcDict.Add(taskVo.ID, tsnInfo);
                    ShowNpcList(taskVo.ShowNpcList, true);
                }
            } else
            {
                Debug.Log("InitShowCurTaskNpc");
            }
            
            
        }

        public void ProcessShowCurTaskNpc(int taskID, TaskUpdateType type)
        {

            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);

            if (taskVo == null)
                return;

            // Types other than NewTask and CompleteTask are ignored.
            if (type == TaskUpdateType.NewTask)
            {
                Debug.LogWarning("ProcessShowCurTaskNpc NewTask: " + taskID);
                TaskShowInfo tsnInfo = null;
                // A task already in the map is logged, and its NPCs are not shown again.
                if (!mCurTasksShowNpcDict.TryGetValue(taskID, out tsnInfo))
                {
                    tsnInfo = new TaskShowInfo();
                    tsnInfo.TaskID = taskID;
                    tsnInfo.ShowNpcList = taskVo.ShowNpcList;
                    mCurTasksShowNpcDict.Add(taskID, tsnInfo);
                    ShowNpcList(tsnInfo.ShowNpcList, true);
                }
                else
                {
                    Debug.LogError("ProcessShowCurTaskNpc : " + type + " : " + taskID);
                }
            }
            else if (type == TaskUpdateType.CompleteTask)
            {
                Debug.LogWarning("ProcessShowCurTaskNpc CompleteTask: " + taskID);
                TaskShowInfo tsnInfo = null;
                if (mCurTasksShowNpcDict.TryGetValue(taskID, out tsnInfo))
                {
                    TaskVO taskVO_Next = FlatBufferVO<TaskVO>.Instance.GetData(taskVo.NextTask);
                    int[] hideNpcList = null;
                    // When the next task shows NPCs, only the finished task's NPCs that the next
                    // task doesn't share are hidden; otherwise all of them are hidden. Example:
                    // current {1,2,3} and next {2,4} hides 1 and 3, and NPC 4 is not shown here.
                    if (taskVO_Next != null && taskVO_Next.ShowNpcList != null && taskVO_Next.ShowNpcList.Length > 0)
                    {
                        hideNpcList = GetHideNpcList(taskVO_Next.ShowNpcList, tsnInfo.ShowNpcList);
                    }
                    else
                    {
                        hideNpcList = tsnInfo.ShowNpcList;
                    }
                    ShowNpcList(hideNpcList, false);
                    mCurTasksShowNpcDict.Remove(taskID);
                }
                else
                {
                    Debug.LogError("ProcessShowCurTaskNpc : " + type + " : " + taskID);
                }
            }
        }

        /// <summary>
        /// Returns the entries of curList not found in nextList, keeping order and duplicates;
        /// curList {5,6,5} with nextList {6} gives {5,5}. If either array is null, curList is
        /// returned whole.
        /// </summary>
        public int[] GetHideNpcList(int[] nextList, int[] curList)
        {
            List<int> hideList = new List<int>();

            if(nextList != null && curList != null)
            {
                for(int k = 0; k < curList.Length; k++)
                {
                    bool isFind = false;
                    for (int j = 0; j < nextList.Length; j++)
                    {
                        if(curList[k] == nextList[j])
                        {
                            isFind = true;
                            break;
                        }
                    }
                    if (!isFind)
                        hideList.Add(curList[k]);
                }
                return hideList.ToArray();
            }
            return curList;
        }

        public void ShowNpcList(int[] npcArr, bool show)
        {
            if (npcArr != null)
            {
                for (int i = 0; i < npcArr.Length; ++i)
                {
                    int resID = npcArr[i];
                    // IDs with no NpcSprite found are skipped without a log.
                    NpcSprite npcSpr = ObjectsManager.FindNpcSprite(resID) as NpcSprite;
                    if (npcSpr != null)
                    {
                        if(show)
                            npcSpr.ShowObject();
                        else
                            npcSpr.HideObject();
                    }
                }
            }
        }
    }
}
