/*
 * Plays game audio through CriAtom components. One-shot cues go out through static 3D/2D helpers.
 * Background music, ambient sound, guide prompts and NPC lines each have a long-lived component
 * and a pending asset-load handle, where 0 means nothing is loading. Each play method records the
 * wanted cue, cancels that channel's pending load, starts an async load, and plays in the
 * completion callback only if the component exists and the load succeeded. Update advances
 * footstep timing and ramps the NPC volume and the fight-music AISAC by fixed steps per call.
 * LoopSoundPlayer keeps one GameObject per looping cue name.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using ZalbeRia;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.Audio
{
  public class TMAudioManager
  {
    /// <summary>
    /// Cue currently wanted on the background channel; the handle below is nonzero only while its
    /// load is pending.
    /// </summary>
    public string mCurBackgroundSound = null;
    public long mCurBackgoundSoundLoadHandle = 0;

    public string mCurEnvironmentSound = null;
    public long mCurEnvironmentSoundLoadHandle = 0;

    public string mCurGuideSound = null;
    public long mCurGuideSoundLoadHandle = 0;

    public long mNPCTalkSoundLoadHandle = 0;
    /// <summary>
    /// Time.milliseconds before which PlayNPCTalkLine refuses to start a line; only StopNPCTalkLine
    /// moves it forward.
    /// </summary>
    public int mNextNpcTalkTime = 0;

    public CriAtomComponent mBackgroundAtomPlayer;
    public CriAtomComponent mEnvironmentAtomPlayer;
    public CriAtomComponent mGuideAtomPlayer;
    public CriAtomComponent mNPCTalkLinePlayer;
    /// <summary>
    /// Cue last scheduled on the background player, so a finished load for a cue already scheduled
    /// does nothing.
    /// </summary>
    public string mPlayingBackgroundSound;

    CriFootStepPlayer mFootStepPlayer = new CriFootStepPlayer();

    /// <summary>
    /// Released components are reused last-in, first-out before any new rooted instance is created.
    /// </summary>
    List<CriAtomComponent> mAtomPlayerPool = new List<CriAtomComponent>(16);

    public TMAudioManager()
    {
    }

    public static void PlayCue3D(string cueName,GSprite sprite,float volume=1.0f)
    {
      if (sprite==null || sprite.RootTrans==null)
        return;
      Vector3 position = sprite.RootTrans.position;
      Vector3 eulerAngles = sprite.RootTrans.rotation.eulerAngles;

      // The negated test is true for Other and FakeRole sprites, so those and Mercenary sprites
      // play at half volume.
      if (!(sprite.SpriteType != GSpriteTypes.Other && sprite.SpriteType != GSpriteTypes.FakeRole) || sprite.SpriteType == GSpriteTypes.Mercenary)
      {
        volume *= 0.5f;
      }

      // Fire-and-forget; the Sync variant returns the value of CriAtomStatics.PlayCue3D and
      // returns 0 when the sprite or its transform is missing.
      CriAtomStatics.PlayCue3DAsync(cueName, position, eulerAngles, volume);
    }

    public static int PlayCue3DSync(string cueName, GSprite sprite, float volume = 1.0f)
    {
      if (sprite == null || sprite.RootTrans == null)
        return 0;
      Vector3 position = sprite.RootTrans.position;
      Vector3 eulerAngles = sprite.RootTrans.rotation.eulerAngles;

      if (!(sprite.SpriteType != GSpriteTypes.Other && sprite.SpriteType != GSpriteTypes.FakeRole) || sprite.SpriteType == GSpriteTypes.Mercenary)
      {
        volume *= 0.5f;
      }

      return CriAtomStatics.PlayCue3D(cueName, position, eulerAngles, volume);
    }

    public static void PlayCue2D(string cueName, float volume = 1.0f)
    {
      if (string.IsNullOrEmpty(cueName))
      {
        Debug.LogError("Play Empty cue");
        return;
      }
      // With a leader the cue is placed at the leader and goes through its sprite-type volume
      // rule; otherwise it plays at the origin with no rotation.
      if (GameInstance.Game.GameScene.Leader != null && GameInstance.Game.GameScene.Leader.RootTrans != null)
      {
        PlayCue3D(cueName, GameInstance.Game.GameScene.Leader, volume);
      }
      else
      {
        CriAtomStatics.PlayCue3DAsync(cueName, Vector3.zero, Vector3.zero , volume);
      }
    }

    public static int PlayCue2DSync(string cueName, float volume = 1.0f)
    {
      if (string.IsNullOrEmpty(cueName))
      {
        Debug.LogError("Play Empty cue");
        return 0;
      }
      if (GameInstance.Game.GameScene.Leader != null && GameInstance.Game.GameScene.Leader.RootTrans != null)
      {
        return PlayCue3DSync(cueName, GameInstance.Game.GameScene.Leader, volume);
      }
      else
      {
        return CriAtomStatics.PlayCue3D(cueName, Vector3.zero, Vector3.zero, volume);
      }
    }



    /// <summary>
    /// 获取供Film播放音乐的GameObject
    /// </summary>
    public GameObject mAudioSourceHolder ;


    public GameObject AudioSourceHolder
    {
      get
      {
        // Created lazily and recreated whenever the field tests false.
        if (!mAudioSourceHolder)
          mAudioSourceHolder = new GameObject("TMAudioManager");
        return mAudioSourceHolder;
      }
    }


    public CriAtomComponent GetPersistentComponent()
    {
      // Pops from the end of the pool so reuse costs no shifting.
      if (mAtomPlayerPool.Count>0)
      {
        CriAtomComponent res = mAtomPlayerPool[mAtomPlayerPool.Count - 1];
        mAtomPlayerPool.RemoveAt(mAtomPlayerPool.Count - 1);
        return res;
      }
      return CriAtomComponent.GetRootedInstance();
    }

    public void ReleaseAtomComponent(CriAtomComponent component)
    {
      // Null and already-pooled components are ignored, so a double release leaves one entry;
      // Contains is a linear scan.
      if (component!=null && !mAtomPlayerPool.Contains(component))
        mAtomPlayerPool.Add(component);
    }

    /// <summary>
    /// 播放地图背景音乐
    /// </summary>
    /// <param name="mapCode">地表码</param>
    public void PlayBGMFromMap(int mapCode)
    {
      // The special centre map takes its music from the config key instead of the map table, but
      // ambient sound always follows the map code.
      if (SettingMapVO.IsCenterXZL())
      {
        PlayBackgroundSound(UnifiedConfig.SpecialPara.GetStringData("MapXZL_Music"));
      }
      else
      {
        PlayBackgroundSound(SettingMapVOLogic.GetMapMusicFileByCode(mapCode));
      }
      PlayEnvironmentSound(SettingMapVOLogic.GetEnvironmentMusicByCode(mapCode));
    }

    /// <summary>
    /// 播放环境音乐
    /// </summary>
    /// <param name="soundFile">环境音乐文件名</param>
    public void PlayEnvironmentSound(string soundFile)
    {
      if (string.IsNullOrEmpty(soundFile))
        return;
      if (mEnvironmentAtomPlayer == null)
        mEnvironmentAtomPlayer = GetPersistentComponent();
      // Asking again for the current cue does nothing, even while its load is still pending.
      if (mCurEnvironmentSound != soundFile)
      {
        mCurEnvironmentSound = soundFile;
        if (mCurEnvironmentSoundLoadHandle != 0)
          AssetManager.StopLoadAsset(mCurEnvironmentSoundLoadHandle);
        mCurEnvironmentSoundLoadHandle = AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath( soundFile), (success) =>
        {
          mCurEnvironmentSoundLoadHandle = 0;
          if (mEnvironmentAtomPlayer != null && success)
          {
            // Loops mCurEnvironmentSound as it stands when the load finishes; any change of cue
            // would already have cancelled this load.
            mEnvironmentAtomPlayer.Play(mCurEnvironmentSound,true,0);
          }
        }, 100);
      }
    }

    /// <summary>
    /// 播放Guide提示音
    /// </summary>
    /// <param name="soundFile">提示音文件名</param>
    public void PlayGuideSound(string soundFile, Action<float> callBack)
    {
      if (string.IsNullOrEmpty(soundFile))
      {
        return;
      }
      if (mGuideAtomPlayer == null)
      {
        mGuideAtomPlayer = GetPersistentComponent();
      }
      // Unlike the other channels, the same guide cue is reloaded and replayed on every call.
      mCurGuideSound = soundFile;
      if (mCurGuideSoundLoadHandle != 0)
        AssetManager.StopLoadAsset(mCurGuideSoundLoadHandle);
      string assetName = CriAtomStatics.BuildFullCuePath(soundFile);
      mCurGuideSoundLoadHandle = AssetManager.LoadAssetAsync(assetName, (success) =>
      {
        mCurGuideSoundLoadHandle = 0;
        if (mGuideAtomPlayer != null && success)
        {
          mGuideAtomPlayer.Play(mCurGuideSound, true, 0);
          if (callBack !=null)
          {
            // The callback receives the length of the requested file once playback has started,
            // and is skipped if the load fails.
            float guideTime = mGuideAtomPlayer.GetSoundLength(soundFile);
            callBack(guideTime);
          }
        }
      }, 100);
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="soundFile">背景音乐文件名</param>
    public void PlayBackgroundSound(string soundFile)
    {
      if (mBackgroundAtomPlayer == null)
        mBackgroundAtomPlayer = GetPersistentComponent();
      if (mCurBackgroundSound!=soundFile)
      {
        mCurBackgroundSound = soundFile;
        //先把上一首音乐停了
        if (mCurBackgoundSoundLoadHandle!=0)
        {
          AssetManager.StopLoadAsset(mCurBackgoundSoundLoadHandle);
        }
        if (mBackgroundAtomPlayer!=null)
        {
          // The old track is stopped at once, so there is silence while the new cue loads.
          mBackgroundAtomPlayer.Stop();
          mPlayingBackgroundSound = null;
        }
        mCurBackgoundSoundLoadHandle = AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath( soundFile), (success) =>
        {
          mCurBackgoundSoundLoadHandle = 0;
          // Skips a second start when the cue is already scheduled.
          if (mPlayingBackgroundSound == mCurBackgroundSound)
            return;
          if (mBackgroundAtomPlayer != null && success)
          {
            if (mBackgroundAtomPlayer.isPlaying)
            {
              mBackgroundAtomPlayer.Stop();
            }
            // 检测音乐还有没有在播放
            new SimpleYieldCommand(() =>
            {
              // Waits until the player has really stopped, or until the channel has been cleared
              // or torn down, which ends the wait with nothing played.
              if (mBackgroundAtomPlayer == null || string.IsNullOrEmpty(mCurBackgroundSound))
                return true;
              else
                return !mBackgroundAtomPlayer.isPlaying;
            }, () =>
            {
              if (mBackgroundAtomPlayer != null && !string.IsNullOrEmpty(mCurBackgroundSound))
              {
                mBackgroundAtomPlayer.Play(mCurBackgroundSound, true, 0);
              }
            });
            // Marked as playing as soon as the wait is scheduled, before Play actually runs.
            mPlayingBackgroundSound = mCurBackgroundSound;
          }
        }, 500);
      }
    }

    /// <summary>
    /// NPC音效是否正在播放
    /// </summary>
    /// <returns></returns>
    public bool IsPlayNPCTalkLine()
    {
      if (mNPCTalkLinePlayer == null)
        return false;

      // A pending load counts as playing, so callers see the line as busy from the moment it is
      // requested.
      if (mNPCTalkSoundLoadHandle != 0 || mNPCTalkLinePlayer.isPlaying)
        return true;

      return false;
    }

    /// <summary>
    /// 播放NPC音效
    /// </summary>
    /// <param name="cueName"></param>
    public void PlayNPCTalkLine(string cueName)
    {
      if (string.IsNullOrEmpty(cueName))
        return;

      // Calls inside the cooldown are dropped, not queued.
      if (Time.milliseconds < mNextNpcTalkTime)
      {
        Debug.Log("[devuser]NPC语音无法播放，下次播放时间 " + mNextNpcTalkTime);
        return;
      }

      if (mNPCTalkLinePlayer == null)
        mNPCTalkLinePlayer = GetPersistentComponent();
      if (mNPCTalkSoundLoadHandle != 0)
      {
        AssetManager.StopLoadAsset(mNPCTalkSoundLoadHandle);
        mNPCTalkSoundLoadHandle = 0;
      }
      // A cached cue plays at once without a load; either way the line plays once, not looped.
      if (CriAtomStatics.IsCueCached(cueName))
      {
        if (mNPCTalkLinePlayer!=null)
          mNPCTalkLinePlayer.Play(cueName, false, 0);
      }
      else
      {
        mNPCTalkSoundLoadHandle = AssetManager.LoadAssetAsync(CriAtomStatics.BuildFullCuePath(cueName), (success) =>
        {
          mNPCTalkSoundLoadHandle = 0;
          // Plays the captured cueName; a newer request would have cancelled this load first.
          if (mNPCTalkLinePlayer != null && success)
            mNPCTalkLinePlayer.Play(cueName, false, 0);
        }, 0);
      }
    }

    public void StopNPCTalkLine(int inNoNpcTalkTime = -1)
    {
      if (mNPCTalkSoundLoadHandle != 0)
      {
        AssetManager.StopLoadAsset(mNPCTalkSoundLoadHandle);
        mNPCTalkSoundLoadHandle = 0;
      }

      mNPCTalkLinePlayer?.Stop();

      // Example: StopNPCTalkLine(3000) at 10000 ms blocks new lines until 13000 ms; the default of
      // -1 leaves the cooldown unchanged.
      if (inNoNpcTalkTime > 0)
      {
        mNextNpcTalkTime = ZalbeRia.Time.milliseconds + inNoNpcTalkTime;
      }
    }

    /// <summary>
    /// Percentage (0–100) that Update ramps and multiplies with the user's ActionMusicVoice setting
    /// to get the Dialog_AMB volume.
    /// </summary>
    public int mNPCVolume = 100;

    /// <summary>
    /// 测试背景音乐是不是需要切换
    /// </summary>
    public void UpdateBGM()
    {
      if (mBackgroundAtomPlayer == null || GameInstance.Game.GameScene.Leader == null)
        return;

      Grid.Point playerCoord = GameInstance.Game.GameScene.Leader.Coordinate;

      // Monster music has hysteresis. It starts when the leader comes strictly inside BGMRangeIn
      // and stays while the leader is within BGMRangeOut. It is dropped once the leader leaves
      // that range or the sprite is gone.
      if (monsterPlaying != null)
      {
        MonsterSprite sprite = ObjectsManager.FindSprite(monsterPlaying.RoleID) as MonsterSprite;
        if (sprite != null)
        {
          MonsterVO monsterVo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterPlaying.ExtensionID);
          Grid.Point targetCoord = new Grid.Point(sprite.Coordinate.X - playerCoord.X, sprite.Coordinate.Y - playerCoord.Y);
          float dist = Grid.Point.Distance(new Grid.Point(0, 0), targetCoord);
          if (dist <= monsterVo.BGMRangeOut)
          {
            //还在范围内就什么也不做
            return;
          }
        }
        monsterPlaying = null;
      }

      // The first monster in dictionary order that has BGM and lies in range wins and ends the
      // scan.
      foreach (Server.Data.MonsterData monsterData in Global.Data.SystemMonsters.Values)
      {
        MonsterVO monsterVo = FlatBufferVO<MonsterVO>.Instance.GetData(monsterData.ExtensionID);
        if (monsterVo == null || string.IsNullOrEmpty(monsterVo.BGMName))
          continue;

        MonsterSprite sprite = ObjectsManager.FindSprite(monsterData.RoleID) as MonsterSprite;
        if (sprite == null)
        {
          continue;
        }

        Grid.Point targetCoord = new Grid.Point(sprite.Coordinate.X - playerCoord.X, sprite.Coordinate.Y - playerCoord.Y);
        float dist = Grid.Point.Distance(new Grid.Point(0, 0), targetCoord);
        if (dist < monsterVo.BGMRangeIn)
        {
          PlayBackgroundSound(monsterVo.BGMName);
          monsterPlaying = monsterData;
          return;
        }
      }

      //如果没有跟随怪物在播放背景音乐
      if (GameInstance.Game.GameScene.Leader.IsGuarding)
      {
        // A guarding leader keeps whatever music is playing and its fight state.
        return;
      }
      // With no monster music, fight state is cleared so Update fades the AISAC down. Map music
      // resumes, and PlayBackgroundSound does nothing if it is already the current cue.
      SetFightState(false);
      if (SettingMapVO.IsInWangCheng())
      {
        // A fixed map code is used here instead of the role's own map code.
        PlayBGMFromMap(201);
      }
      else
      {
        PlayBGMFromMap(Global.Data.roleData.MapCode);
      }
    }
    public MonsterData monsterPlaying;


    /// <summary>
    /// 初始化音量
    /// </summary>
    public void InitVolume()
    {
      if (Global.Data==null || Global.Data.roleData == null)
        return;
      SetBGVolume(Global.Data.roleData.sysSettingData.BGMusicVoice);
      SetCommonVolume(Global.Data.roleData.sysSettingData.ActionMusicVoice);
      // NPC volume is initialised from the same ActionMusicVoice setting as the common categories.
      SetNPCVolume(Global.Data.roleData.sysSettingData.ActionMusicVoice);
    }

    /// <summary>
    /// 播放音量开关
    /// </summary>
    /// <param name="mute"></param>
    public void MuteVolume(bool mute)
    {
      Debug.Log("MuteVolume : "+mute);
      // Unmuting re-reads the user settings, so it does nothing while role data is missing.
      if (mute)
      {
        SetBGVolume(0);
        SetCommonVolume(0);
        SetNPCVolume(0);
      }
      else
      {
        InitVolume();
      }
    }

    public void SetBGVolume(float volume)
    {
      CriAtomStatics.SetVolume("Music",volume);
    }

    public void SetCommonVolume(float volume)
    {
      // One slider drives three categories together.
      CriAtomStatics.SetVolume("SFX", volume);
      CriAtomStatics.SetVolume("VO", volume);
      CriAtomStatics.SetVolume("CG", volume);
    }

    public void SetNPCVolume(float volume)
    {
      CriAtomStatics.SetVolume("Dialog_AMB", volume);
    }


    public void StopBackGroundSound()
    {
      // Clearing both names means the next PlayBackgroundSound reloads even the same cue.
      mPlayingBackgroundSound = null;
      mCurBackgroundSound = null;
      if (mCurBackgoundSoundLoadHandle!=0)
      {
        AssetManager.StopLoadAsset(mCurBackgoundSoundLoadHandle);
        mCurBackgoundSoundLoadHandle = 0;
      }
      mBackgroundAtomPlayer?.Stop();
    }

    public void StopEnvironmentSound()
    {
      mCurEnvironmentSound = null;
      if (mCurEnvironmentSoundLoadHandle != 0)
      {
        AssetManager.StopLoadAsset(mCurEnvironmentSoundLoadHandle);
        mCurEnvironmentSoundLoadHandle = 0;
      }
      mEnvironmentAtomPlayer?.Stop();
    }


    public void StopGuideSound()
    {
      mCurGuideSound = null;
      if (mCurGuideSoundLoadHandle != 0)
      {
        AssetManager.StopLoadAsset(mCurGuideSoundLoadHandle);
        mCurGuideSoundLoadHandle = 0;
      }
      mGuideAtomPlayer?.Stop();
    }

    public void SetFootStepActive(bool active, string cueName = null, float interval = 0, bool IsOnHorse = false, bool SoundAfterDecal= false)
    {
      // Recorded even when SoundAfterDecal suppresses activation. The interval is given in seconds
      // and passed on in milliseconds, so 0.35 becomes 350.
      CurrentFootStepSound = cueName;
      if (active)
      {
        if(!SoundAfterDecal)
          mFootStepPlayer.ActiveFootStep(cueName, (int)(interval*1000), IsOnHorse);
      }
      else
      {
        mFootStepPlayer.Deactive();
      }
    }

    public string CurrentFootStepSound = null;
    public void Update()
    {
      mFootStepPlayer.Update();

      if(Global.Data != null && Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null)
      {
        // Moves 2 points per call. A full fade takes 50 calls, and 50% with a setting of 0.8 gives
        // a volume of 0.4.
        if (GameInstance.LocalData.IsPlayingSequence && mNPCVolume > 0)
        {
          mNPCVolume = Mathf.Max(mNPCVolume - 2, 0);
          float npc = mNPCVolume / 100.0f * Global.Data.roleData.sysSettingData.ActionMusicVoice;
          SetNPCVolume(npc);
        }
        else if (!GameInstance.LocalData.IsPlayingSequence && mNPCVolume < 100)
        {
          mNPCVolume = Mathf.Min(mNPCVolume + 2, 100);
          float npc = mNPCVolume / 100.0f* Global.Data.roleData.sysSettingData.ActionMusicVoice;
          SetNPCVolume(npc);
        }
      }
 

      // The fight ramp only runs once a background player exists. It rises 4 points per call and
      // falls 2, so 0→100 takes 25 calls and 100→0 takes 50.
      if (mBackgroundAtomPlayer == null)
        return;
      if (isFighting && mFightAisac < 100)
      {
        mFightAisac = Mathf.Min(mFightAisac + 4, 100);
        SetBGMFightAisac();
      }
      else if(!isFighting && mFightAisac > 0)
      {
        mFightAisac = Mathf.Max(mFightAisac - 2, 0);
        SetBGMFightAisac();
      }
    }

    /// <summary>
    /// Starts at 1, so the first Update outside a fight steps it to 0 and pushes the AISAC once.
    /// </summary>
    public int mFightAisac = 1;
    public bool isFighting = false;

    public void SetFightState(bool state)
    {
      isFighting = state;
    }

    public void SetBGMFightAisac()
    {
      // Maps the 0–100 ramp to the 0–1 AISAC range, for example 40 → 0.4.
      float percent = (mFightAisac / 100.0f);
      mBackgroundAtomPlayer.SetAisacValue("Interactive_Music", percent);
    }

    /// <summary>
    /// Like SetBGMFightAisac, this requires the background player to exist.
    /// </summary>
    public void SetAisacValue(string name,float percent)
    {
      mBackgroundAtomPlayer.SetAisacValue(name, percent);
    }

    /// <summary>
    /// Clears both channels first so that UpdateBGM reloads map music even if the cue is unchanged.
    /// UpdateBGM returns early with no background player or no leader.
    /// </summary>
    public void OnLogin()
    {
      TMAudioManager.Instance.StopBackGroundSound();
      TMAudioManager.Instance.StopEnvironmentSound();

      TMAudioManager.Instance.UpdateBGM();
      TMAudioManager.Instance.InitVolume();
    }

    public void OnLogout()
    {
      TMAudioManager.Instance.StopBackGroundSound();
      TMAudioManager.Instance.StopEnvironmentSound();
      TMAudioManager.Instance.SetFootStepActive(false);
      // Uses the default argument, so the NPC cooldown is left as it was.
      TMAudioManager.Instance.StopNPCTalkLine();
    }

    public void Clear()
    {
      // Resets only the NPC cooldown; channel state is untouched.
      mNextNpcTalkTime = 0;
    }

    public static TMAudioManager Instance
    {
      get { return instance; }
    }

    /// <summary>
    /// Created eagerly; Instance just returns this field.
    /// </summary>
    public static TMAudioManager instance = new TMAudioManager();
  }

  /// <summary>
  /// Plays the footstep cue at the leader at a fixed millisecond interval while active.
  /// </summary>
  public class CriFootStepPlayer
  {
    bool mActive = false;

    string mFootStepCue;
    int mInterval;
    int mNextPlayTime;

    bool mIsOnHorse;

    public void ActiveFootStep(string cueName, int interval,bool IsOnHorse = false)
    {
      // Same cue: only the interval changes, while the schedule and the horse flag keep their old
      // values.
      if (mFootStepCue == cueName)
      {
        mInterval= interval;
        return;
      }
      mIsOnHorse = IsOnHorse;
      // Zero makes the next Update play a step immediately.
      mNextPlayTime = 0;
      mInterval = interval;
      mFootStepCue = cueName;
      mActive = true;
    }

    public void Deactive()
    {
      mActive = false;
      mFootStepCue = null;
    }

    public void Update()
    {
      if (!mActive)
        return;

      if (Time.milliseconds >= mNextPlayTime)
      {
        GSprite leader = GameInstance.Game.GameScene.Leader;

        // Falls back to the preview role when there is no leader.
        if (leader == null)
          leader = GameInstance.Game.GameScene.PreviewRole;

        if (leader != null)
        {

          string sound = GetSound(mFootStepCue);      
          TMAudioManager.PlayCue3D(sound, leader);
        }
        // The next step is scheduled even when no sprite was found, so steps keep their timing.
        mNextPlayTime = Time.milliseconds + mInterval;
      }

  
    }

    public string GetSound(string BaseSound)
    {
      // Surface lookup happens only when mounted or for the run cue; everything else uses the base
      // cue.
      if (!mIsOnHorse && mFootStepCue != "Role_Common_Footstep_Run")
        return BaseSound;

      LeaderSprite leaderSprite = GameInstance.Game.GameScene.Leader;
      if (leaderSprite == null || !leaderSprite.RootTrans) return BaseSound;

      // Surface sounds come from the config row keyed by the leader's HorseID.
      MoveFootEffectVO vo = ConfigVO<MoveFootEffectVO>.Instance.GetData(leaderSprite.HorseID);
      if (vo == null)
        return BaseSound;
      string audio = null;
      RayCastHit hit;

      // Casts along −Z from 200 units above the leader for 300 units, reaching 100 below. Surfaces
      // with no case, and empty config entries, fall back to the base cue.
      switch ((PhySurfaceType)Physics.GetPhySurface(out hit, leaderSprite.RootTrans.position + new Vector3(0.0f, 0.0f, 200.0f), new Vector3(0.0f, 0.0f, -1f), 300f))
      {

        case PhySurfaceType.Default:
          audio = BaseSound;
          break;
        case PhySurfaceType.Ice:
          audio = vo.Sound_Ice;
          break;
        case PhySurfaceType.Soil:
          audio = vo.Sound_Soil;
          break;
        case PhySurfaceType.Desert:
          audio = vo.Sound_Desert;
          break;
        case PhySurfaceType.KLMWater:
          audio = vo.Sound_KLMWater;
          break;
        case PhySurfaceType.Water:
          audio = vo.Sound_Water;
          break;
        case PhySurfaceType.Grass:
          audio = vo.Sound_Grass;
          break;
        case PhySurfaceType.Road:
          audio = vo.Sound_Road;
          break;
        case PhySurfaceType.Stone:
          audio = vo.Sound_Stone;
          break;
        case PhySurfaceType.IcePlane:
          audio = vo.Sound_IcePlane;
          break;
      }
      if (string.IsNullOrEmpty(audio))
      {
        audio = BaseSound;
      }
      return audio;
    }
  }

  /// <summary>
  /// Keeps one GameObject per cue name. It is created on play and destroyed on stop.
  /// </summary>
  public class LoopSoundPlayer
  {
    Dictionary<string, GameObject> dicPlayers = new Dictionary<string, GameObject>();

    /// <summary>
    /// 播放循环音效
    /// </summary>
    /// <param name="cueName"></param>
    public void PlayLoopSound(string cueName)
    {
      // A second play of the same name is ignored until it is stopped.
      if (dicPlayers.ContainsKey(cueName))
        return;

      GameObject go = new GameObject("AtomLoopCue_" + cueName);
      CriAtomComponent com = go.AddComponent<CriAtomComponent>();
      com.Play(cueName,false,0);
      dicPlayers.Add(cueName,go);
    }

    /// <summary>
    /// 停止播放循环音效
    /// </summary>
    /// <param name="cueName"></param>
    public void StopLoopSound(string cueName)
    {
      // Unknown names are ignored.
      if (!dicPlayers.ContainsKey(cueName))
        return;
      GameObject go = null;
      if (!dicPlayers.TryGetValue(cueName, out go))
        return;

      dicPlayers.Remove(cueName);
      go.Destroy();
    }

    public static LoopSoundPlayer Instance
    {
      get { return instance; }
    }

    public static LoopSoundPlayer instance = new LoopSoundPlayer();
  }
}
