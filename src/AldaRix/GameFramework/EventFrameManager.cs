/*
 * Queues actions to run once on the next OnUpdate and then empties the queue, so an action does
 * not repeat every frame.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameFramework
{
    public class EventFrameManager
    {
        public static List<System.Action> ListAllFrameEvent = new List<System.Action>();

        public static void AddFrameEvent(System.Action act)
        {
            if (act == null)
            {
                Debug.LogError("AddFrameEvent act==null", true, true);
            }
            // Null is logged and ignored; an action already queued (by delegate equality) is not
            // added twice.
            if (act != null && !ListAllFrameEvent.Contains(act))
            {
                ListAllFrameEvent.Add(act);
            }
        }

        public static void OnUpdate()
        {
            if (ListAllFrameEvent.Count <= 0)
            {
                return;
            }
            // Count is read on each pass, so actions queued while running also run in this pass
            // before the Clear. A throwing action is logged and the rest still run.
            for (int i = 0; i < ListAllFrameEvent.Count; i++)
            {
                try
                {
                    Global.SafeRunAction(ListAllFrameEvent[i]);
                }
                catch (Exception ex)
                {
                    Debug.LogError("EventFrameManager.cs ex:" + ex.ToString());
                }
            }
            ListAllFrameEvent.Clear();
        }

        public static void OnClear()
        {
            if (!ListAllFrameEvent.IsNullOrEmpty()) ListAllFrameEvent.Clear();
        }
    }
}
