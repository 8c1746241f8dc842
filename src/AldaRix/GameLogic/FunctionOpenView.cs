/*
 * Drives a panel inside a larger prefab that previews the next feature to unlock, showing its
 * icon, name and unlock condition. The constructor subscribes to three UI events, and OnClose must
 * remove them. SetGongnengIconInfo reads the global system-open state, looks up the SystemOpenVO,
 * fills the widgets and sets TiaoJianLevel. The click handler and SystemOpenMsg both work on the
 * SystemOpenVO and TiaoJianLevel it leaves behind. When an unlock arrives during a fuben map,
 * SystemOpenMsg stores the entry in mSystemOpenVOCache, and a later SetGongnengIconInfo call for
 * the same ID opens the GongNengGet popup from that cache.
 */
using System.Collections.Generic;
using System;
using ZalbeRia;
using Server.Data;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Super = AldaRix.GameLogic.Super;
namespace AldaRix.GameLogic
{
    public class FunctionOpenView
    {
        public  PELLAREX.TMImage TMImage_NorMalDi;
        public  PELLAREX.TMImage TMImage_TiXing;
        public  PELLAREX.TMImage TMImage_GongNengIcon;
        public  PELLAREX.TMTextBlock TMText_Name;
        public  PELLAREX.TMTextBlock TMText_TiaoJian;
        public  PELLAREX.TMButton TMButton_99;

        public PELLAREX.PrefabWidget mMainWindow;

        /// <summary>
        /// The entry currently previewed. SetGongnengIconInfo assigns it and sets it to null when
        /// it hides the panel.
        /// </summary>
        public SystemOpenVO myuGaoSystemOpenVO;
        /// <summary>
        /// An entry whose GongNengGet popup was held back because the unlock arrived in a fuben
        /// map.
        /// </summary>
        public SystemOpenVO mSystemOpenVOCache;

        /// <summary>
        /// The required level shown in the condition text. It is only assigned when the entry is
        /// not blocked by the open-server-day check.
        /// </summary>
        public int TiaoJianLevel;
     


        public enum IconState
        {
            SHOW = 0,
            HIDE = 1,
        }

        public FunctionOpenView(PELLAREX.PrefabWidget mPrefabWidget)
        {
            // All other widgets are looked up inside the nested GongNengJieSuo prefab, not the
            // outer one.
            mMainWindow = mPrefabWidget.GetWidgetByName("GongNengJieSuo") as PELLAREX.PrefabWidget;
            TMImage_NorMalDi = mMainWindow.GetWidgetByName("TMImage_NorMalDi") as PELLAREX.TMImage;
            TMImage_TiXing = mMainWindow.GetWidgetByName("TMImage_TiXing") as PELLAREX.TMImage;
            TMImage_GongNengIcon = mMainWindow.GetWidgetByName("TMImage_GongNengIcon") as PELLAREX.TMImage;
            TMText_Name = mMainWindow.GetWidgetByName("TMText_Name") as PELLAREX.TMTextBlock;
            TMText_TiaoJian = mMainWindow.GetWidgetByName("TMText_TiaoJian") as PELLAREX.TMTextBlock;
            TMButton_99 = mMainWindow.GetWidgetByName("TMButton_99") as PELLAREX.TMButton;
            TMButton_99.OnClick = GongNengJiesuoClick;
            
            UIEventCenter.Instance.RegisterObserver(EventType.GongnengJiesuo, SetGongnengIconInfo);
            UIEventCenter.Instance.RegisterObserver(EventType.SystemOpenMsg, SystemOpenMsg);

            UIEventCenter.Instance.RegisterObserver(EventType.KuaTianEvent, OnKuaTianEvent);

            // Reset sets visibility from the map mode first. The refresh that follows may then
            // hide or show the panel again based on the unlock state.
            Reset();
            // Performs the first refresh from the current state. The argument is unused along that
            // path.
            OnKuaTianEvent(null);
        }

        public void Reset(){
            // The panel is visible only when the map scene UI class is MapGameMode.Normal.
            mMainWindow.SetVisibility(MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal);
        }

