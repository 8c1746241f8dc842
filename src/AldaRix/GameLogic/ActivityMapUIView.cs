/*
 * Drives the activity world-map window, with one ActivityItemView pin per opened and displayable
 * activity. OnOpen reads an optional target pin ID and source flag, wires the era, experience and
 * tip widgets, and builds pins through ShowActivity, CollectActivityItemData and
 * AddActivityItemView. It may then focus the camera on the target pin. Each frame OnUpdate
 * advances the first-day guide-line animation. About once a second it refreshes every pin, forcing
 * a full refresh when the day of the month changes, and rebuilds the sorted timed-activity list
 * whose first entry is broadcast. OnClose releases the pins and guide lines and resets the entry
 * state so the next open starts from scratch.
 */
using System;
using System.Collections.Generic;
using Server;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
  public class ActivityMapUIView : WorldMapUIView
  {

    public ActivityPointAwardView m_actPointAwardView = null;

    public CanvasPanel mTiShiPanel;
    public HorizontalBox mTishiHorizontalBox;

    /// <summary>
    /// -1 means no target. Only a value above 0 makes OnOpen focus a pin, and OnClose restores -1.
    /// </summary>
    public int startPinItemId = -1;
    /// <summary>
    /// Both flags come from parameters[1]: 1 means opened from a task and 2 means opened from the
    /// main UI.
    /// </summary>
    public bool isFromTask = false;

    public bool isFromMainUI = false;

    // List
    private List<ActivityItemView> mListItemView = new List<ActivityItemView>();

    public Dictionary<int, WorldMapTiShiItem> mTiShiDict = new Dictionary<int, WorldMapTiShiItem>();

    /// <summary>
    /// Rebuilt from scratch by every GetDingShiActivity call.
    /// </summary>
    private List<ActivityVO> ActivityVOList = new List<ActivityVO>();

    public bool showTitleCanvasPanel;
    public string title;
    public string serverLevel;
    public bool isNeedShowEraTimePanel;

    /// <summary>
    /// Computed by GetEffectLevel and pushed onto each pin view on every refresh.
    /// </summary>
    public int lvShowEffect = 1;


    /// <summary>
    /// Set after the first OnUpdateActivity pass; DrawGuideLine does nothing until then.
    /// </summary>
    public bool IsAllReady = false;
    public bool BeginDrawLine = false;

    /// <summary>
    /// Index is the guide line currently being extended, and DrawDeltaTime holds the seconds spent
    /// on it.
    /// </summary>
    public int Index = 0;

    public bool ShowFinish = false;
    public List<GuideLineItem> GuideLineItemList = new List<GuideLineItem>();

    public List<ActivityItemView> GuideLineActivityItemList = new List<ActivityItemView>();

    public float DrawDeltaTime;


    protected internal override void OnOpen(params object[] parameters)
    {
      base.OnOpen(parameters);

      mPointLight.SetVisible(false, true);

      // Parameters are unboxed straight to int, so callers must pass boxed ints.
      if (parameters != null && parameters.Length != 0)
      {
        startPinItemId = (int)parameters[0];

        if (parameters.Length > 1)
        {
          isFromTask = ((int)parameters[1]) == 1;
          isFromMainUI = ((int)parameters[1]) == 2;

        }
      }

      mCanZoom = false;

      bool isOpenFirstEraModule = EraHotfixGameInterface.FirstEraIsOpen();
      m_CanvasPanel_ShaLou.SetVisibility(isOpenFirstEraModule);
      TMImage m_RedPoint_ShaLou = mMainWindow.GetWidgetByName("RedPoint_ShaLou") as TMImage;
      m_RedPoint_ShaLou.SetVisibility(false);

      TMButton m_TMButton_ZhaoHui = mMainWindow.GetWidgetByName("TMButton_ZhaoHui") as TMButton;
      m_TMButton_ZhaoHui.OnClick = () => ZiYuanZhaoHuiGameInterface.RequestZiYuanList();

      // RedDot
      RegRedDotEvent( RedDotId.JiYuan, (int redId, RedDotItem item) =>
      {
        m_RedPoint_ShaLou.SetVisibility(item.IsActive);
      }, true );

      CanvasPanel_JiangLi.SetVisibility(false);
      m_panelActPointAwd.Visibility = PELLAREX.UIVisibility.SelfHitTestInvisible;
      m_actPointAwardView = new ActivityPointAwardView(mMainWindow.GetWidgetByName("ActivityPointAward") as PrefabWidget, isFromMainUI);

      // 获取定时活动数据
      GetDingShiActivity();

      // ShowActivity can run up to three times while opening. Repeat runs add no duplicate pins
      // because CollectActivityItemData skips IDs that already have a view.
      ShowActivity();
      if (Global.Data.PlayGame)
      {
        EraHotfixGameInterface.RequestActivitySchedule_GetConfig();
      }
      else
      {
        ShowActivity();
      }

      //经验使用情况
      m_CanvasPanel_JingYan.SetVisibility(isOpenFirstEraModule);
      if (isOpenFirstEraModule)
      {
        RegisterUIEvent(EventType.EraUIExpUpdateUI, OnEraUIExpUpdateUIUIEvent);
        EraHotfixGameInterface.RequestTodayLimitExp();
      }

      mTiShiPanel = mMainWindow.GetWidgetByName("CanvasPanel_65") as CanvasPanel;
      mTishiHorizontalBox = mMainWindow.GetWidgetByName("HorizontalBox_116") as HorizontalBox;

      mTishiHorizontalBox.ClearChildren();
      mTishiHorizontalBox.SetVisibility(true);
      RegRedDotEvent(RedDotId.ZiYuanZhaoHuiIcon, WorldMapTiShiEvent, true);

      mShowCameraStartAnim = false;

      if (startPinItemId > 0)
      {
        ShowActivity();
        WorldMapItemData itemData = GetActivityItemData(startPinItemId);

        if (itemData != null && !isFromTask)
        {
          if (startPinItemId == 10)
          {
            // For pin 10 opened from the main UI, a special focus routine is used and the default
            // StartFocusingMapPin is skipped. FocusActivity skips its default camera placement in
            // the same case.
            if ((bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.LieMoTiXing", "IsFromMainUI"))
            {
              FocusCurrentLieBoMapItem(itemData);
              return;
            }
          }
          StartFocusingMapPin(itemData);
        }
      }

    }

    public override string GetMapModePath()
    {
      return "/Game/Prefabs/Model/WorldMap_2.WorldMap_2_C";
    }

    public virtual void OnEraUIExpUpdateUIUIEvent(EventObject obj)
    {
      DefaultEventObject ObjECT = obj as DefaultEventObject;
      if (ObjECT != null && ObjECT.Param != null && ObjECT.Param.Length > 0)
      {
        Server.Data.SCDayExpLimitData data = ObjECT.Param[0] as Server.Data.SCDayExpLimitData;
        if (data != null)
        {
          // Both shown values use the region formatter; the bar fill is the double ratio
          // DayEarnExp / ExpLimit, so 3000 of 12000 gives 0.25.
          m_TMTextBlockTodayExp.text = string.Format("{0}/{1}", Global.ToString_Region(data.DayEarnExp),
            Global.ToString_Region(data.ExpLimit));

          m_ExpBarTodayExp.SetMaterialProperty("Alpha", (float)(data.DayEarnExp * 1.0 / data.ExpLimit));

          ExpBar_1.value = (float)(data.DayEarnExp * 1.0 / data.ExpLimit);
          // Switches to the highlight color only when both values are positive and the limit has
          // been exactly reached.
          if (data.DayEarnExp > 0 && data.ExpLimit > 0 && data.DayEarnExp == data.ExpLimit)
          {
            m_TMTextBlockTodayExp.SetColor("7cf2bfff");
          }
        }
      }
    }


    public void WorldMapTiShiEvent(int id, RedDotItem item)
    {
      // The tip box is emptied on every event, so an active red dot adds one fresh tip item whose
      // click requests the resource-recall list.
      mTishiHorizontalBox.ClearChildren();
      WorldMapTiShiItem mTiShiItem;
      switch ((RedDotId)id)
      {
        case RedDotId.ZiYuanZhaoHuiIcon:
          if (item.IsActive)
          {
            int iconType = 2;
            mTiShiItem = new WorldMapTiShiItem();
            mTiShiItem.SetData(iconType, false);
            mTiShiItem.SetIconPath = "/Game/UI/Atlas/0_20/JiYuan/Frames/ZiYuanZhaoHui_icon2_png";
            mTiShiItem.OnClick = () => ZiYuanZhaoHuiGameInterface.RequestZiYuanList();
            mTishiHorizontalBox.AddChild(mTiShiItem.MainWidget);
          }
          else
          {
            if (mTiShiDict.TryGetValue(id, out mTiShiItem))
            {
              mTiShiItem.MainWidget.SetVisibility(false);
              mTishiHorizontalBox.RemoveChild(mTiShiItem.MainWidget);
            }
          }

          break;
      }

    }

    /// <summary>
    /// Linear search by activity ID over the created views, returning the first match or null.
    /// CollectActivityItemData also uses it to avoid adding a pin twice.
    /// </summary>
    public WorldMapItemData GetActivityItemData(int activityId)
    {
      for (int i = 0; i < mListItemView.Count; i++)
      {
        ActivityItemBaseData itemData = mListItemView[i].ActivityData;
        if (itemData != null)
        {
          if (itemData.activityVo.ID == activityId)
            return itemData;
        }
      }
      return null;
    }

    public List<ActivityItemBaseData> CollectActivityItemData()
    {
      List<ActivityItemBaseData> dataList = new List<ActivityItemBaseData>();

      EraVO eraVo = EraHotfixGameInterface.GetCurrentRoleEraVo();
      isNeedShowEraTimePanel = true;
      showTitleCanvasPanel = false;
      // Ends as true, so ShowActivity always shows the title panel.
      showTitleCanvasPanel = true;
      if (eraVo != null)
      {
        title = eraVo.EraName;
        serverLevel = eraVo.GetShowLevel();
      }
      else
      {
        title = string.Empty;
        // Without an era, the level text is built from 0.
        serverLevel = Global.GetShowLevel(0);
      }

      var list = EraHotfixGameInterface.GetOpenedAllActivityList();
      if (list != null && list.Count > 0)
      {
        for (int i = 0; i < list.Count; i++)
        {
          if (list[i] != null)
          {
            ActivityVO vo = list[i];
            if (vo != null && vo.IconisDiaplay)
            {
              // Only activities flagged IconisDiaplay that have no view yet get new item data.
              if (GetActivityItemData(vo.ID) == null)
              {
                dataList.Add(ActivityItemBaseData.CreateItemData(vo));
              }
            }
          }
        }
      }
      return dataList;
    }

    public void ShowActivity()
    {
      // Records the day of the month so that OnUpdate can detect a day change.
      firstOpenDay = Global.GetCorrectDateTime().Day;

      List<ActivityItemBaseData> dataList = CollectActivityItemData();
      if (dataList != null && dataList.Count > 0)
      {
        for (int i = 0; i < dataList.Count; i++)
        {
          if (dataList[i] != null)
          {
            AddActivityItemView(dataList[i]);
          }
        }
      }


      if (mReturnButton != null)
      {
        mReturnButton.Visibility = UIVisibility.Hidden;
      }

      if (showTitleCanvasPanel)
      {
        SetTitleCanvasPanelVisibility(UIVisibility.SelfHitTestInvisible);
        SetTitleText(title);
        SetServerLevel(serverLevel);
      }
      else
      {
        SetTitleCanvasPanelVisibility(UIVisibility.Hidden);
      }

      // Called with null to refresh the era countdown panel without an event.
      OnEraSetOpenTimeUpdateUIEvent(null);

      // Runs after the views are added, because it scans mListItemView.
      GetEffectLevel();

    }



    protected override void OnStart()
    {
      FocusActivity();
    }

    public void AddActivityItemView(ActivityItemBaseData itemData)
    {
      var view = new ActivityItemView(mModelGameObject, itemData);

      view.OnClickEvent = OnClickWorldMapItem;
      mListItemView.Add(view);
    }

    public override void OnClickWorldMapItem(WorldMapItemData itemData)
    {
      UIEventCenter.Instance.Execute(EventType.LieMoLightBtnState, itemData);
      if (Global.Data.roleData.BindNpcID > 0)
      {
        Super.HintMainText("InteractNpc_1");
        return;
      }
      // Click rules run in order: broadcast the click, refuse while bound to an NPC, open the
      // calendar for activity 18, then apply the guild checks for 14 and 19. Only after those does
      // the camera focus, and only if it is not already focusing.
      ActivityVO vo = ActivityVO.GeActivityVOById(itemData.code);
      if (vo.ID == 18)
      {
        AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.HuoDongRiLi, true, AldaRix.GameFramework.UIViewID.WorldMap3D);
        return;
      }
      if (vo.ID == 14 || vo.ID == 19)
      {
        // Activities 14 and 19 first require ActivityIsOpen(true). A player without a guild gets a
        // two-button prompt, and only the second button opens the guild window. A player with a
        // guild still needs ActivityIsOpen(false) or auction time.
        if (!vo.ActivityIsOpen(true)) return;
        if (!Global.IsHavingBangHui())
        {
          MessageBoxView.ShowMessageBox(Global.GetLang("QSS_Text1"), Global.GetLang("STR_101243"),
                  (MessageBoxView messageBoxView) =>
                  {
                    messageBoxView.CloseWindow();
                  },
                  Global.GetLang("STR_101244"),
                  (MessageBoxView messageBoxView) =>
                  {
                    messageBoxView.CloseWindow();
                    AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.ZMMain, true);
                  },
                  true);
          return;
        }
        if (!vo.ActivityIsOpen(false) && !ZhanMengHotfixGameInterface.IsAuctionTime())
        {
          Super.HintMainText(Global.GetLang("QSS_Text3"));
          return;
        }
      }
      if (!mIsFocusing)
      {
        ClearGlobalPreUIViewData();
        StartFocusingMapPin(itemData);
      }
    }

    public void FocusActivity()
    {
      if (startPinItemId == 10)
      {
        if ((bool)HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.LieMoTiXing", "IsFromMainUI"))
        {

          return;
        }
      }
      // Aligns the camera horizontally with activity 4. The ray from that activity's world point
      // is cast back along the camera's view direction and intersected with the horizontal plane
      // through the camera. The hit's x becomes the camera x, and the camera does not move if
      // there is no intersection.
      ActivityVO activityVO = ConfigVO<ActivityVO>.Instance.GetData(4);
      if (activityVO != null)
      {
        var pos = mBlueprintCamera.localPosition;
        pos.y = activityVO.vtPos.y;

        var worldPos = WORLD_BASE_POINT + new Vector3(activityVO.vtPos.x, activityVO.vtPos.y, 0);
        Vector3 hit;
        if (AldaRix.Grid.MathUtils.CalculateRayPlaneIntersection(worldPos, -mBlueprintCamera.forward, mBlueprintCamera.position, Vector3.up, out hit))
        {
          pos.x = hit.x;
          mBlueprintCamera.localPosition = pos;
        }
      }
    }


    protected override void OnUpdate()
    {
      base.OnUpdate();
      // The guide line animates every frame, ahead of the once-per-second throttle below.
      DrawGuideLine();

      if (Time.milliseconds < nextFramTick)
        return;
      nextFramTick += 1000;

      DateTime date = Global.GetCorrectDateTime();
      // A change of day of the month forces every pin to redraw; otherwise pins refresh normally.
      if (firstOpenDay != date.Day)
      {
        OnUpdateActivity(true);
        firstOpenDay = date.Day;
      }
      else
      {
        OnUpdateActivity(false);
      }
      // Exceptions from the timed-activity list are logged, so they do not escape the frame
      // update.
      try
      {
        GetDingShiActivity();
      }
      catch (Exception e)
      {
        Debug.LogException(e);
      }
    }



    /// <summary>
    /// Builds the list of activities to show, each with ActivityTimeRiLi as its sort key.
    /// Activities that cannot be played today, or that have no award-module data, are skipped. A
    /// running activity's key is its remaining time. An upcoming one within ShowOpenTime gets its
    /// seconds to opening plus 86400, so it sorts after every running one: 600 s left gives 600,
    /// and opening in 1800 s gives 88200.
    /// </summary>
    public void GetDingShiActivity()
    {
      ActivityVOList.Clear();
      var list = ActivityVO.GetCanShowActivityList();
      if (list == null) return;
      for (int i = 0; i < list.Count; i++)
      {

        DateTime date = Global.GetCorrectDateTime();

        if (!list[i].IsThisDayCanPlay(date))
        {
          continue;
        }
        int timeSecond = date.Hour * 3600 + date.Minute * 60 + date.Second;

        ActivityItemBaseData itemData = ActivityPointAwardModule.Instance.GetActivityData(list[i].ID);

        if (itemData == null)
        {
          continue;
        }
        switch (list[i].ID)
        {
          // Activity 2 is keyed on its double-time window rather than its enter time.
          case 2:
            bool isActive;
            int toNextDoubleTime;
            int firstDoubleTime;
            list[i].GetShuiJingtDoubleTime(out isActive, out toNextDoubleTime, out firstDoubleTime);

            if (isActive)
            {
              list[i].ActivityTimeRiLi = toNextDoubleTime;
            }
            else
            {
              if (toNextDoubleTime > list[i].ShowOpenTime)
                continue;
              list[i].ActivityTimeRiLi = toNextDoubleTime + 24 * 3600;
            }
            break;
          default:
            if (list[i].IsInEnterTime())
            {

              list[i].ActivityTimeRiLi = list[i].GetEnterRemainTime();
            }
            else
            {
              int second = list[i].GetToNextOpenSecond();
              if (second > list[i].ShowOpenTime)
                continue;

              list[i].ActivityTimeRiLi = list[i].GetToNextOpenSecond() + 24 * 3600;
            }
            break;
        }
        ActivityVOList.Add(list[i]);
      }


      ActivityVOList.Sort(Compare);
      // Nothing is broadcast when the list is empty; otherwise the earliest entry is sent.
      if (ActivityVOList.Count > 0)
      {
        UIEventCenter.Instance.Execute(EventType.HuoDongRiLiUpdate, ActivityVOList[0]);
      }
    }

    /// <summary>
    /// Orders by ActivityTimeRiLi ascending; on a tie the lower Priority sorts first. Entries with
    /// equal key and equal Priority compare as 0.
    /// </summary>
    public int Compare(ActivityVO lhs, ActivityVO rhs)
    {
      if (lhs.ActivityTimeRiLi < rhs.ActivityTimeRiLi)
      {
        return -1;
      }
      else if (lhs.ActivityTimeRiLi == rhs.ActivityTimeRiLi)
      {

        if (lhs.Priority < rhs.Priority)
        {
          return -1;
        }
        else
        {
          return lhs.Priority > rhs.Priority ? 1 : 0;
        }
      }
      else
      {
        return 1;
      }
    }
    /// <summary>
    /// A forced refresh re-raises both update flags before OnUpdate. After every pin has been
    /// updated, the view is marked ready and the guide lines are attempted.
    /// </summary>
    public void OnUpdateActivity(bool isForceUpdate)
    {
      for (int i = 0; i < mListItemView.Count; i++)
      {
        var itemView = mListItemView[i];
        ActivityItemBaseData itemData = itemView.ActivityData;
        if (itemData != null)
        {
          if (isForceUpdate)
          {
            itemData.IsFrameUpdateData = true;
            itemData.IsFrameUpdteUI = true;
          }

          itemData.OnUpdate();
          itemView.lvShowEffect = lvShowEffect;
          itemView.UpdateUI();
        }
      }
      IsAllReady = true;
      ShowFirstDayGuideLine();
    }

    /// <summary>
    /// lvShowEffect = 1 + the number of consecutive levels, starting from 1, whose pins are all
    /// Finish, so the value ranges from 1 to 6. A level with no pins counts as finished. Example:
    /// levels 1 and 2 finished and level 3 holding one Active pin give 3.
    /// </summary>
    public void GetEffectLevel()
    {
      lvShowEffect = 1;
      for (int i = 1; i <= 5; i++)
      {
        bool isFinish = true;
        foreach (var item in mListItemView)
        {
          if (item.ActivityData.lvEffect == i)
          {
            if (item.ActivityData.EffecState != ActivityItemBaseData.EffectState.Finish)
            {
              isFinish = false;
              break;
            }
          }
        }
        if (isFinish)
        {
          lvShowEffect++;
        }
        else
        {
          break;
        }

      }
    }

    public override void OnFocusingMapItemFinishedEvent()
    {
      if (mWorldMapPinData != null)
      {
        WorldMapItemData worldMapItemData = mWorldMapPinData as WorldMapItemData;

        // When the camera finishes focusing during the first-day guide, the guide flag is cleared,
        // the mask is closed and the next guide step runs, before the activity is entered.
        if (TaskModule.IsPlayingFirstDayGuide)
        {
          TaskModule.IsPlayingFirstDayGuide = false;

          UIViewManager.Instance.CloseWindow(UIViewID.TransparentMask);
          GameNoviceGuideHotfixGameInterface.ForceRunNextGuide();
        }
        OnOpenActivityListMapItem(worldMapItemData);
      }
    }

    public override void OnEraSetOpenTimeUpdateUIEvent(EventObject obj)
    {
      if (isNeedShowEraTimePanel)
      {
        int eraRemainTime = EraHotfixGameInterface.GetEraOpenShengYuTime();

        bool hadEraOpen = eraRemainTime > 0;
        // The era panel is shown only while time remains.
        if (hadEraOpen)
        {
          SetEraTime_PanelVisibility(UIVisibility.SelfHitTestInvisible);

          SetTMText_EraTimeText(eraRemainTime);
        }
        else
        {

          SetEraTime_PanelVisibility(UIVisibility.Hidden);

        }
      }
      else
      {
        SetEraTime_PanelVisibility(UIVisibility.Hidden);
      }
    }


    public void OnOpenActivityListMapItem(WorldMapItemData item)
    {
      if (item == null) return;

      ActivityVO vo = ActivityVO.GeActivityVOById(item.code);

      if (vo == null)
      {
        return;
      }
      // Activity 14 opens its main window only during activity or auction time, and does nothing
      // otherwise.
      if (vo.ID == 14)
      {
        if (ZhanMengHotfixGameInterface.IsActivityTime() || ZhanMengHotfixGameInterface.IsAuctionTime())
        {
          ZhanMengHotfixGameInterface.OpenQSSMain();
        }
      }
      else if (vo.IsShowActivityTips())
      {
        // A tip-enabled activity is entered directly only when it is open and needs no training
        // UI; otherwise the tip window opens.
        if (vo.ActivityIsOpen(true) && !vo.IsShowTrainingUI())
        {
          vo.RunEnterLogic();
        }
        else
          UIViewManager.Instance.OpenWindow(UIViewID.ActivityTip, true, vo);
      }
      else
      {
        vo.RunEnterLogic();
      }
    }



    public void ShowFirstDayGuideLine()
    {
      // Lines are built only when the map was opened from a task or the draw animation has already
      // played. They are not built once the removal animation has been shown, or when lines
      // already exist.
      if (!isFromTask && !TaskModule.Instance.HasShowGuideLineAni)
      {
        return;
      }
      if (TaskModule.Instance.HasSHowGuideRemoveAni)
      {
        return;
      }

      if (GuideLineActivityItemList.Count > 0)
        return;

      var idList = TaskModule.Instance.FirstDayGuideActivityID;
      // Pins are collected in the order of the guide ID list, so N pins give N-1 lines linking
      // neighbours.
      foreach (int id in idList)
      {
        foreach (var t in mListItemView)
        {
          if (t.ActivityData.activityVo.ID == id)
          {
            GuideLineActivityItemList.Add(t);
          }
        }
      }

      if (GuideLineActivityItemList.Count < 1)
      {
        return;
      }

      for (int i = 0; i < GuideLineActivityItemList.Count - 1; i++)
      {
        AddOneGuideLine(GuideLineActivityItemList[i], GuideLineActivityItemList[i + 1]);
      }


      // The draw animation starts only the first time, and not when the finished texture is in
      // use.
      if (!TaskModule.Instance.HasShowGuideLineAni && (!ShowFinish))
      {
        BeginDrawLine = true;
        TaskModule.Instance.HasShowGuideLineAni = true;
      }
      // ShowFinish is set inside AddOneGuideLine, so this check sees its result.
      if (ShowFinish)
      {
        TaskModule.Instance.HasSHowGuideRemoveAni = true;
      }
    }

    public void AddOneGuideLine(ActivityItemView item1, ActivityItemView item2)
    {
      // The finished-guide texture is used once the guide task is done and its removal has not yet
      // been shown.
      string texture = "2";

      if (TaskModule.Instance.IsFinishFirstDayGuideTask && (!TaskModule.Instance.HasSHowGuideRemoveAni))
      {
        texture = "3";
        ShowFinish = true;
      }

      TMWidgetComponent twc1 = item1.GetComponent();
      TMWidgetComponent twc2 = item2.GetComponent();
      if (twc1 == null || twc2 == null)
      {
        return;
      }

      ParticleContainer particle = ParticleEffectManager.GetParticleContainer();
      particle.particle.Play("ArtResources/Effect/Particle/Skill/P_WorldMap_Line_0" + texture);
      particle.particle.Detach();
      particle.particle.ResetParticleSysParam();

      GuideLineItem item = new GuideLineItem(twc1.position, twc2.position, particle, -1);
      item.StartObj.cachedTransform.AttachTo(twc1, EAttachMethod.SnapToTarget);
      particle.particle.CreateAActorParticleSysParam(item.StartObj, "Start");
      GuideLineItemList.Add(item);
      particle.particle.CreateAActorParticleSysParam(item.EndGameObj, "End");

      // The end is snapped to the second pin when no animation is needed. Otherwise it is parked
      // on the first pin so that DrawGuideLine can extend it.
      if (TaskModule.Instance.HasShowGuideLineAni || ShowFinish)
      {
        item.EndGameObj.cachedTransform.AttachTo(twc2, EAttachMethod.SnapToTarget);
        if (isFromTask)
        {
          for (int i = 0; i < GuideLineActivityItemList.Count; i++)
          {
            GuideLineActivityItemList[i].SetGuideEffectActive(startPinItemId);
          }
        }
      }
      else
      {
        item.EndGameObj.cachedTransform.position = twc1.position;
      }
    }

    /// <summary>
    /// Extends one line at a time over 0.4 s each; with 0.1 s frames a line takes 4 frames, and
    /// lerpValue 0.5 puts it midway. Once Index passes the last line, the animation stops and
    /// resets, and the pins' guide effects are turned on when the map was opened from a task.
    /// </summary>
    public void DrawGuideLine()
    {
      if (GuideLineItemList == null)
      {
        return;
      }
      if (!BeginDrawLine || !IsAllReady)
        return;

      if (GuideLineItemList != null && !(Index < GuideLineItemList.Count))
      {
        BeginDrawLine = false;
        Index = 0;
        if (isFromTask)
        {
          for (int i = 0; i < GuideLineActivityItemList.Count; i++)
          {
            GuideLineActivityItemList[i].SetGuideEffectActive(startPinItemId);
          }
        }
        return;
      }
      DrawDeltaTime += Time.deltaTime;
      var go = GuideLineItemList[Index].EndGameObj;
      var start = GuideLineItemList[Index].Start;
      var end = GuideLineItemList[Index].End;
      float lerpValue = DrawDeltaTime / 0.4f;
      go.cachedTransform.position = Vector3.Lerp(start, end, lerpValue);
      if (lerpValue >= 1)
      {
        Index++;
        DrawDeltaTime = 0f;
      }
    }

    public void DestoyFirstDayGuideLine()
    {
      if (GuideLineItemList == null)
      {
        return;
      }

      foreach (var item in GuideLineItemList)
      {
        item.Destory();
      }
      GuideLineItemList.Clear();
      // Clearing the pin list allows ShowFirstDayGuideLine to rebuild the lines on the next open.
      GuideLineActivityItemList.Clear();
      DrawDeltaTime = 0;
      Index = 0;
    }

    public override int ENVIRONMENT_ID()
    {
      return 110000;
    }

    public override Widget GetGuideWidget(string GuideWidgetName)
    {
      if (string.IsNullOrEmpty(GuideWidgetName))
      {
        return null;
      }
      if (mListItemView == null || !(mListItemView.Count > 0))
      {
        return null;
      }
      // The guide widget name is read as an activity ID, and the matching pin's main button is
      // returned; otherwise the base lookup is used.
      int id = Global.SafeConvertToInt32(GuideWidgetName);
      for (int i = 0; i < mListItemView.Count; i++)
      {
        ActivityItemBaseData itemData = mListItemView[i].ActivityData;
        if (itemData != null)
        {
          if (itemData.activityVo.ID == id)
            return mListItemView[i].TMButtonMain;
        }
      }
      return base.GetGuideWidget(GuideWidgetName);
    }

    protected override void OnClose()
    {
      base.OnClose();

      UIViewManager.Instance.CloseWindow(UIViewID.TransparentMask);

      if (m_actPointAwardView != null)
      {
        m_actPointAwardView.Clear();
      }

      // Resets the entry parameters so that a reopen without parameters does not refocus the old
      // pin.
      startPinItemId = -1;
      isFromTask = false;
      isFromMainUI = false;
      for (int i = 0; i < mListItemView.Count; i++) mListItemView[i].Release();
      mListItemView.Clear();
      mTiShiDict.Clear();
      // Clears the flag that OnOpen and FocusActivity check for pin 10.
      HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.LieMoTiXing", "SetIsFromMainUI", false);

      DestoyFirstDayGuideLine();

    }
  }
}
