/*
 * Shows a panel listing the player's active buffs, each with an icon, a name, a description and a
 * live countdown. OnOpen loads the layout, wires the close button, subscribes to buff add/remove
 * events and fills the list from the role's buff data through LoadWarpBox. AddBuffItem builds one
 * row and records the row's end time and time text in buffTimeList. OnUpdate walks that list once
 * per second to rewrite the countdowns. The event subscription made in OnOpen is released in
 * OnClose.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{

    /// <summary>
    /// BUFF详情
    /// </summary>
    public class BuffDetailView : UIView
    {

        public TMButton BTN_Close;
        public TMWrapBox Wrap_Buff;

        /// <summary>
        /// One entry per row added by AddBuffItem, pairing the row's time text with the buff's end
        /// time; OnUpdate drops entries whose data or text is null.
        /// </summary>
        public List<BuffTimeDicData> buffTimeList = new List<BuffTimeDicData>();

        /// <summary>
        /// Seconds left until the next countdown refresh; OnUpdate subtracts frame time and resets
        /// it to 1 once it reaches zero.
        /// </summary>
        public float timeDic = 1f;


        protected internal override void OnOpen(params object[] parameters)
        {

            mMainWindow = LoadUI("/Game/UI/MainUI/LeftTop/BuffDetailView", true, false);

            this.AddToViewport();

            BTN_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            Wrap_Buff = mMainWindow.GetWidgetByName("TMList") as TMWrapBox;


            BTN_Close.OnClick = delegate() {
                CloseWindow();
            };

            // Matched by the unregister in OnClose; while the panel is open, add and remove events
            // update the rows through AddOrRemoveBuff.
            UIEventCenter.Instance.RegisterObserver(EventType.AddOrRemoveBuff, AddOrRemoveBuff);

            LoadWarpBox();
        }


        /// <summary>
        /// 加载Warp list
        /// </summary>
        public void LoadWarpBox()
        {

            // With no role or no buff list the panel stays empty; buffs whose config lookup
            // returns null are skipped below.
            if (Global.Data.roleData == null || Global.Data.roleData.BuffDataList == null)
                return;

            for (int i = 0; i < Global.Data.roleData.BuffDataList.Count; i++)
            {
                BuffInfoVO vo = ConfigBuffInfo.GetBuffInfo(Global.Data.roleData.BuffDataList[i]);
                if (vo == null)
                    continue;

                AddBuffItem(Global.Data.roleData.BuffDataList[i], vo);
            }

        }


        /// <summary>
        /// 加一个BUFF
        /// </summary>
        /// <param name="data"></param>
        /// <param name="vo"></param>
        public void AddBuffItem(Server.Data.BuffData data, BuffInfoVO vo)
        {
            var item_Buff = PrefabWidget.LoadUI("/Game/UI/MainUI/LeftTop/BuffDetailViewItem",false,false);
            Wrap_Buff.AddChildToWrapBox(item_Buff);
            // AddOrRemoveBuff matches on this config ID tag to find the row to remove.
            item_Buff.tag = vo.ID;


            TMImage img_Icon = item_Buff.GetWidgetByName("TMImage_Icon") as TMImage;  // buff图标
            TMImage img_Line = item_Buff.GetWidgetByName("TMImage_Line") as TMImage;  // 边框
            TextBlock text_Name = item_Buff.GetWidgetByName("Text_Name") as TextBlock;   // buff名称
            TextBlock text_Time = item_Buff.GetWidgetByName("Text_Time") as TextBlock;   // 时间
            TextBlock text_Desc = item_Buff.GetWidgetByName("Text_Desc") as TextBlock;   // 描述


            img_Icon.SetSprite("/Game/UI/Atlas/MainUI/BuffIcon/Frames/BUFF_1_png",true,false,1f);
            text_Name.text = vo.GetName_language() + Global.GetLang("STR_102036");
            text_Desc.text = vo.GetBuffTooltips_language();
            text_Time.text = "";   //倒计时时间

            BuffTimeDicData buffTimeDicData = new BuffTimeDicData();
            buffTimeDicData.buffVO = vo;
            buffTimeDicData.time = text_Time;
            // Multiplying EndMiliseconds by 10000 turns milliseconds into 100-nanosecond ticks, so
            // this DateTime counts from January 1 of year 1; OnUpdate subtracts the corrected
            // current time from it.
            buffTimeDicData.endTime = new DateTime( data.EndMiliseconds * 10000);
            buffTimeList.Add(buffTimeDicData);
        }



        /// <summary>
        /// 监听 添加/删除 BUFF
        /// </summary>
        public void AddOrRemoveBuff(EventObject obj)
        {
            DefaultEventObject eventObj = obj as DefaultEventObject;
            // Param[0] carries the buff and Param[1] the action: 1 adds a row, and any other value
            // removes one.
            Server.Data.BuffData data = (Server.Data.BuffData)eventObj.Param[0];
            int type = (int)eventObj.Param[1];
            if (data == null)
                return;

            BuffInfoVO vo = ConfigBuffInfo.GetBuffInfo(data);
            if (vo == null)
                return;

            if (type == 1)
            {//加
                AddBuffItem(data, vo);
            }
            else
            {//删
                int childCount = Wrap_Buff.GetChildCount();
                for (int i = 0; i < childCount; i++)
                {
                    Widget child = Wrap_Buff.GetChildAt(i);
                    PrefabWidget pf = child as PrefabWidget;

                    // Only the first row whose tag equals the config ID is removed, because the
                    // loop stops there.
                    if (pf && pf.tag == vo.ID)
                    {
                        Wrap_Buff.RemoveChild(pf);
                        break;
                    }
                }
            }


        }


        protected override void OnUpdate()
        {
            base.OnUpdate();

            // With no timers the per-second countdown is not advanced at all.
            if (buffTimeList.Count == 0)
                return;
            timeDic -= Time.deltaTime;
            if (timeDic > 0)
                return;

            timeDic = 1f;

            // The corrected clock from TimeManager is what each stored end time is compared
            // against.
            DateTime nowTime = TimeManager.GetCorrectDateTime();


            for (int i = 0; i < buffTimeList.Count; i++)
            {

                BuffTimeDicData data = buffTimeList[i];
                if (data == null || data.time == null)
                {
                    // Stepping i back after RemoveAt stops the next entry, now shifted into slot
                    // i, from being skipped.
                    buffTimeList.RemoveAt(i);
                    i--;
                    continue;
                }

                TimeSpan ts = data.endTime - nowTime;

                if (ts.TotalSeconds < 0)
                {
                    // An expired buff shows 0:00 and keeps its entry, so it is rewritten every
                    // second.
                    data.time.text = "0:00";
                    continue;
                }
                // Minutes are total minutes with no wrap at the hour, and seconds are zero-padded:
                // 125 s left gives 2:05, and 3700 s gives 61:40.
                data.time.text = (int)ts.TotalMinutes + ":" + (ts.Seconds < 10 ? "0" + ts.Seconds : ts.Seconds + "");

            }

        }



        protected override void OnClose()
        {
            base.OnClose();
            UIEventCenter.Instance.UnRegisterObserver(EventType.AddOrRemoveBuff, AddOrRemoveBuff);
        }





        /// <summary>
        /// time 字典的数据
        /// </summary>
        public class BuffTimeDicData
        {
            /// <summary>
            /// Defaults to the local time when the object is created; AddBuffItem overwrites it.
            /// </summary>
            public DateTime endTime = DateTime.Now; //BUFF结束时间
            public TextBlock time;
            public BuffInfoVO buffVO;
        }

    }
}