        public void GongNengJiesuoClick()
        {

            // This handler reads myuGaoSystemOpenVO with no null check. It relies on
            // SetGongnengIconInfo hiding the panel whenever it clears that field. A
            // career-transfer entry (one with a SchoolUpShowVO) opens the transfer preview
            // instead, and requests the award once the role reaches TiaoJianLevel.
            if (isTransferYuGao(myuGaoSystemOpenVO.ID))
            {
                TransferCareerModuleHotfixGameInterface.ShowTransferYuGaoUIView(myuGaoSystemOpenVO.ID);
                if (Global.Data.roleData.Level >= TiaoJianLevel)
                {
                    GameInstance.Game.GetJieSuoAward(myuGaoSystemOpenVO.ID);
                }
                return;
            }


            #region 任务工具的开启时间和天数判断
            int TaskUnlockDay = myuGaoSystemOpenVO.FixedTaskUnlockDay();
            // The #region lines do not break the if/else chain, so the day check, the level check
            // and the open check are exclusive and run in that order. Example: unlock day 7 with
            // open-server day 5 shows 2 days remaining.
            if (TaskUnlockDay > 0 && Global.GetOpenServerDay2() < TaskUnlockDay)
            {
                string strlv = string.Format(Global.GetLang("TaskUnlockDay_Tips"), TaskUnlockDay - Global.GetOpenServerDay2());
                Super.HintMainText(strlv);
            }
            #endregion
            else if (Global.Data.roleData.Level < TiaoJianLevel)
            {
                // When the first trigger condition equals 2, that flag is passed to GetShowLevel
                // to choose the displayed level form.
                bool isPingBi = myuGaoSystemOpenVO.FixedTriggerCondition()[0] == 2;
                string strlv = string.Format(Global.GetLang("SystemUnlockTips"), Global.GetShowLevel(TiaoJianLevel, false, isPingBi));
                Super.HintMainText(strlv);
            }
            else if (SystemOpen.IsGongNengOpend(myuGaoSystemOpenVO.ID))
            {
                UIViewManager.Instance.OpenWindow(UIViewID.GongNengGet, true, new object[] { myuGaoSystemOpenVO });
              
            }
        }

