/*
 * Holds the camera tuning values as mutable statics, and pairs a binary reader with a writer for a
 * compact config format. CameraConst.Init loads the values from the camerapara XML config,
 * replacing the compiled defaults. The pitch and distance properties and methods then layer
 * per-map overrides and per-role PlayerPrefs entries on top of those values. The Save and Get
 * methods round-trip the current controller's pitch and distance through PlayerPrefs, keyed by
 * role ID. ConfigStreamWriter appends ints, floats, strings and arrays to a byte list, and
 * ConfigStreamReader reads them back from a cursor. The reads must follow exactly the same order
 * as the writes, because nothing in the stream marks field boundaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AldaRix.GameLogic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix;

/// <summary>
/// Pitch angles taken from the config are negated when stored, so a config angle of 30 becomes -30
/// here. The fight pitch is the exception and is kept as read. Distances and FOVs keep the config's
/// raw integer values.
/// </summary>
public static class CameraConst
{
    public static float DefaultFreeYOffset = 0.9f;
    /// <summary>
    /// Resolution happens in three steps. First, a map whose SettingMapVO pitch has a magnitude
    /// above 1.01 wins. Next comes the role's saved auto-follow pitch. Last is
    /// mDefaultFreePitchAngle. A saved pitch within 0.01 of zero counts as unset, which is also the
    /// result when no entry exists.
    /// </summary>
    public static float DefaultFreePitchAngle { 
        get 
        {
            //环线悬赏地图需要强制使用关卡配置值
            if (Global.Data != null && Global.Data.roleData != null)
            {
                SettingMapVO setting = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                // The 1.01 threshold treats a map value of 0, or any value near it, as "no
                // override" rather than as a real pitch of zero.
                if (setting != null && Mathf.Abs(setting.DefaultFreePitchAngle) > 1.01f)
                    return setting.DefaultFreePitchAngle;
            }
            //本地化
            float freeAngle = PlayerPrefs.GetFloat(string.Format("{0}CameraAutoFollowPitch", Global.Data.RoleID), 0);
            // PlayerPrefs returns the 0 fallback when the key is missing. A stored 0.005 is
            // therefore also replaced, by -30 before Init runs or by the negated 3DAngle after it.
            if (Mathf.Abs(freeAngle) < 0.01f)
                freeAngle = mDefaultFreePitchAngle;
            return freeAngle;
        } 
    }
    /// <summary>
    /// Backing default for the free pitch. Init overwrites it with the negated 3DAngle value, and
    /// the properties fall back to it when no usable saved value exists.
    /// </summary>
    public static float mDefaultFreePitchAngle = -30f;

    /// <summary>
    /// Returns the role's saved auto-follow distance when its magnitude is at least 0.01, and
    /// otherwise returns mDefaultFreeDistance. No map override applies here.
    /// </summary>
    public static float DefaultFreeDistance {
        get
        {
            float freeDistance = PlayerPrefs.GetFloat(string.Format("{0}CameraAutoFollowDistance", Global.Data.RoleID), 0);
            if (Mathf.Abs(freeDistance) < 0.01f)
                freeDistance = mDefaultFreeDistance;
            return freeDistance;
        }
    }
    /// <summary>
    /// Fallback free distance, replaced by the 3DDistance config value in Init.
    /// </summary>
    public static float mDefaultFreeDistance = 1000f;
    public static float DefaultFreeFOV = 45f;

    public static float DefaultFixedYOffset = 0.718f;

    public static float DefaultFixedPitchAngle = -45f;
    public static float DefaultFixedDistance = 1200f;
    public static float DefaultFixedFOV = 45f;

    public static float YawSpeed = 0.2f;
    public static float PitchSpeed = 0.13333f;

    public static float MaxPitchAngle = 90f;
    public static float MinPitchAngle = -60f;

    public static float MinDistance = 200f;
    public static float MaxDistance = 1800f;
    /// <summary>
    /// Snapshot of the configured MaxDistance, so that ReCoverMaxDistance can undo
    /// AlterMaxDistance. Init must run before that snapshot holds the configured value.
    /// </summary>
    public static float OriginMaxDistance = 1800f;
    public static float FixedMinDistance = 200f;
    public static float FixedMaxDistance = 1800f;

    public static float ZoomSpeed = 100f;
    public static float SwitchLerpTime = 0.8f;

    public static int CameraFollowDelay = 800;
    public static float CameraFollowAngleSpeed = 20f;
    public static bool EnableCameraFollow = true;
    public static bool CameraReturn_HorAngleIsChange = true;

    public static float CreateLevelCameraY = 0f;
    public static float CreateLevelCameraZ = 0f;
    public static float CreateLevelCameraFov = 0f;
    public static float CreateLevelCameraTargetOffsetY = 0f;
    public static float CreateLevelCameraDistance = 0f;
    public static float CreateLevelCameraMinDistance = 0f;

    public static float SelectLevelCameraY = 0f;
    public static float SelectLevelCameraZ = 0f;
    public static float SelectLevelCameraFov = 0f;
    public static float SelectLevelCameraTargetOffsetY = 0f;
    public static float SelectLevelCameraDistance = 0f;
    public static float SelectLevelCameraMinDistance = 0f;
    public static float SelectLevelCameraMaxDistance = 0f;
    public static float SelectLevelCameraTargetOffsetYMax = 0f;
    public static float SelectLevelCameraDistanceNear = 0f;
    /// <summary>
    /// Stays -1 until Init reads XJCameraLv.
    /// </summary>
    public static int SelectLevelCameraNearLevel = -1;

    public static float SelectPresetLevelCameraY = 0f;
    public static float SelectPresetLevelCameraZ = 0f;
    public static float SelectPresetLevelCameraFov = 0f;
    public static float SelectPresetLevelTargetOffsetY = 0f;
    public static float SelectPresetLevelCameraDistance = 0f;
    public static float SelectPresetLevelCameraMinDistance = 0f;

    public static float NLPresetLevelCameraY = 0f;
    public static float NLPresetLevelCameraZ = 0f;
    public static float NLPresetLevelCameraFov = 0f;
    public static float NLPresetLevelTargetOffsetY = 0f;
    public static float NLPresetLevelCameraDistance = 0f;
    public static float NLPresetLevelCameraMinDistance = 0f;
    public static float NLPresetLevelCameraMaxDistance = 0f;
    public static float NLPresetLevelCameraTargetOffsetYMax = 0f;


    public static string GazeLeftEyeBoneName = "";
    public static string GazeRightEyeBoneName = "";
    public static string GazeNeckBoneName = "";
    public static float UIGazeHeadAngleMin = 0;
    public static float UIGazeHeadAngleMax = 0;
    public static float UIGazeEyeAngleMin = 0;
    public static float UIGazeEyeAngleMax = 0;
    public static float GazeRotationSpeedScale = 0;
    public static float GazeFadeTime = 0;
    /// <summary>
    /// Init fills this from the GazeMaxDistance key, the same key that also fills GazeMaxDistance.
    /// </summary>
    public static float GazeCameraDistanceThreshold = 0;
    public static float GazeMaxDistance = 0;
    public static float WorldGazeHeadAngleMin = 0;
    public static float WorldGazeHeadAngleMax = 0;
    public static float WorldGazeEyeAngleMin = 0;
    public static float WorldGazeEyeAngleMax = 0;
    public static float GazeReduceSpeed = 0;
    public static float GazeVerAngleMin = 0;
    public static float GazeVerAngleMax = 0;
    public static float InteractVerAngle1Min = 0;
    public static float InteractVerAngle1Max = 0;
    public static float GazeEyeAngleCorrect = 0;
    public static float CreateLevelShowUITime = 0;

    public static int TeleportPitchAngle;
    public static int TeleportDistance;
    public static int TeleportYOffset;
    public static int TeleportYawAngle;
    
    public static int CameraFollowMinAngle;
    public static int CameraFollowChangeDirectionCD;

    public static int BossCameraDistance;
    public static float BossCameraDisSpeed;
    public static float BossCameraFixPitchAngle = -45f;
    
    public static float SafeRegionCameraAngle = 45f;
    public static float SafeRegionCameraDistance;
    public static float SafeRegionCameraPitch = 30f;
    public static float SafeRegionCameraFov;
    /// <summary>
    /// Reads the entries in the order angle, pitch, distance, FOV. With fewer than four entries,
    /// all four fields keep their previous values. Entries after the fourth are ignored. For
    /// example, "45,30,900,40" sets the angle to 45, the pitch to 30, the distance to 900 and the
    /// FOV to 40. float.Parse throws on any non-numeric entry among the first four.
    /// </summary>
    public static void ParseSafeCameraParameter(string inVal)
    {
        string[] values = inVal.Split(',');
        if (values.Length >= 4)
        {
            SafeRegionCameraAngle = float.Parse(values[0]);
            SafeRegionCameraPitch = float.Parse(values[1]);
            SafeRegionCameraDistance = float.Parse(values[2]);
            SafeRegionCameraFov = float.Parse(values[3]);
        }
    }

    public static float AutoFollowSwitchLerpTime = 0.8f;
    public static float FightSwitchLerpTime;

    public static int mFightPitchAngle;
    public static int FightDistance;
    public static float FightCameraFOV;

    public static float XunLuCameraBufferBack;//unity左右互逆
    public static float XunLuCameraBufferFace;//unity左右互逆
    public static float XunLuCameraBufferSpeed;
    public static float XunLuCameraBufferLerp;
    /// <summary>
    /// Init always replaces these compiled values. If the key is empty, ParseToVector3 yields a
    /// zero vector.
    /// </summary>
    public static Vector3 PreviewRoleMinDelta = new Vector3(-299.998f, -4093.851f, 100140.0f);
    public static Vector3 PreviewRoleMaxDelta = new Vector3(-299.99323f, 96356.16f, 100210.66f);
    public static Vector3 PreviewEquipMaxDelta = new Vector3();
    public static Vector3 PreviewEquipMinDelta = new Vector3();
    public static Vector3 PreviewOtherMaxDelta = new Vector3();
    public static Vector3 PreviewOtherMinDelta = new Vector3();
    public static int CameraGroundDis;

    //传送时相机配置
    public static int AdvanceTeleportFixedDistance;
    public static int AdvanceTeleportFreeDistance;
    public static int AdvanceTeleportFreePitch;
    public static int AdvanceTeleportLerpTime;

    public static int FirstCameraDistance;
    public static int FirstCameraYaw;
    public static int FirstCameraPitch;

    public static int ArenaCameraYaw;
    public static int ArenaCameraPitch;
    public static int ArenaCameraDistance;
    public static float ArenaCameraYOffsetP;

    public static int PreviewRoleInteractCameraYaw;
    public static int PreviewRoleInteractCameraPitch;
    public static int PreviewRoleInteractCameraDistance;
    public static float PreviewRoleInteractCameraYOffsetP;

    public static int PreviewRoleSuitCameraYaw;
    public static int PreviewRoleSuitCameraPitch;
    public static int PreviewRoleSuitCameraDistance;
    public static float PreviewRoleSuitCameraYOffsetP;

    public static int PreviewRoleDefaultCameraYaw;
    public static int PreviewRoleDefaultCameraPitch;
    public static int PreviewRoleDefaultCameraDistance;
    public static float PreviewRoleDefaultCameraYOffsetP;

    public static int FreePointRangeMin;
    public static int FreePointRangeMax;
    public static float New3DPointMin;
    public static float New3DPointMax;
    public static float Photo_CameraOffsetParam_N;
    public static float Photo_CameraOffsetParam_K;

    public static int SaveDistanceRangeMin;
    public static int SaveDistanceRangeMax;
    public static int SavePitchRangeMin;
    public static int SavePitchRangeMax;

    public static int Photo_FocalRegion;
    public static float Photo_FocalStrenth;
    public static int Photo_FarTransition;
    public static int Photo_NearTransition;

    public static int FaceCameraDistance;

    /// <summary>
    /// Reads every camera value from Config/camerapara.xml in a single pass, and must run before
    /// anything reads these fields or the pitch and distance properties. Several groups of values
    /// are scaled as they are read: milliseconds become seconds, thousandths become fractions,
    /// pitch angles are negated and speeds are inverted. The comma-separated tuples are applied
    /// only when their entry count matches exactly, so a malformed tuple leaves its fields at their
    /// previous values.
    /// </summary>
    public static void Init()
    {
        UnifiedConfig config = new UnifiedConfig();
        config.Init("Config/camerapara.xml", "camerapara");
        // Offsets are stored in thousandths. A 3DPoint of 900 gives 0.9.
        DefaultFreeYOffset = config.GetIntData("3DPoint")*0.001f;
        DefaultFixedYOffset = config.GetIntData("2.5DPoint")*0.001f;
        // Negated so that a config value of 30 yields a pitch of -30.
        mDefaultFreePitchAngle = -config.GetIntData("3DAngle");
        mDefaultFreeDistance = config.GetIntData("3DDistance");
        DefaultFreeFOV = config.GetIntData("3DFOV");
        DefaultFixedPitchAngle = -config.GetIntData("2.5DAngle");
        DefaultFixedDistance = config.GetIntData("2.5DDistance");
        DefaultFixedFOV = config.GetIntData("2.5DFOV");
        // Stored as the reciprocal of the config value. A HorSpeed of 5 gives a YawSpeed of 0.2.
        YawSpeed = 1f/config.GetIntData("HorSpeed");
        PitchSpeed = 1f/config.GetIntData("VerSpeed");
        // Both limits are negated. A config MinVerAngle of 60 gives a MinPitchAngle of -60.
        MinPitchAngle = - config.GetIntData("MinVerAngle");
        MaxPitchAngle = - config.GetIntData("MaxVerAngle");
        MinDistance = config.GetIntData("MinDistance");
        MaxDistance = config.GetIntData("MaxDistance");
        // Captured here so that any later AlterMaxDistance can be reverted to this configured
        // value.
        OriginMaxDistance = MaxDistance;
        FixedMinDistance = config.GetIntData("2.5DMinDistance");
        FixedMaxDistance = config.GetIntData("2.5DMaxDistance");
        ZoomSpeed = config.GetIntData("DistanceSpeed");
        // The config stores milliseconds. A value of 800 gives a lerp time of 0.8 seconds.
        SwitchLerpTime = config.GetIntData("ReturnTime")*0.001f;
        // Only a config value of exactly 1 enables the flag. Every other value disables it.
        EnableCameraFollow = config.GetIntData("IsAlwaysBehind") == 1;
        CameraReturn_HorAngleIsChange = config.GetIntData("CameraReturn_HorAngleIsChange") == 1;
        CameraFollowDelay = config.GetIntData("AlwaysBehindDelay");
        CameraFollowAngleSpeed = config.GetIntData("AlwaysBehindSpeed");

        //create level camera
        CreateLevelCameraY = config.GetIntData("CJCameraAngleY");
		CreateLevelCameraZ = config.GetIntData("CJCameraAngleZ");
        CreateLevelCameraFov = config.GetIntData("CJCameraFOV");
        CreateLevelCameraDistance = config.GetIntData("CJCameraDistance");
        CreateLevelCameraMinDistance = config.GetIntData("CJCameraMinDistance");
        CreateLevelCameraTargetOffsetY = config.GetIntData("CJCameraHeight");

        //select level camera
        SelectLevelCameraY =  config.GetIntData("XJCameraAngleY");
        SelectLevelCameraZ = config.GetIntData("XJCameraAngleZ");
		SelectLevelCameraFov = config.GetIntData("XJCameraFOV");
		SelectLevelCameraDistance = config.GetIntData("XJCameraDistance");
		SelectLevelCameraMinDistance = config.GetIntData("XJCameraMinDistance");
        SelectLevelCameraMaxDistance = config.GetIntData("XJCameraMaxDistance");
		SelectLevelCameraTargetOffsetY = config.GetIntData("XJCameraHeight");
        SelectLevelCameraTargetOffsetYMax = config.GetIntData("XJCameraMaxHeight");
        SelectLevelCameraDistanceNear = config.GetIntData("XJCameraDistance2");
        SelectLevelCameraNearLevel = config.GetIntData("XJCameraLv");


        //select level preset camera
		SelectPresetLevelCameraY = config.GetIntData("NLCameraAngleY");
		SelectPresetLevelCameraZ = config.GetIntData("NLCameraAngleZ");
		SelectPresetLevelCameraFov = config.GetIntData("NLCameraFOV");
		SelectPresetLevelCameraDistance = config.GetIntData("NLCameraDistance");
		SelectPresetLevelCameraMinDistance = config.GetIntData("NLCameraMinDistance");
		SelectPresetLevelTargetOffsetY = config.GetIntData("NLCameraHeight");

		NLPresetLevelCameraY = config.GetIntData("NLPresetCameraAngleY");
		NLPresetLevelCameraZ = config.GetIntData("NLPresetCameraAngleZ");
		NLPresetLevelCameraFov = config.GetIntData("NLPresetCameraFOV");
		NLPresetLevelCameraDistance = config.GetIntData("NLPresetCameraDistance");
		NLPresetLevelCameraMinDistance = config.GetIntData("NLPresetCameraMinDistance");
		NLPresetLevelCameraMaxDistance = config.GetIntData("NLPresetCameraMaxDistance");
		NLPresetLevelTargetOffsetY = config.GetIntData("NLPresetCameraHeight");
		NLPresetLevelCameraTargetOffsetYMax = config.GetIntData("NLPresetCameraMaxHeight");

        CreateLevelShowUITime = config.GetIntData("CJUITime")/1000f;
        GazeLeftEyeBoneName = config.GetStringData("GazeLEye");
        GazeRightEyeBoneName = config.GetStringData("GazeREye");
        GazeNeckBoneName = config.GetStringData("GazeHead");
        int gazeSticksScale = config.GetIntData("UIPersonSpeed");
        // A zero config value would make the reciprocal divide by zero. It is therefore logged,
        // and a scale of 1 is used instead.
        if (gazeSticksScale == 0)
        {
            GazeRotationSpeedScale = 1f;
            Debug.Log("CameraConst: Parse GazeSelectLevelRotationSpeed failed, speed can't be zero !");
        }
        else
        {
            // A UIPersonSpeed of 4 gives a scale of 0.25.
            GazeRotationSpeedScale = 1f/gazeSticksScale;
        }
        string gazeHeadHor1 = config.GetStringData("GazeHeadAngle1");
        // Each gaze range string is "min,max". A lone value sets only the minimum and leaves the
        // maximum unchanged.
        ParseIntRange(gazeHeadHor1, ref UIGazeHeadAngleMin, ref UIGazeHeadAngleMax);
        string gazeEyeHor1 = config.GetStringData("GazeEyeAngle1");
        ParseIntRange(gazeEyeHor1, ref UIGazeEyeAngleMin, ref UIGazeEyeAngleMax);
        GazeFadeTime = config.GetIntData("GazeCostTime");
        GazeCameraDistanceThreshold = config.GetIntData("GazeMaxDistance");
        string gazeVer1 = config.GetStringData("GazeVerAngle1");
        ParseIntRange(gazeVer1, ref GazeVerAngleMin, ref GazeVerAngleMax);
        string worldazeHeadHor1 = config.GetStringData("WorldGazeHeadAngle1");
        ParseIntRange(worldazeHeadHor1, ref WorldGazeHeadAngleMin, ref WorldGazeHeadAngleMax);
        string worldEyeHor1 = config.GetStringData("WorldGazeEyeAngle1");
        ParseIntRange(worldEyeHor1, ref WorldGazeEyeAngleMin, ref WorldGazeEyeAngleMax);
        string interactVer1 = config.GetStringData("InteractVerAngle1");
        ParseIntRange(interactVer1, ref InteractVerAngle1Min, ref InteractVerAngle1Max);

        // This reads the same GazeMaxDistance key that fills GazeCameraDistanceThreshold above.
        GazeMaxDistance = config.GetIntData("GazeMaxDistance");
        GazeReduceSpeed = config.GetFloatData("GazeReduceSpeed");
        GazeEyeAngleCorrect = config.GetIntData("GazeEyeAngleCorrect");

        TeleportPitchAngle = config.GetIntData("JumpPitchAngle");
        TeleportDistance = config.GetIntData("JumpDistance");
        TeleportYOffset = config.GetIntData("JumpYOffset");
        TeleportYawAngle = config.GetIntData("JumpYawAngle");

        #region 战斗相机配置
        // Stored as read, without the negation applied to the other pitch keys.
        mFightPitchAngle = config.GetIntData("FightCameraVerAngle");
        FightDistance = config.GetIntData("FightCameraDistance");
        FightCameraFOV = config.GetIntData("FightCameraFOV");
        // Milliseconds become seconds, so 500 gives 0.5.
        FightSwitchLerpTime = config.GetIntData("FightCameraSwitchTime") / 1000f;
        #endregion

        CameraFollowMinAngle = config.GetIntData("CameraFollowMinAngle");
        CameraFollowChangeDirectionCD = config.GetIntData("CameraFollowChangeDirectionCD");

        BossCameraDisSpeed = config.GetIntData("BOSSCameraDisSpeed");
        BossCameraDistance = config.GetIntData("BOSSTargetDis");
        BossCameraFixPitchAngle = -config.GetIntData("BossTargetAngle");

        //安全区特殊相机参数
        string safeRegionStr = config.GetStringData("SafeAreaFirstCamera");
        // The safe-area camera values are overwritten only when this string holds at least four
        // entries.
        ParseSafeCameraParameter(safeRegionStr);

        AutoFollowSwitchLerpTime = config.GetIntData("XunLuCameraReturnTime") / 1000f;

        XunLuCameraBufferBack = config.GetFloatData("XunLuCameraBufferBack");
        XunLuCameraBufferFace = config.GetFloatData("XunLuCameraBufferFace");
        XunLuCameraBufferSpeed = config.GetFloatData("XunLuCameraBufferSpeed");
        XunLuCameraBufferLerp = config.GetFloatData("XunLuCameraBufferLerp");
        //外观预览改成玩家默认配置
        string showMinDelta = config.GetStringData("StartEquipShowCameraDis");
        string showMaxDelta = config.GetStringData("MinEquipShowCameraDis");
        // The "Start" key fills the min delta and the "Min" key fills the max delta.
        PreviewRoleMinDelta = ParseToVector3(showMinDelta);
        PreviewRoleMaxDelta = ParseToVector3(showMaxDelta);
        //攻城配置的装备预览相机
        string equipMinDelta = config.GetStringData("StartEquipShowCameraDis1");
        string equipMaxDelta = config.GetStringData("MinEquipShowCameraDis1");
        PreviewEquipMinDelta = ParseToVector3(equipMinDelta);
        PreviewEquipMaxDelta = ParseToVector3(equipMaxDelta);
        string otherMinDelta = config.GetStringData("StartEquipShowCameraDis2");
        string otherMaxDelta = config.GetStringData("MinEquipShowCameraDis2");
        PreviewOtherMinDelta = ParseToVector3(otherMinDelta);
        PreviewOtherMaxDelta = ParseToVector3(otherMaxDelta);

        AdvanceTeleportFixedDistance = config.GetIntData("2.5DTeleportCameraDistance");
        AdvanceTeleportFreeDistance = config.GetIntData("3DTeleportCameraDistance");
        AdvanceTeleportFreePitch = config.GetIntData("3DTeleportCameraVerAngle");
        AdvanceTeleportLerpTime = config.GetIntData("TeleportCameraTime");

        CameraGroundDis = config.GetIntData("CameraGroundDis");

        // The tuple order is distance, yaw, pitch. Any count other than three leaves the First
        // camera fields at 0.
        string[] v = config.GetStringData("CreatePlayerCamera").Split(',');
        if (v.Length == 3)
        {
            FirstCameraDistance = int.Parse(v[0]);
            FirstCameraYaw = int.Parse(v[1]);
            FirstCameraPitch = int.Parse(v[2]);
        }

        string[] arenaCam = config.GetStringData("ArenaCamera").Split(',');
        if(arenaCam.Length == 4)
        {
            ArenaCameraYaw = int.Parse(arenaCam[0]);
            ArenaCameraPitch = int.Parse(arenaCam[1]);
            ArenaCameraDistance = int.Parse(arenaCam[2]);
            // The fourth entry is in thousandths. "0,30,800,500" gives yaw 0, pitch 30, distance
            // 800 and a Y offset of 0.5.
            ArenaCameraYOffsetP = int.Parse(arenaCam[3]) / 1000f;
        }

        string[] previewRoleInteractCam = config.GetStringData("PreviewRoleInteractCamera").Split(',');
        if (previewRoleInteractCam.Length == 4)
        {
            PreviewRoleInteractCameraYaw = int.Parse(previewRoleInteractCam[0]);
            PreviewRoleInteractCameraPitch = int.Parse(previewRoleInteractCam[1]);
            PreviewRoleInteractCameraDistance = int.Parse(previewRoleInteractCam[2]);
            PreviewRoleInteractCameraYOffsetP = int.Parse(previewRoleInteractCam[3]) / 1000f;
        }

        string[] previewRoleSuitCam = config.GetStringData("PreviewRoleSuitCamera").Split(',');
        if (previewRoleSuitCam.Length == 4)
        {
            PreviewRoleSuitCameraYaw = int.Parse(previewRoleSuitCam[0]);
            PreviewRoleSuitCameraPitch = int.Parse(previewRoleSuitCam[1]);
            PreviewRoleSuitCameraDistance = int.Parse(previewRoleSuitCam[2]);
            PreviewRoleSuitCameraYOffsetP = int.Parse(previewRoleSuitCam[3]) / 1000f;
        }

        string[] previewRoleSceneCam = config.GetStringData("PreviewRoleSceneCamera").Split(',');
        if (previewRoleSceneCam.Length == 4)
        {
            PreviewRoleDefaultCameraYaw = int.Parse(previewRoleSceneCam[0]);
            PreviewRoleDefaultCameraPitch = int.Parse(previewRoleSceneCam[1]);
            PreviewRoleDefaultCameraDistance = int.Parse(previewRoleSceneCam[2]);
            PreviewRoleDefaultCameraYOffsetP = int.Parse(previewRoleSceneCam[3]) / 1000f;
        }

        string[] range = config.GetStringData("3DPointRange").Split(',');
        if (range.Length == 2)
        {
            FreePointRangeMin = int.Parse(range[0]);
            FreePointRangeMax = int.Parse(range[1]);
        }
        string[] focalRang = config.GetStringData("New3DPoint").Split(',');
        if (focalRang.Length == 2)
        {
            // Both bounds are in thousandths. "600,900" gives the range 0.6 to 0.9 that
            // CalcSpecialFocusPercent interpolates over.
            New3DPointMin = int.Parse(focalRang[0]) / 1000f;
            New3DPointMax = int.Parse(focalRang[1]) / 1000f;
        }
        Photo_CameraOffsetParam_N = config.GetFloatData("Photo_CameraOffsetParam_N");
        Photo_CameraOffsetParam_K = config.GetFloatData("Photo_CameraOffsetParam_K");

        // These two ranges bound the values that the Save methods accept for persisting.
        string[] dist = config.GetStringData("DefaultCameraDistanceRange").Split(',');
        if (dist.Length == 2)
        {
            SaveDistanceRangeMin = int.Parse(dist[0]);
            SaveDistanceRangeMax = int.Parse(dist[1]);
        }
        string[] pitch = config.GetStringData("DefaultCameraAngleRange").Split(',');
        if (pitch.Length == 2)
        {
            SavePitchRangeMin = int.Parse(pitch[0]);
            SavePitchRangeMax = int.Parse(pitch[1]);
        }

        Photo_FocalRegion = config.GetIntData("Photo_FocalRegion");
        Photo_FocalStrenth = config.GetFloatData("Photo_FocalStrenth");
        // These two values come from UnifiedConfig.SpecialPara rather than from the camerapara
        // config loaded above.
        Photo_FarTransition =UnifiedConfig.SpecialPara.GetIntData("Photo_FarTransition");
        Photo_NearTransition = UnifiedConfig.SpecialPara.GetIntData("Photo_NearTransition");

        FaceCameraDistance = config.GetIntData("FaceCameraDistance");
    }

    /// <summary>
    /// Splits "x,y,z" and converts each of the first three parts with SafeConvertToFloat. A null or
    /// empty string gives a zero vector. A non-empty string with fewer than three parts throws when
    /// indexing. For example, "1,2,3" gives (1, 2, 3).
    /// </summary>
    public static Vector3 ParseToVector3(string config)
    {
        Vector3 value = new Vector3();
        if (!string.IsNullOrEmpty(config))
        {
            string[] strs = config.Split(',');
            value.x = strs[0].SafeConvertToFloat(0);
            value.y = strs[1].SafeConvertToFloat(0);
            value.z = strs[2].SafeConvertToFloat(0);
        }
        return value;
    }

    /// <summary>
    /// Parses floats despite the method's name. Split always returns at least one element, so the
    /// first value is always parsed and a range like "" throws in float.Parse. The method returns
    /// true only when a second value also sets outEnd. For example, "10" sets only outBegin and
    /// returns false, while "10,40" sets both and returns true.
    /// </summary>
    public static bool ParseIntRange(string inVal, ref float outBegin, ref float outEnd)
    {
        bool result = false;
        string[] values = inVal.Split(',');
        if (values.Length != 0)
        {
            outBegin = float.Parse(values[0]);
        }

        if (values.Length >= 2)
        {
            outEnd = float.Parse(values[1]);
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Persists the current controller's pitch and distance for this role only when both lie
    /// strictly inside the Save ranges. For example, with a pitch range of -80 to -10, a pitch of
    /// -30 is saved but a pitch of exactly -10 is not. Values outside the ranges leave the earlier
    /// saved entries untouched.
    /// </summary>
    public static void SaveAutoFollowParams()
    {
        float pitch = CameraManager.Instance.CurrentController.PitchAngle;
        float distance = CameraManager.Instance.CurrentController.Distance;
        if (pitch < SavePitchRangeMax && pitch > SavePitchRangeMin && distance < SaveDistanceRangeMax
            && distance > SaveDistanceRangeMin)
        {
            PlayerPrefs.SetFloat(string.Format("{0}CameraAutoFollowPitch", Global.Data.RoleID), pitch);
            PlayerPrefs.SetFloat(string.Format("{0}CameraAutoFollowDistance", Global.Data.RoleID), distance);
            // Flushes to disk right away, so the values survive even if the app exits without the
            // usual save.
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// For the 3D camera, the pitch comes from DefaultFreePitchAngle, which includes the map
    /// override, and the distance comes from the saved entry, then from DefaultFreeDistance. For
    /// the 2.5D camera, the fixed config values are returned and saved entries are ignored.
    /// </summary>
    public static void GetAutoFollowParams(out float pitch, out float distance)
    {
        if (CameraManager.Instance.Use3DCamera)
        {
            pitch = DefaultFreePitchAngle;
            distance = PlayerPrefs.GetFloat(string.Format("{0}CameraAutoFollowDistance", Global.Data.RoleID), 0);
            // DefaultFreeDistance repeats the same PlayerPrefs lookup. Reaching this branch
            // therefore in effect yields mDefaultFreeDistance.
            if (Mathf.Abs(distance) < 0.01f)
                distance = DefaultFreeDistance;
        }
        else
        {
            pitch = DefaultFixedPitchAngle;
            distance = DefaultFixedDistance;
        }
        
    }

    /// <summary>
    /// Follows the same range rule as SaveAutoFollowParams, but writes to separate fight keys, so
    /// fight and auto-follow views persist independently.
    /// </summary>
    public static void SaveFightCameraParams()
    {
        float pitch = CameraManager.Instance.CurrentController.PitchAngle;
        float distance = CameraManager.Instance.CurrentController.Distance;
        if (pitch < SavePitchRangeMax && pitch > SavePitchRangeMin && distance < SaveDistanceRangeMax
            && distance > SaveDistanceRangeMin)
        {
            PlayerPrefs.SetFloat(string.Format("{0}CameraFightPitch", Global.Data.RoleID), pitch);
            PlayerPrefs.SetFloat(string.Format("{0}CameraFightDistance", Global.Data.RoleID), distance);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Each saved value whose magnitude is under 0.01 is replaced independently. A saved pitch of
    /// -40 with no saved distance gives -40 and FightDistance. Unlike FightPitchAngle, no map
    /// override is applied here.
    /// </summary>
    public static void GetFightCameraParams(out float pitch, out float distance)
    {
        pitch = PlayerPrefs.GetFloat(string.Format("{0}CameraFightPitch", Global.Data.RoleID), 0);
        distance = PlayerPrefs.GetFloat(string.Format("{0}CameraFightDistance", Global.Data.RoleID), 0);
        if (Mathf.Abs(pitch) < 0.01f)
            pitch = mFightPitchAngle;
        if (Mathf.Abs(distance) < 0.01f)
            distance = FightDistance;
    }

    /// <summary>
    /// A map pitch with a magnitude above 1.01 overrides the configured fight pitch. Otherwise
    /// mFightPitchAngle is returned unchanged.
    /// </summary>
    public static int FightPitchAngle
    {
        get
        {
            int pitch = mFightPitchAngle;
            if (Global.Data != null && Global.Data.roleData != null)
            {
                SettingMapVO setting = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);
                if (setting != null && Mathf.Abs(setting.DefaultFreePitchAngle) > 1.01f)
                    return setting.DefaultFreePitchAngle;
            }
            return pitch;
        }
    }

    /// <summary>
    /// 改变最大拉远距离
    /// </summary>
    /// <param name="newMaxDistance"></param>
    public static void AlterMaxDistance(float newMaxDistance)
    {
        // Only MaxDistance changes. OriginMaxDistance keeps the configured value, so
        // ReCoverMaxDistance can restore it.
        MaxDistance = newMaxDistance;
    }

    public static void ReCoverMaxDistance()
    {
        // Undoes any AlterMaxDistance call by restoring the value captured in Init.
        MaxDistance = OriginMaxDistance;
    }

	/// <summary>
	/// 根据俯仰角计算焦点
	/// </summary>
	/// <returns>焦点比例.</returns>
	public static float CalcSpecialFocusPercent(float pitch)
	{
		// InverseLerp clamps to the range 0 to 1. With a range of 30 to 60, a pitch of -45 gives
		// 0.5, while -20 clamps to 0 and -70 clamps to 1.
		float pitchpercent = Mathf.InverseLerp (FreePointRangeMin,FreePointRangeMax, -pitch);

		// Continuing the example with New3DPoint set to 0.6 to 0.9, a factor of 0.5 gives 0.75.
		return Mathf.Lerp (New3DPointMin,New3DPointMax,pitchpercent);

	}
}

//》》》》》流操作

public class ConfigStreamReader
{
    /// <summary>
    /// The buffer, the next read position and the total byte count. Every Read method advances mPos
    /// by exactly the number of bytes it consumes.
    /// </summary>
    private byte[] mBytes;
    private int mPos;
    private int mLength;
    public int Length
    {
        get { return mLength; }
    }

    /// <summary>
    /// The encoder is shared by all readers and created lazily, so Dispose on any reader only
    /// forces it to be rebuilt on the next string read.
    /// </summary>
    static System.Text.Encoding utf8NoBOM;
    static System.Text.Encoding UTF8NoBOM
    {
        get
        {
            if (utf8NoBOM == null)
                utf8NoBOM = new System.Text.UTF8Encoding(false);
            return utf8NoBOM;
        }
    }

    public ConfigStreamReader(byte[] bytes)
    {
        // A null buffer leaves mBytes null and Length at 0, so any Read call on such a reader
        // throws.
        if (bytes == null) return;
        mBytes = bytes;
        mPos = 0;
        mLength = mBytes.Length;
    }

    public bool ReadBoolean()
    {
        byte b = mBytes[mPos];
        mPos += 1;
        // Any nonzero byte reads as true, so a stored 2 also gives true.
        return b > 0 ? true : false;
    }

    public byte ReadByte()
    {
        byte b = mBytes[mPos];
        mPos += 1;
        return b;
    }

    /// <summary>
    /// Reads four bytes in big-endian order, matching WriteInt. The bytes 00 00 01 02 give 258, and
    /// FF FF FF FF gives -1.
    /// </summary>
    public int ReadInt()
    {
        int ret = 0;
        ret |= mBytes[mPos] << 24;
        ret |= mBytes[mPos + 1] << 16;
        ret |= mBytes[mPos + 2] << 8;
        ret |= (mBytes[mPos + 3]);
        mPos += 4;
        return ret;
    }

    public float ReadFloat()
    {
        // BitConverter uses the machine's native byte order, unlike ReadInt. It matches WriteFloat
        // only when both sides run with the same endianness.
        float result = BitConverter.ToSingle(mBytes, mPos);
        mPos += 4;
        return result;
    }

    /// <summary>
    /// Strings carry a two-byte big-endian byte-length prefix followed by UTF-8 bytes. A zero
    /// length returns string.Empty, so a null written by WriteString reads back as empty. The
    /// interned parameter is unused.
    /// </summary>
    public string ReadString(bool interned = true)
    {
        int len = 0;
        len |= mBytes[mPos] << 8;
        len |= (mBytes[mPos + 1]);
        mPos += 2;
        if (len == 0) return string.Empty;
        else
        {
            // When the prefix claims more bytes than remain, the read is truncated to the rest of
            // the buffer and logged. Nothing is returned once the buffer is exhausted.
            if (mPos + len > mBytes.Length)
            {
                Debug.LogError("Read String length out of range ! " + mBytes.Length + " | " + mPos + " | " + len);
                len = mBytes.Length - mPos;
                if (len <= 0) return string.Empty;
            }
            string value = UTF8NoBOM.GetString(mBytes, mPos, len);
            mPos += len;
            return value;
        }
    }

    /// <summary>
    /// The element count is a single byte, so at most 255 elements can be read. A count of 0
    /// returns null rather than an empty array, which means an empty array written by WriteIntArray
    /// comes back as null.
    /// </summary>
    public int[] ReadIntArray()
    {
        int len = mBytes[mPos];
        mPos += 1;
        if (len == 0) return null;
        else
        {
            int[] result = new int[len];
            for (int i = 0; i < result.Length; ++i)
                result[i] = ReadInt();
            return result;
        }
    }

    public float[] ReadFloatArray()
    {
        // Same layout as ReadIntArray, a one-byte count followed by four bytes per element, with 0
        // giving null.
        int len = mBytes[mPos];
        mPos += 1;
        if (len == 0) return null;
        else
        {
            float[] result = new float[len];
            for (int i = 0; i < result.Length; ++i)
                result[i] = ReadFloat();
            return result;
        }
    }

    public string[] ReadStringArray()
    {
        // One-byte count, then one length-prefixed string per element. A count of 0 gives null.
        int len = mBytes[mPos];
        mPos += 1;
        if (len == 0) return null;
        else
        {
            string[] ret = new string[len];
            for (int i = 0; i < ret.Length; ++i)
                ret[i] = ReadString(true);
            return ret;
        }
    }

    /// <summary>
    /// Releases the buffer and clears the shared encoder. The reader cannot be used for reads
    /// afterwards.
    /// </summary>
    public void Dispose()
    {
        mBytes = null;
        utf8NoBOM = null;
    }
}

/// <summary>
/// Builds the byte layout that ConfigStreamReader expects. Calls append in order to a growing list,
/// and ToByteArray copies out the current contents.
/// </summary>
public class ConfigStreamWriter
{
    private System.Collections.Generic.List<byte> mBytes = new System.Collections.Generic.List<byte>();

    static System.Text.Encoding utf8NoBOM;
    static System.Text.Encoding UTF8NoBOM
    {
        get
        {
            if (utf8NoBOM == null)
                utf8NoBOM = new System.Text.UTF8Encoding(false);
            return utf8NoBOM;
        }
    }

    public ConfigStreamWriter()
    {
    }

    public byte[] ToByteArray()
    {
        return mBytes.ToArray();
    }

    public void WriteByte(byte b)
    {
        mBytes.Add(b);
    }

    public void WriteBoolean(bool b)
    {
        mBytes.Add(b ? (byte)1 : (byte)0);
    }

    /// <summary>
    /// Writes the most significant byte first. For example, 258 becomes 00 00 01 02, which ReadInt
    /// decodes back to 258.
    /// </summary>
    public void WriteInt(int i)
    {
        mBytes.Add(unchecked((byte)((i & 0xff000000) >> 24)));
        mBytes.Add(unchecked((byte)((i & 0xff0000) >> 16)));
        mBytes.Add(unchecked((byte)((i & 0xff00) >> 8)));
        mBytes.Add(unchecked((byte)(i & 0xff)));
    }

    /// <summary>
    /// Uses BitConverter's native byte order, mirroring ReadFloat.
    /// </summary>
    public void WriteFloat(float i)
    {
        mBytes.AddRange(BitConverter.GetBytes(i));
    }

    public void WriteString(string str)
    {
        // Null and empty strings both become a zero-length prefix, so both read back as
        // string.Empty.
        if (string.IsNullOrEmpty(str))
        {
            mBytes.Add(0);
            mBytes.Add(0);
        }
        else
        {
            byte[] sa = UTF8NoBOM.GetBytes(str);
            int len = sa.Length;
            // The prefix keeps only the low 16 bits of the length, so strings must encode to at
            // most 65535 UTF-8 bytes to read back intact.
            mBytes.Add(unchecked((byte)((len & 0xff00) >> 8)));
            mBytes.Add(unchecked((byte)(len & 0xff)));
            mBytes.AddRange(sa);
        }
    }

    public void WriteIntArray(int[] array)
    {
        // Null and empty arrays both write a count of 0, which the reader turns into null.
        if (array == null || array.Length == 0)
        {
            mBytes.Add(0);
        }
        else
        {
            // The count is one byte, so arrays must hold at most 255 elements to round-trip.
            mBytes.Add((byte)array.Length);
            for (int i = 0; i < array.Length; ++i)
            {
                WriteInt(array[i]);
            }
        }
    }

    public void WriteFloatArray(float[] array)
    {
        if (array == null || array.Length == 0)
        {
            mBytes.Add(0);
        }
        else
        {
            // The count byte is followed by four bytes per float, in native order.
            mBytes.Add((byte)array.Length);
            for (int i = 0; i < array.Length; ++i)
            {
                WriteFloat(array[i]);
            }
        }
    }

    public void WriteStringArray(string[] array)
    {
        if (array == null || array.Length == 0)
        {
            mBytes.Add(0);
        }
        else
        {
            // The count byte is followed by each element written through WriteString, so null
            // elements read back as empty strings.
            mBytes.Add((byte)array.Length);
            for (int i = 0; i < array.Length; ++i)
            {
                WriteString(array[i]);
            }
        }
    }
}
