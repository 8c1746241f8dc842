/*
 * Shows a task's rewards as a row of goods icons and holds the close button back during a short
 * countdown. OnOpen loads the UI, fills the row from a TaskData passed as the first parameter, and
 * wires up the close button. OnUpdate counts time down each frame and sets canClick, which the
 * button handler checks before closing and resuming the main task run. Each icon opens an
 * equipment or goods tip for its item.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class TaskAwardView : UIView
    {
        /// <summary>
        /// Set by OnUpdate once the countdown reaches zero, and never set back to false.
        /// </summary>
        public bool canClick = false;
        /// <summary>
        /// Countdown in seconds, reduced by the frame time in each OnUpdate.
        /// </summary>
        public float time = 3.0f;
        public TMButton Close;

        public HorizontalBox Horizontal_Box;
        public TMTextBlock _ClickHint_Time;

        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            Close = mMainWindow.GetWidgetByName("Close") as TMButton;
            Horizontal_Box = mMainWindow.GetWidgetByName("Horizontal_Box") as HorizontalBox;
            // Clears leftover children from the loaded layout before ShowAward fills it.
            Horizontal_Box.ClearChildren();
            _ClickHint_Time = mMainWindow.GetWidgetByName("_ClickHint_Time") as TMTextBlock;
            // Awards appear only when the first parameter is a TaskData; otherwise the row stays
            // empty, but the countdown and button still work.
            if (parameters.Length != 0)
            {
                TaskData taskData = parameters[0] as TaskData;
                if (taskData != null)
                {
                    ShowAward(taskData);
                }
            }

            // Clicks before the countdown ends are ignored; once it ends, a click closes the view
            // and resumes the main task through TaskModule.
            Close.OnClick = () =>
            {
                if (!canClick)
                    return;
                CloseWindow();
                TaskModule.Instance.ContinueRunMainTask(true);
            };
            // Shows the starting value, 3 with the default, until the first update.
            _ClickHint_Time.text = string.Format("({0}s)", time);
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/RenWuJiangLi_Tips";
        }
        protected override void OnUpdate()
        {
            base.OnUpdate();
            time -= Time.deltaTime;
            // The cast truncates: 2.9 shows as 2, and any value below 1 counts as 0. With time 3.0
            // the button therefore unlocks after about two seconds, for example at time 0.7.
            if ((int)time <= 0)
            {
                _ClickHint_Time.text = string.Format("({0}s)", 0);
                canClick = true;
            }
            else
                _ClickHint_Time.text = string.Format("({0}s)", (int)time);
        }

        /// <summary>
        /// Turns the task's rewards into GoodsData in a fixed order: experience and bound-gold
        /// money as their currency goods, then TaskawardList and OtherTaskawardList items that pass
        /// OccIsOk. Zero experience or money is left out, and experience is cast to int.
        /// </summary>
        private void ShowAward(TaskData taskData)
        {
            List<GoodsData> data = new List<GoodsData>();
            if (taskData.TaskAwards != null && taskData.TaskAwards.Experienceaward > 0)
            {
                GoodsData goodsData = new GoodsData();
                goodsData.GoodsID = CoinVO.GetGoodsIdByMoneyType(MoneyTypes.Exp);
                goodsData.GCount = (int)taskData.TaskAwards.Experienceaward;
                data.Add(goodsData);
             
            }

            if (taskData.TaskAwards != null && taskData.TaskAwards.Moneyaward > 0)
            {
                GoodsData goodsData = new GoodsData();
                goodsData.GoodsID = CoinVO.GetGoodsIdByMoneyType(MoneyTypes.BindJinBi);
                goodsData.GCount = taskData.TaskAwards.Moneyaward;
                data.Add(goodsData);
            }

            // Item rewards carry over binding, excellence and suit group, so the tips show the
            // same properties as the reward.
            if (taskData.TaskAwards != null)
            {
                if (taskData.TaskAwards.TaskawardList != null)
                {
                    for (int j = 0; j < taskData.TaskAwards.TaskawardList.Count; j++)
                    {
                        if (taskData.TaskAwards.TaskawardList[j].OccIsOk())
                        {
                            GoodsData goodsData = new GoodsData();
                            goodsData.GoodsID = taskData.TaskAwards.TaskawardList[j].GoodsID;
                            goodsData.GCount = taskData.TaskAwards.TaskawardList[j].GoodsNum;
                            goodsData.Binding = taskData.TaskAwards.TaskawardList[j].Binding;
                            goodsData.ExcellenceDic = taskData.TaskAwards.TaskawardList[j].ExcellenceDic;
                            goodsData.EquipSuitGroupID = taskData.TaskAwards.TaskawardList[j].EquipSuitGroupId;
                            data.Add(goodsData);
                        }
                        
                    }
                }
                if (taskData.TaskAwards.OtherTaskawardList != null)
                {
                    for (int j = 0; j < taskData.TaskAwards.OtherTaskawardList.Count; j++)
                    {
                        if (taskData.TaskAwards.OtherTaskawardList[j].OccIsOk())
                        {
                            GoodsData goodsData = new GoodsData();
                            goodsData.GoodsID = taskData.TaskAwards.OtherTaskawardList[j].GoodsID;
                            goodsData.GCount = taskData.TaskAwards.OtherTaskawardList[j].GoodsNum;
                            goodsData.Binding = taskData.TaskAwards.OtherTaskawardList[j].Binding;
                            goodsData.ExcellenceDic = taskData.TaskAwards.OtherTaskawardList[j].ExcellenceDic;
                            goodsData.EquipSuitGroupID = taskData.TaskAwards.OtherTaskawardList[j].EquipSuitGroupId;
                            data.Add(goodsData);
                        }
                    }
                }
            }
            // Cleared again, so the row holds only this task's icons even if called twice.
            Horizontal_Box.ClearChildren();

            int count = data.Count;
            for (int i = 0; i < count; i++)
            {
                // icon is declared inside the loop, so each click handler captures its own icon
                // rather than the last one.
                QuadGoodsIcon icon = new QuadGoodsIcon(data[i]);
                icon.OnClick = () =>
                    {
                        GoodVO goodvo = FlatBufferVO<GoodVO>.Instance.GetData(icon.GoodsDataObject.GoodsID);
                        // Equipment opens the equipment tip with the icon itself; other goods open
                        // the goods tip with only their GoodsData.
                        if (GoodsManager.IsEquip(goodvo))
                        {
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTipGuide, (viewT) =>
                                {
                                    EquipTipView e = viewT as EquipTipView;
                                    if (e != null)
                                    {
                                        e.Init(icon, GoodsOwnerTypes.None, UIViewID.None, null);
                                    }
                                });

                        }
                        else
                        {
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTipGuide, (viewT) =>
                                {
                                    GoodTipView g = viewT as GoodTipView;

                                    if (g != null)
                                    {
                                        g.Init(icon.GoodsDataObject, GoodsOwnerTypes.None, UIViewID.None, null);
                                    }
                                });
                        }
                    };
                Horizontal_Box.AddChild(icon.MainWidget);
            }
        }
    }
}