        public void SetGongnengIconInfo(EventObject objEvent)
        {
            // The level data comes from this global state, not from objEvent, so the method can be
            // called with any event object.
            var state = Global.JoystickModule.SCGetSystemOpenState;


            if (state == null)
            {
                mMainWindow.SetVisibility(false);
                return;
            }
               
            //右下角弹窗时候屏蔽解锁界面只保留弹窗，只用于缓存弹窗信息
            if (mSystemOpenVOCache != null && state.SystemID==mSystemOpenVOCache.ID && !SettingMapVO.IsFuBenMap())
            {
                UIViewManager.Instance.OpenWindow(UIViewID.GongNengGet, true, new object[] { mSystemOpenVOCache });
                return;
            }

            myuGaoSystemOpenVO = ConfigVO<SystemOpenVO>.Instance.GetData(state.SystemID);
            if (myuGaoSystemOpenVO == null)
            {
                mMainWindow.SetVisibility(false);
                return;
            }
            
            // The preview shows only when the state value is 0 and the current map is not a fuben.
            // Otherwise the else branch hides the panel and clears the entry.
            if (state.State == 0 && !FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode).IsFuben)
            {
                mMainWindow.SetVisibility(true);


                // Both background images start hidden. They switch to the reminder look only when
                // the feature is already reachable.
                TMImage_NorMalDi.SetVisibility(false);
                TMImage_TiXing.SetVisibility(false);
                TMImage_GongNengIcon.SetSprite(myuGaoSystemOpenVO.SystemIcon, true);
                TMText_Name.text = myuGaoSystemOpenVO.Name;

                #region 任务工具的开启时间和天数判断
                int TaskUnlockDay = myuGaoSystemOpenVO.FixedTaskUnlockDay();
                if (TaskUnlockDay > 0 && Global.GetOpenServerDay2() < TaskUnlockDay)
                {
                    //这里表示时间和开服天数都不满足开启条件
                    TMText_TiaoJian.text = string.Format(Global.GetLang("TaskUnlockDay_Tips"),
                        Global.ToString_Region(TaskUnlockDay - Global.GetOpenServerDay2()));
                }
                #endregion
                else
                {
                    // The task unlock level takes priority over the first time parameter. Example:
                    // a task level of 0 with time parameters [30, ...] gives TiaoJianLevel 30.
                    if (myuGaoSystemOpenVO.FixedTaskUnlockLevel() > 0)
                    {
                        TiaoJianLevel = myuGaoSystemOpenVO.FixedTaskUnlockLevel();   //任务解锁等级
                    }
                    else
                    {
                        TiaoJianLevel = myuGaoSystemOpenVO.FixedTimeParameters()[0];
                    }


                    var level = Global.GetShowLevel(TiaoJianLevel,
                        false, myuGaoSystemOpenVO.FixedTriggerCondition()[0] == 2);
                    level += Global.GetLang("STR_102039");
                    TMText_TiaoJian.text =level;

                    // The false argument is passed on to IsGongNengOpend here, while the click
                    // handler uses the overload without it.
                    if (Global.Data.roleData.Level >= TiaoJianLevel && SystemOpen.IsGongNengOpend(myuGaoSystemOpenVO.ID,false))
                    {
                        // With FlyOut equal to 1, the GongNengGet popup opens at once. A
                        // career-transfer entry opens nothing here, because its flow goes through
                        // the click handler.
                        if (myuGaoSystemOpenVO.FlyOut == 1)
                        {
                            //没有完成转职才自动跳窗
                            if (isTransferYuGao(myuGaoSystemOpenVO.ID))
                            {
                                //遇到转职走转职流程
                            }
                            else
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.GongNengGet, true,
                                    new object[] { myuGaoSystemOpenVO });
                            }
                        }
                        else
                        {
                            // Entries that do not fly out switch to the reminder image and the
                            // ready text instead.
                            TMImage_NorMalDi.SetVisibility(false);
                            TMImage_TiXing.SetVisibility(true);
                            TMText_TiaoJian.text = Global.GetLang("STR_102040");
                        }
                    }
                }
            }
            else
            {
                mMainWindow.SetVisibility(false);
                myuGaoSystemOpenVO = null;
            }
        }


        //解锁飞图标
        public void SystemOpenMsg(EventObject obj)
        {

            DefaultEventObject objEvent = obj as DefaultEventObject;
            if (objEvent != null)
            {
                if (objEvent.Param != null && objEvent.Param.Length > 0)
                {
                    // Param[0] is expected to be a List<int> of the system IDs just opened. Any
                    // other type is ignored.
                    List<int> systemList = objEvent.Param[0] as List<int>;
                    if (systemList != null && myuGaoSystemOpenVO != null)
                    {
                        // When ID 420 is in the list, PetZhaoHuanNextFreeTime is reset to 0,
                        // whether or not it matches the previewed entry.
                        if (systemList.Contains(420))
                        {
                            JoystickModule.Instance.PetZhaoHuanNextFreeTime = 0;
                        }


                        if (systemList.Contains(myuGaoSystemOpenVO.ID))
                        {
                            var isTransferYuGao = this.isTransferYuGao(myuGaoSystemOpenVO.ID);
                            if (myuGaoSystemOpenVO.FlyOut == 1 && !isTransferYuGao)
                            {
                                // Inside a fuben map the popup is postponed by caching the entry.
                                // SetGongnengIconInfo opens it later.
                                if (SettingMapVO.IsFuBenMap())
                                {
                                    mSystemOpenVOCache = myuGaoSystemOpenVO;
                                }
                                else
                                {
                                    UIViewManager.Instance.OpenWindow(UIViewID.GongNengGet, true, new object[] { myuGaoSystemOpenVO });
                                }
                                
                            }
                            else
                            {
                                TMImage_NorMalDi.SetVisibility(false);
                                TMImage_TiXing.SetVisibility(true);
                                TMText_TiaoJian.text = Global.GetLang("STR_102040");
                            }
                        }
                    }
                    else if (systemList != null)
                    {
                        if (systemList.Contains(12118))
                        {
                            SystemOpenVO vo = ConfigVO<SystemOpenVO>.Instance.GetData(12118);
                            if (vo != null && vo.FlyOut == 1)
                            {
                                UIViewManager.Instance.OpenWindow(UIViewID.GongNengGet, true, new object[] { vo });
                            }
                        }
                    }
                }
            }
        }

        public void OnKuaTianEvent(EventObject obj)
        {
            // Builds an event holding the current state and runs the same refresh as the unlock
            // event. SetGongnengIconInfo ignores the parameter anyway.
            var objEvent = new DefaultEventObject();
            
            objEvent.Param = new object[] { Global.JoystickModule.SCGetSystemOpenState };
            SetGongnengIconInfo(objEvent);
        }
        public bool isTransferYuGao(int systemOpenId)
        {
            // A system counts as a career-transfer preview exactly when SchoolUpShowVO has an
            // entry for its ID.
            SchoolUpShowVO schooUpShowVo = SchoolUpShowVO.GetVoById(systemOpenId);
            return schooUpShowVo != null;
        }

        public void OnClose()
        {
            // Removes the three observers added in the constructor. The owner has to call this,
            // because nothing else here unregisters them.
            UIEventCenter.Instance.UnRegisterObserver(EventType.GongnengJiesuo, SetGongnengIconInfo);
            UIEventCenter.Instance.UnRegisterObserver(EventType.SystemOpenMsg, SystemOpenMsg);
            UIEventCenter.Instance.UnRegisterObserver(EventType.KuaTianEvent, OnKuaTianEvent);
        }
    }
}
