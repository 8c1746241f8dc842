/*
 * Keeps the map-pin data for one activity, copied from an ActivityVO, and maps that activity's
 * current state to a label and a color. CreateItemData picks a subclass from the activity ID, or a
 * timing or daily subclass when the ID has no dedicated case. It then calls OnCreate, which fills
 * the shared WorldMapItemData fields. The owning view calls OnUpdate repeatedly, but the work runs
 * at most about once per second. Each run refreshes the loop flag, the activation-point data and
 * the sign-up box flag. GetTextColorByState and GetShowText both read activityVo.GetState() and
 * return an empty string while no VO has been assigned.
 */
using System;
using Server;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.GameCore;

using Framework.Hotfix;

namespace AldaRix.GameLogic
{
  public class ActivityItemBaseData : WorldMapItemData
  {

    public ActivityVO activityVo;
    public bool IsFrameUpdateData;
    /// <summary>
    /// Raised by OnCreate, by every assignment to EffecState and by the map view's forced daily
    /// refresh.
    /// </summary>
    public bool IsFrameUpdteUI;
    public bool IsLoopUpdate;
    public int lvEffect;
    public bool isActive;
    public bool isInReady;
    public bool isOpenSignUpBox;
    public Server.Data.ActivationItemData mActivityData;
    public int openRemainingSecond;

    /// <summary>
    /// Starts at 0, so the first OnUpdate runs at once. Each run adds 1000 to the previous tick
    /// rather than to the current time. After a long gap, successive calls keep passing the check
    /// until the tick catches up: with a tick of 0 and a clock of 3500, four consecutive calls run.
    /// </summary>
    public int nextFramTick = 0;

    public enum EffectState
    {
      NotReady = 0,
      NoOpen = 1,
      Finish = 2,
      Active = 3,
    }
    public ActivityItemBaseData.EffectState _effectState;
    /// <summary>
    /// Must run before OnUpdate or the text getters do anything useful, because they dereference
    /// activityVo; CreateItemData always calls it right after construction.
    /// </summary>
    public virtual void OnCreate(ActivityVO activityVo)
    {
      this.activityVo = activityVo;
      mapImagePathFilename = activityVo.MiniImage;
      imgFrame = activityVo.Frame;
      mapName = activityVo.ActivityName;
      code = activityVo.ID;
      worldPosition = activityVo.vtPos;
      IsFrameUpdateData = true;
      IsFrameUpdteUI = true;
      IsLoopUpdate = false;
      isRecommend = activityVo.Recommend;
      lvEffect = activityVo.Effect;
    }

    public ActivityItemBaseData.EffectState EffecState
    {
      get { return _effectState; }
      // Raises the UI flag even when the new value equals the old one.
      set
      {
        IsFrameUpdteUI = true;
        _effectState = value;
      }
    }


    public virtual void OnUpdate()
    {
      if (Time.milliseconds < nextFramTick)
        return;

      nextFramTick += 1000;

      // True for every state except ConditionNotReached.
      IsLoopUpdate = activityVo.GetState() != DailyActivityState.ConditionNotReached;

      mActivityData = ActivityPointAwardModule.Instance.GetActivationItemData(activityVo.ID);

      if (activityVo.SignUp)
      {
        DateTime date = Global.GetCorrectDateTime();
        // Seconds since midnight; 13:05:20 gives 46800 + 300 + 20 = 47120.
        int timeSecond = date.Hour * 3600 + date.Minute * 60 + date.Second;
        if (activityVo.SignUpTimeNumber.Length > 0)
          for (int i = 0; i < activityVo.listOpenSignUpBoxTime.Count; i++)
          {
            // Matches only the exact second, and the flag ends up holding the result for the last
            // list entry. An earlier match still fires the sign-up event once, but a later
            // non-matching entry sets the flag back to false.
            if (activityVo.listOpenSignUpBoxTime[i] == timeSecond)
            {
              isOpenSignUpBox = true;
              UIEventCenter.Instance.Execute(EventType.ActivitySignUpBox, activityVo.ID);
            }
            else
            {
              isOpenSignUpBox = false;
            }
          }
      }
    }

    public virtual void OnDestroy()
    {

    }

    /// <summary>
    /// Factory for the item data; the returned object has already been through OnCreate.
    /// </summary>
    public static ActivityItemBaseData CreateItemData(ActivityVO vo)
    {
      ActivityItemBaseData activity = null;
      switch ((ActivityId)vo.ID)
      {
        case ActivityId.XueSeChengBao:
          activity = new XueSeChengBaoItemData();
          break;
        case ActivityId.EMoGuangChang:
          activity = new EMoGuangChangItemData();
          break;
        case ActivityId.WorldBoss:
          activity = new WorldBossActivityData();
          break;
        case ActivityId.ShuiJingHuanJing:
          activity = new SJHJItemData();
          break;
        case ActivityId.QiShengShi:
          activity = new QiShengShiItemData();
          break;
        case ActivityId.Constellation:
        // Both IDs share the same subclass.
        case ActivityId.GoldenArmyCS:
          activity = new ConstellationActivityData();
          break;
        case ActivityId.WolfSoulFort:
          activity = new LHYSItemData();
          break;
        case ActivityId.LuoLanChengZhan:
          activity = new LLChengZhanData();
          break;
        default:
          // IDs without a dedicated case choose the timing or daily variant from the VO.
          if (vo.IsTimingActivity())
          {
            activity = new TimingItemBaseData();
          }
          else
          {
            activity = new DailyItemBaseData();
          }
          break;
      }
      activity.OnCreate(vo);
      return activity;
    }

