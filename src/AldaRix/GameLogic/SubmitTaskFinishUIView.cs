/*
 * Runs the popup for handing in a finished task. OnOpen loads the layout, binds the widgets, then
 * lets InitUI fill the title, progress text, button label and reward icons from the TaskData
 * passed in. InitUI stores taskData and taskVO, and OnClickSubmitBtn reads them to send the
 * completion, and for main tasks to request the next task, before closing. Every close path goes
 * through runCloseLogic, which waits for the exit animation before closing the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ZalbeRia;
using PELLAREX;
using FlatBuffers;
using AldaRix.Audio;
using Server.Data;

using AldaRix.GameFramework;
using AldaRix.GameData;
using AldaRix.GameLogic;
using static AldaRix.GameFramework.GameInstance;

namespace AldaRix.GameLogic
{
    public class SubmitTaskFinishUIView : UIView
    {
        public TMTextBlock mRenWuMingCheng;
        public RichTextBlock mRichText_MiaoShu;
        public HorizontalBox mHorizontalBox_JiangLi;
        public TMButton m_TMButton_LingQu;

        public TMTextBlock mSubmitLabel;

        /// <summary>
        /// Set in InitUI and read by OnClickSubmitBtn. The submit handler only plays the close when
        /// either is missing.
        /// </summary>
        private TaskData taskData;
        TaskVO taskVO;
        protected internal override void OnOpen(params object[] parameters)
        {
            // The layout must load before initComponent, which looks widgets up in it.
            // initComponent must run before InitUI, which writes to those widgets.
            mMainWindow = LoadUI(GetUIPath(), true, true);
            AddToViewport();
            TMAudioManager.PlayCue2D("UI_Popups_Small", 1); 
            initComponent();
            Global.Interrupt();

            if (parameters != null && parameters.Length > 0)
            {
                // The first parameter is read as the TaskData of the task being handed in. This
                // local shadows the field, which InitUI assigns.
                TaskData taskData = parameters[0] as TaskData;
                 
                InitUI(taskData);
            }

            mMainWindow.PlayUMGAnimationByName("ChuChangAnim");
        }

        public override string GetUIPath()
        {
            return "/Game/UI/MainUI/RenWuLingQu";
        }

        public void initComponent()
        {
            this.mRenWuMingCheng = mMainWindow.GetWidgetByName("RenWuMingCheng") as TMTextBlock;
            this.mRichText_MiaoShu = mMainWindow.GetWidgetByName("RichText_MiaoShu") as RichTextBlock;

            this.mHorizontalBox_JiangLi = mMainWindow.GetWidgetByName("HorizontalBox_JiangLi") as HorizontalBox;
            // Removes reward icons from an earlier display; ShowAward clears the box again before
            // adding its own.
            mHorizontalBox_JiangLi.ClearChildren();

            this.m_TMButton_LingQu = mMainWindow.GetWidgetByName("_TMButton_LingQu") as TMButton;
            // The hand-in button and the auto-play click action registered in InitUI both call
            // OnClickSubmitBtn.
            m_TMButton_LingQu.OnClick = OnClickSubmitBtn;

            this.mSubmitLabel = mMainWindow.GetWidgetByName("TMTextBlock_133") as TMTextBlock;

            TMImage BG = mMainWindow.GetWidgetByName("BG_CLICK") as TMImage;
            TMButton closeBTN = mMainWindow.GetWidgetByName("_Close") as TMButton;
            // The close button only plays the exit animation and closes; it does not hand in the
            // task.
            closeBTN.OnClick = () =>
            {
                runCloseLogic();
            };

            TMAudioManager.PlayCue2D("Normal_UIFX_Motion", 1);
        }
        /// <summary>
        /// 无任何逻辑，只会执行UI效果
        /// </summary>
        public void runCloseLogic()
        {
            // The window closes only after the exit animation's full duration, through a delayed
            // callback.
            var aniName = "TuiChangAnim";
            mMainWindow.PlayUMGAnimationByName(aniName);

            float time = mMainWindow.GetUMGAnimationDurationByName(aniName);
            UIHelper.DelayInvoke(time, (o1, o2) =>
            {
                CloseWindow();
            });
        }

        /// <summary>
        /// Returns early when the task has no config or TaskModule does not know it, leaving the
        /// texts unset. The taskData field is still stored first.
        /// </summary>
        public void InitUI(TaskData taskData)
        {
            this.taskData = taskData;
            this.taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

            if (taskVO == null) return;
            BaseTask mainTask = TaskModule.Instance.GetTaskById(taskVO.ID);
            if (mainTask == null) return;


            int taskNpc = taskVO.DestNPC;
            // The sprite id is the destination NPC id plus a fixed offset; OnClickSubmitBtn builds
            // its NPC id the same way.
            long spriteID = 2130706432L + taskNpc;
            // Marks this task as the one in progress on the play zone, then triggers the same
            // handling as clicking the destination NPC.
            GameInstance.Game.PlayZone.CurDongingTask = taskVO.ID;

            GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, spriteID, taskNpc, taskVO.ID);

            this.mRenWuMingCheng.text = taskVO.GetTitle_Language();
            string rccText = string.Empty;

            int realValue = 0;
            int targetValue = 1;

            // There are three ways to build the description. A parent task shows its title and
            // counts DoingTaskVal1 against GetSubTaskSize. A directly opened non-parent task uses
            // its first target's text and values. Any other task shows the destination NPC text as
            // 1/1.
            if (taskVO.IsDirectOpenSubmitTaskFinishUI())
            {
                if (taskVO.IsParentTask())
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<TaskTitle>").Append(taskVO.GetTitle_Language()).Append("</>");
                    rccText = sb.ToString();
                    sb = null;

                    realValue = taskData != null ? taskData.DoingTaskVal1 : 0;
                    targetValue = taskVO.GetSubTaskSize();
                }
                else
                {
                    rccText = mainTask.GetTaskTargetDescStr(taskData, 1, out realValue, out targetValue);
                }
            }
            else
            {
                rccText = mainTask.GetTaskDestNPCDesc(true);
                targetValue = 1;
                realValue = targetValue;
            }

            
            // Example: a parent task with 2 of 3 sub-tasks done becomes its title tag, then
            // "<Green>(2/3)</>", then the MainTask_Tips1 text, with every <Task> tag renamed to
            // <TaskNPCName>.
            rccText += string.Format("<Green>({0}/{1})</>", realValue, targetValue);
            rccText += Global.GetLang("MainTask_Tips1");
            rccText = rccText.Replace("<Task>", "<TaskNPCName>");
            this.mRichText_MiaoShu.text = rccText;

            // The button label depends on whether targets 1 and 2 are both met, based on
            // DoingTaskVal1 and DoingTaskVal2. The non-short-circuit & evaluates both checks.
            bool last1 = TaskVOLogic.JugeTaskTargetComplete(taskVO, 1, taskData.DoingTaskVal1);
            bool last2 = TaskVOLogic.JugeTaskTargetComplete(taskVO, 2, taskData.DoingTaskVal2);
            
            if( last1 & last2)
            {
                mSubmitLabel.text = Global.GetLang("STR_101903");
            }
            else
            {
                mSubmitLabel.text = Global.GetLang("STR_101803");
            }

            ShowAward(taskData);

            // Lets automated play press the hand-in button through the same handler as a real
            // click.
            AutoAll.Instance.RegisterClickAction(AutoTaskClickEvent.SubmitTaskFinish_ClickSubmitButton, OnClickSubmitBtn);

        }
        /// <summary>
        /// Builds one goods entry each for a positive experience award and a positive bound gold
        /// award. It then adds one entry for each item in the two award lists that passes OccIsOk,
        /// in that order. Only the first three entries get icons.
        /// </summary>
        void ShowAward(TaskData taskData)
        {
                List<GoodsData> goodsLst = new List<GoodsData>();

                //经验奖励
                if (taskData.TaskAwards.Experienceaward > 0)
                {
                    GoodsData goods = new GoodsData();
                    goods.GoodsID = CoinVO.GetGoodsIdByMoneyType(MoneyTypes.Exp);
                    // Experienceaward is narrowed to int for GCount.
                    goods.GCount = (int)taskData.TaskAwards.Experienceaward;
                    goodsLst.Add(goods);
                }

                //绑定金币
                if (taskData.TaskAwards.Moneyaward > 0)
                {
                    GoodsData goods = new GoodsData();
                    goods.GoodsID = CoinVO.GetGoodsIdByMoneyType(MoneyTypes.BindJinBi);
                    goods.GCount = taskData.TaskAwards.Moneyaward;
                    goodsLst.Add(goods);
                }

                //职业物品奖励
                if (taskData.TaskAwards != null && taskData.TaskAwards.TaskawardList != null)
                {
                    for (int i = 0; i < taskData.TaskAwards.TaskawardList.Count; ++i)
                    {
                        if (taskData.TaskAwards.TaskawardList[i].OccIsOk())
                        {
                            GoodsData goods = new GoodsData();
                            goods.GoodsID = taskData.TaskAwards.TaskawardList[i].GoodsID;
                            goods.GCount = taskData.TaskAwards.TaskawardList[i].GoodsNum;
                            goods.Binding = taskData.TaskAwards.TaskawardList[i].Binding;
                            goods.ExcellenceDic = taskData.TaskAwards.TaskawardList[i].ExcellenceDic;
                            goods.EquipSuitGroupID = taskData.TaskAwards.TaskawardList[i].EquipSuitGroupId;
                            goodsLst.Add(goods);                        
                        }
                    }
                }

                //其它通用物品奖励
                if (taskData.TaskAwards != null && taskData.TaskAwards.OtherTaskawardList != null)
                {
                    for (int i = 0; i < taskData.TaskAwards.OtherTaskawardList.Count; ++i)
                    {
                        if (taskData.TaskAwards.OtherTaskawardList[i].OccIsOk())
                        {
                            GoodsData goods = new GoodsData();
                            goods.GoodsID = taskData.TaskAwards.OtherTaskawardList[i].GoodsID;
                            goods.GCount = taskData.TaskAwards.OtherTaskawardList[i].GoodsNum;
                            goods.Binding = taskData.TaskAwards.OtherTaskawardList[i].Binding;
                            goods.ExcellenceDic = taskData.TaskAwards.OtherTaskawardList[i].ExcellenceDic;
                            goods.EquipSuitGroupID = taskData.TaskAwards.OtherTaskawardList[i].EquipSuitGroupId;
                            goodsLst.Add(goods);
                        }
                    }
                }

                
                mHorizontalBox_JiangLi.ClearChildren();
                // Example: experience, gold and two items make four entries, and only experience,
                // gold and the first item are shown.
                int oldUiCount = Math.Min(3, goodsLst.Count);
                for (int i = 0; i < oldUiCount; ++i)
                {
                    QuadGoodsIcon icon = new QuadGoodsIcon(goodsLst[i]);
                    // Each icon opens an equipment tip for equipment and a generic goods tip for
                    // anything else. The lambda captures this iteration's icon.
                    icon.OnClick = () =>
                    {
                        GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(icon.GoodsDataObject.GoodsID);
                        if (GoodsManager.IsEquip(goodvo))
                        {
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, viewT2 =>
                            {
                                var equipTipView = viewT2 as EquipTipView;
                                if (equipTipView != null)
                                {
                                    equipTipView.Init(icon, GoodsOwnerTypes.None, UIViewID.None, null);
                                }
                            });
                        }
                        else
                        {
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTip, viewT2 =>
                            {
                                var generalTipView = viewT2 as GoodTipView;
                                if (generalTipView != null)
                                {
                                    generalTipView.Init(icon.GoodsDataObject, GoodsOwnerTypes.None, UIViewID.None, null);
                                }
                            });
                        }
                    };
                    mHorizontalBox_JiangLi.AddChild(icon.MainWidget);
                }

        }

        /// <summary>
        /// Sends the completion to the game instance. For main and VIP main tasks it then asks for
        /// the next main task at that task's source NPC. The window closes at the end unless the
        /// branch-choice return is taken.
        /// </summary>
        public void OnClickSubmitBtn()
        {
            if (taskVO == null || this.taskData == null)
            {
                runCloseLogic();
                return;
            }
            int nTaskNpcOrg = taskVO.DestNPC;
            long nTaskNpc = 2130706432L + nTaskNpcOrg;
            int nTaskID = this.taskData.TaskID;
            int afterTaskID = 0;
             
            // -1 means no next task. When IsShowFuBenTask is true, a next task is looked up only
            // if IsFuBenMainTask; otherwise the normal main-task chain is used.
            int nextTaskID = -1;
            //查找下一个连接任务
            if (TaskModule.Instance.IsShowFuBenTask())
            {
                if (TaskModule.Instance.IsFuBenMainTask())
                {
                    nextTaskID = TaskVOLogic.GetNextCopyMainTask(nTaskID);
                }
            }
            else
            {
                nextTaskID = TaskVOLogic.GetNextMainTask(nTaskID);
            }
             

            if (taskVO != null)
            {       
                // afterTaskID starts at 0, so a task whose PrevTask is -2 passes its NextTask as
                // the follow-up to SpriteCompleteTask.
                if (taskVO.PrevTask == -2 && afterTaskID == 0)
                {
                    afterTaskID = taskVO.NextTask;
                }

                GameInstance.Game.SpriteCompleteTask(nTaskNpc, nTaskID, 0, afterTaskID);

                // The return inside this block skips runCloseLogic, so the window stays open in
                // that case.
                if (afterTaskID != 0 && taskVO.IsFenZhiChooseTask())
                {
                    TaskVO lastTask = FlatBufferVO<TaskVO>.Instance.GetData(afterTaskID);
                    if (lastTask != null)
                    {
                        if (taskVO.TargetNPC1 == lastTask.SourceNPC && lastTask.TargetType1 != (int)TaskRequestType.Type_ChooseMainTask)
                        {
                            // 后继任务是分支选择任务， 而且这个NPC是继续的接任务NPC，就不用往外发任务明细
                            return;
                        }
                    }
                }

                if (taskVO.TaskClass == (int)TaskClasses.MainTask || taskVO.TaskClass == (int)TaskClasses.VipMainTask)
                {
                    // The next main task is requested only if it exists, has a source NPC, and no
                    // follow-up was passed with the completion.
                    if (nextTaskID > 0)
                    {
                        TaskVO data = FlatBufferVO<TaskVO>.Instance.GetData(nextTaskID);
                        if (data != null && data.SourceNPC > 0 && afterTaskID == 0)
                        {
                            ZalbeRia.Debug.LogError("-点击--OnNPCRewardSubmit----1");
                            GameInstance.Game.SpriteNewTask(2130706432L + data.SourceNPC, nextTaskID);
                        }
                    }
                }
            }
            runCloseLogic();
        }

        /// <summary>
        /// The Android back button closes the window the same way as the close button and reports
        /// the press as handled.
        /// </summary>
        public override bool OnHandleAndroidBackBtnClicked()
        {
            runCloseLogic();
            return true;
        }

    }

}
