/*
 * Forwards this task's update, execution and UI-data collection to a hotfix object created from a
 * type name. The base task behaviour runs first on update and serves as the fallback for DoTask.
 */
namespace AldaRix.GameLogic
{
    using Framework.Hotfix;
    using AldaRix.Network;
    using Server;
    using Server.Data;
    using ZalbeRia;
    using Framework;
    public class CustomTask : BaseTask
    {
        public HotfixObject hotfixTask;

        public CustomTask()
        {
            if (hotfixTask == null)
            {
                // The hotfix instance gets this task as its constructor argument, so the script
                // can call back into it, for example through RunBaseDoTask.
                hotfixTask = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.HotfixCustomTask", new object[] { this });
            }
        }

        public override void onUpdateData(int triggerType = -1)
        {
            base.onUpdateData(triggerType);

            if (hotfixTask != null)
            {
                hotfixTask.Invoke("onUpdateData", new object[] { triggerType });
            }

        }

        public override bool DoTask()
        {
            if (hotfixTask != null)
            {
                // The hotfix result replaces the base result entirely; base DoTask runs here only
                // when no hotfix object exists.
                return (bool)hotfixTask.Invoke("DoTask", null);
            }
            return base.DoTask();
        }

        public bool RunBaseDoTask()
        {
            return base.DoTask();
        }

        public override void OnCollectUIData(TaskData taskData)
        {
            // A null taskData is ignored, and the base implementation is not called in either
            // branch.
            if (taskData == null)
            {

            }
            else if (hotfixTask != null)
            {
                hotfixTask.Invoke("OnCollectUIData", new object[] { taskData });
            }
        }
    }

}