    public string GetTextColorByState()
    {
      if (activityVo == null)
      {
        return "";
      }

      DailyActivityState state = activityVo.GetState();
      switch (state)
      {
        case DailyActivityState.CanGoTo:
          return Super.GREEN_COLOR;

        case DailyActivityState.CanSignUp:
        case DailyActivityState.HadSignUp:
        case DailyActivityState.NotInTime:
        case DailyActivityState.ConditionNotReached:
          return Super.RED_COLOR;

        // States not listed above, such as IsFinish, are shown in pure white.
        default:
          return Super.PURE_WHITE_COLOR;
      }
    }


    public string GetShowText()
    {
      if (activityVo == null)
      {
        return "";
      }

      DailyActivityState state = activityVo.GetState();
      switch (state)
      {
        case DailyActivityState.CanSignUp:
        case DailyActivityState.HadSignUp:

          return activityVo.GetNextOpenTimeStr();
        case DailyActivityState.ConditionNotReached:

          return activityVo.GetConditionTipStr();
        case DailyActivityState.NotInTime:
          // In the NotInTime state, activity 2 shows a localized prefix followed by its
          // double-time string, and the out values are discarded. Activity 14 shows the auction
          // text while the auction is running.
          if (activityVo.ID == 2)
          {
            bool isActive = false;
            int toNextDoubleTime;
            int firstDoubleTime;
            return Global.GetLang("STR_111031") + activityVo.GetShuiJingtDoubleTime(out isActive, out toNextDoubleTime, out firstDoubleTime);
          }
          if (activityVo.ID == 14 && ZhanMengHotfixGameInterface.IsAuctionTime())
          {
            return Global.GetLang("QSS_Text4");
          }
          return activityVo.GetNextOpenTimeStr();
        case DailyActivityState.CanGoTo:
          if (activityVo.ID == 2)
          {
            bool isActive = false;
            int toNextDoubleTime;
            int firstDoubleTime;

            return Global.GetLang("STR_111032") + activityVo.GetShuiJingtDoubleTime(out isActive, out toNextDoubleTime, out firstDoubleTime);
          }
          if (activityVo.ID == 7 || activityVo.ID == 45 || activityVo.ID == 46)
          {
            // For IDs 7, 45 and 46, an empty string is returned when the scene, leader, role data
            // or world-boss data is missing.
            if (GameInstance.Game.GameScene != null && GameInstance.Game.GameScene.Leader != null && GameInstance.Game.GameScene.Leader.CurRoleData != null && GameInstance.Game.GameScene.Leader.CurRoleData.worldBossData != null)
            {
              int bt = WorldBossHotfixGameInterface.GetBelongTimeByActivityID(activityVo.ID);
              int lt = (int)(WorldBossHotfixGameInterface.GetLastGotBelongTicksByActivityID(activityVo.ID) / 1000);
              // A positive belong time takes precedence over the kill cooldown.
              if (bt > 0)
              {   
                //抢BOSS首杀时限时，跳转后的tip
                return string.Format(Global.GetLang("STR_111033"), bt);
              }
              else if (lt > 0)
              {
                //击杀时限，如果没到时限提示还需要多久才能击杀
                int curTime = (int)(TimeManager.GetCorrectLocalTime() / 1000);
                int bossBelongCD = WorldBossHotfixGameInterface.GetBossBelongCDTimeConfigByActivityID(activityVo.ID);
                // Both times are in seconds here. Example: a cooldown of 300, curTime 1000 and lt
                // 900 give okTime 200, which is formatted as minutes and seconds. When okTime is 0
                // or less, the code falls through to the all-day or enter-time text.
                int okTime = bossBelongCD - (curTime - lt);
                if (okTime > 0)
                {
                  string str = UIHelper.FormatSecsMS(okTime);
                  return string.Format(Global.GetLang("STR_111034"), str);
                }
              }
            }
            else
            {
              return "";
            }
          }


          // All-day activities show no countdown; the others show the time left to enter.
          if (activityVo.IsAllDayOpen())
          {
            return "";
          }
          else
          {
            return activityVo.GetEnterRemainTimeStr();
          }
        case DailyActivityState.IsFinish:
          return Global.GetLang("STR_111035");

        default:
          return "";
      }
    }
  }
}
