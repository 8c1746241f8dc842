/*
 * Loads a map scene asynchronously behind the loading window. StartLoadingMap opens the window
 * and, unless IsPreviewRoleScene or IsKuaFuScene is set, pauses auto-pathing, clears many caches,
 * collects garbage, caps the frame rate at 60 and starts loading the scene for MapCode. Update
 * polls until the operation is done and the background delay has passed. It then copies the
 * operation state into MapLoadState, restores foliage from the grass quality setting and invokes
 * OnMapChangeFinished. InternalOpen and InternalClose reset the shared flags around each use.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using ZalbeRia.SceneManagement;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class LoadingMapModule : LogicModuleBase
    {
        /// <summary>
        /// Holds resource names that have a "_low" scene variant; Contains does an exact,
        /// case-sensitive match against the name resolved from MapCode.
        /// </summary>
        public static List<string> LowMaps = new List<string>() { "YTLDS_fb","XZL_002", "XSCB_001", "SWSM_FB", "SM_002", "SJHJ_001", "PT_001", "MWYJ_004", "MWYJ_003", "MWYJ_002", "MWYJ_001", "MD_001", "LLZC_001", "LHYS_003", "LHYS_002", "LHYS_001", "KTLYJ_fb_001", "KTLFX_fb_001", "KLMSM_002_1", "KLMSM_001", "HJCB_001", "HJBD_001", "EMGC_001", "DXC_HC_001", "DXC_004", "DXC_003", "DXC_002", "DXC_001", "BG_001", "BFG", "YZDL_003" ,"ZQ_GCZ_001","XZQ_GCZ_001","XZQ_GCZ_002" };

        public int MapCode { get; set; }
        /// <summary>
        /// Wraps the public _LoadType field directly, so writes to either one are seen by both.
        /// </summary>
        public int LoadType {       set {           _LoadType = value;      }
                                    get {           return _LoadType;       } }//0主界面,1登录界面,2游戏
        public bool IsPreviewRoleScene = false;
        public bool IsKuaFuScene = false;
        public bool IsNeedPlayFirstOpenAnim = true;
        public int _LoadType = 0;
        public Action OnMapChangeFinished = null;

        /// <summary>
        /// Reads false after InternalOpen and true after InternalClose.
        /// </summary>
        public bool StartPlayGameReceived { get { return mStartPlayGameReceived; } }
        public bool mStartPlayGameReceived = false;
        protected internal override void InternalOpen(params object[] argument)
        {
            mStartPlayGameReceived = false;
            mMapLoadState = 0;
            mEndRefreshingBGTime = 0;
            base.InternalOpen(argument);
        }

        /// <summary>
        /// Stays 0 while idle or loading, becomes -1 when LoadSceneAsync returns null, and
        /// otherwise takes the finished operation's mState. Update stops polling once the value is
        /// nonzero.
        /// </summary>
        public int mMapLoadState = 0;
        public int MapLoadState { get { return mMapLoadState; } }
        public int mEndRefreshingBGTime = 0;
        public AsyncOperation mLoadMapAsyncOp = null;

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        /// <summary>
        /// Clears both scene flags and resets the RVarMaxFPS setting before the base close runs.
        /// </summary>
        protected override void InternalClose()
        {
            IsPreviewRoleScene = false;
            IsKuaFuScene = false;
            QualityManager.RVarMaxFPS.ResetValue();
            mStartPlayGameReceived = true;
            base.InternalClose();
        }

        public override void Update()
        {
            if (mMapLoadState != 0)
                return;

            // Both conditions must hold: an operation done at 5000 ms with mEndRefreshingBGTime at
            // 6200 is not reported until a frame after 6200.
            if (mLoadMapAsyncOp != null && mLoadMapAsyncOp.isDone
                && Time.milliseconds > mEndRefreshingBGTime)
            {
                mMapLoadState = mLoadMapAsyncOp.mState;
                mLoadMapAsyncOp = null;
                Application.SetFoliageVisibility(null, QualityManager.GetCurrentSetting("Grass") > 0);
                if (OnMapChangeFinished != null)
                    OnMapChangeFinished.Invoke();
            }
        }

        public void StartLoadingMap()
        {
            // Each call discards any previous operation and state, so a new load always starts
            // from scratch.
            mMapLoadState = 0;
            // 打开过渡界面
            UIViewManager.Instance.OpenWindow(UIViewID.LoadingMap, true);
            // 每次都重新申请
            mLoadMapAsyncOp = null;

            #region//切换场景几个必须操作

            // For preview-role or IsKuaFuScene loads, the window opens but no scene load starts,
            // so the operation stays null and Update never reports completion.
            if (IsPreviewRoleScene || IsKuaFuScene)
                return;

            // 暂停自动寻路挂机
            GameInstance.Game.GameScene.PauseAutoFindRoad();

            // 播放加载背景音乐
            AldaRix.Audio.TMAudioManager.Instance.PlayBackgroundSound("Loading_BGM_Menace_30");
            AldaRix.Audio.TMAudioManager.Instance.SetFootStepActive(false, null, 0f, false, false);
            CriAtomStatics.ClearCache();

            InterActionManager.Clear();

            // 清理怪物显隐缓存
            MonsterVisibleManager.Instance.Clear();

            // 清除3D对象缓存
            ObjectsManager.Clear();

            ParticleEffectManager.ClearCache();
            AssetManager.ClearCache();

            //装备拼接缓存
            RoleRootContainer.ClearCache();
            NPCRootContainer.ClearCache();

            // 垃圾回收
            Application.ForceGC();
            Application.FreeUnusedRenderTargets();

            // 限制帧率
            Application.SetConsoleVariable("t.MaxFPS", 60);

            // 限制CSM
            EnvironmentMgr.SetUseDynamicCSM(true);
            #endregion

            // 开始加载
            string mapName = SettingMapVOLogic.GetMap3DResNameByCode(MapCode);

            // 低端设备上以下地图加载精简版本
            if (QualityManager.DeviceRank < 1 && LowMaps.Contains(mapName))
                mLoadMapAsyncOp = SceneManager.LoadSceneAsync("/Game/StreamingAssets/Maps/" + mapName + "_low");
            else
                mLoadMapAsyncOp = SceneManager.LoadSceneAsync("/Game/StreamingAssets/Maps/" + mapName);

            // A null operation sets the state to -1, which also stops Update from polling.
            if (mLoadMapAsyncOp == null)
            {
                mMapLoadState = -1;
            }
        }

        /// <summary>
        /// Sets the background deadline 2000 ms from now, which holds back Update's completion even
        /// if the scene has already finished loading.
        /// </summary>
        public void WaitForLoadingBGChangeAnim(int waitMilliSecs)
        {
            mEndRefreshingBGTime = Time.milliseconds + 2000;
        }
    }
}
