/*
 * Loads flight, sprint, jump and glide tuning from the flypara config and a shared
 * special-parameter table into static fields, then answers fly-speed queries at runtime. Most
 * tuning arrays have three slots: slot 0 reads the plain key, slot 1 the key prefixed with "Ride",
 * and slot 2 the key prefixed with "YTLDS_". Several slot 1 or slot 2 entries simply copy slot 0.
 * Per-occupation sprint tables are nested as [occupation index][sprint stage minus one][slot],
 * with their outer size fixed by the occupation list that Init reads. Every field keeps its
 * initial value until Init runs; GetDefaultFlySpeed and GetAddSpeedPer read the loaded speeds and
 * the wing bonus dictionary.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix;

public static class FlyConst
{
    public static int SprintHandleType = 0;

    /// <summary>
    /// [重力，最大下落速度，最低落地高度]
    /// </summary>
    public static int[] Gravity = new int[3];
    public static int[] MaxFallSpeed = new int[3];
    public static int[] MinGroundHeight = new int[3];
    /// <summary>
    /// key:翅膀ID, float:速度百分比加成
    /// </summary>
    public static Dictionary<int, float> FlySpeedUpDict = new Dictionary<int, float>();

    /// <summary>
    /// [速度，向后速度，向前速度，冲刺时长，角度][职业][冲刺技能ID]
    /// </summary>
    public static int[] SprintMuzzleSpeed = new int[3];              //[速度]
    public static int[] SprintCameraVerLerpSpeed = new int[3];       //[固定视角-垂直-加速度]
    public static int[] SprintCameraVerMaxSpeed = new int[3];        //[固定视角-垂直-最大速度]
    public static int[] SprintCameraHorLerpSpeed = new int[3];       //[固定视角-水平-加速度]
    public static int[] SprintCameraHorMaxSpeed = new int[3];        //[固定视角-水平-最大速度]
    public static int[] SprintJoyLerpSpeed = new int[3];             //[摇杆-加速度]
    public static int[] SprintJoyMaxSpeed = new int[3];              //[摇杆-最大速度]
    public static int SprintJoyV0Speed;                              //[摇杆-初速]
    /// <summary>
    /// The outer list follows the order of the ConfigVO&lt;OccupationParamConfigVO&gt; data list,
    /// the middle list is indexed by sprint stage minus one, and the array by the three slots; Init
    /// fills this table from the "backwardSpeed" keys.
    /// </summary>
    public static List<List<int[]>> ListAllOccSprintSpeed = new List<List<int[]>>();      //[速度][职业][冲刺技能ID]
    public static List<List<int[]>> ListAllOccSprintAddSpeed = new List<List<int[]>>();   //[速度增加][职业][冲刺技能ID]
    /// <summary>
    /// Filled from the "sprintSpeed{stage}_{suffix}" keys; the 1 in the field name does not select
    /// a stage.
    /// </summary>
    public static List<List<int[]>> ListAllOccSprintSpeed1 = new List<List<int[]>>();     //[加速比率][职业][冲刺技能ID]
    /// <summary>
    /// Filled from the "forwardSpeed" keys.
    /// </summary>
    public static List<List<int[]>> ListAllOccSprintPauseSpeed = new List<List<int[]>>(); //[暂停速度][职业][冲刺技能ID]
    public static List<List<int[]>> ListAllOccSprintLockTime = new List<List<int[]>>(); //[锁定方向时间，一段，二段，三段] [职业][冲刺技能ID]
    public static List<List<int[]>> ListAllOcc_SprintUpAngle = new List<List<int[]>>();      //[angle][职业][冲刺技能ID]
    /// <summary>
    /// Holds one int[3] per occupation with no stage dimension, and only slot 0 depends on the
    /// occupation suffix.
    /// </summary>
    public static List<int[]> ListAllOccFirstSprintHandleTime = new List<int[]>();      //[第二段是否可控][职业]
    public static int[] SprintCD = new int[3];                       //cd
    public static int[] SprintEffectLerpTime = new int[3];           //[效果-Lerp时间]
    public static float[] SprintEffectBlurScale = new float[3];      //[效果-blur系数]
    public static float[] SprintEffectTurbScale = new float[3];      //[效果-turb系数]
    /// <summary>
    /// Indexed [stage minus one][slot] and shared by all occupations; slot 2 copies slot 0.
    /// </summary>
    public static List<int[]> SprintFOV1 = new List <int[]>();                     //[视野-1]
    public static List<int[]> SprintFOV2 = new List<int[]>();                     //[视野-2]

    /// <summary>
    /// GetDefaultFlySpeed still uses this as the base it adds the wing bonus to, so Init keeps
    /// filling it.
    /// </summary>
    [Obsolete("GetDefaultFlySpeed() instead")]
    public static int DefaultFlySpeed;
    public static int YTLDS_flyspeed;
    public static Quaternion CameraForwardOffset;
    public static int MinFlyRelaxInterval;
    public static int MaxFlyRelaxInterval;
    public static string[] FlyRelaxNames;
    public static int JumpGravity;
    public static int JumpInitSpeed;
    public static int JumpToFallingTime;
    public static int JumpFlyCD;

    /// <summary>
    /// [音效：起飞、飞行待机、飞行、冲刺、降落]
    /// </summary>
    public static string[] LiftSound = new string[3];
    public static string[] FlyIdleSound = new string[3];
    public static string[] FlySound = new string[3];
    public static string[] SprintSound = new string[3];
    public static string[] LandingSound = new string[3];

    /// <summary>
    /// 拨水的高度，当,角色挂点比高度高xx时，不拨水，低于xx时，拨水
    /// </summary>
    public static int[] SprintWaterEffectOffset = new int[3];
    public static readonly int WaterEffectThreshold = 200;

    /// <summary>
    /// Lists are appended to and never cleared, so the indexes described on the fields hold for a
    /// single call; a second call would add entries after the existing ones.
    /// </summary>
    public static void Init()
    {
        UnifiedConfig xml = new UnifiedConfig();
        // The later GetIntData and GetStringData calls on xml read from this flypara section,
        // while the jump and glide values at the end come from UnifiedConfig.SpecialPara instead.
        xml.Init("Config/flypara.xml", "flypara");

        // FlySpeedUp is a '|'-separated list of "wingId,percent" pairs; for example
        // "1001,20|1002,35" stores 1001 → 0.2 and 1002 → 0.35.
        var list = xml.GetStringData("FlySpeedUp").Split('|');
        if (list != null && list.Length > 0)
        {
            for (int i = 0; i < list.Length; i++)
            {
                var strs = list[i].Split(',');
                // A pair without exactly two comma-separated fields is skipped, and a repeated
                // wing ID overwrites the earlier value through the indexer.
                if (strs.Length == 2)
                {
                    FlySpeedUpDict[strs[0].SafeConvertToInt32()] = strs[1].SafeConvertToInt32() * 0.01f;
                }
            }
        }

        //重力参数--[普通,骑乘,云天] 属性：重力，落地下最大下落速度，下落穿墙距离
        Gravity[0] = xml.GetIntData("gravity");
        // Slot 1 shares the slot 0 value, so gravity, fall speed limit and lowest height have no
        // Ride keys.
        Gravity[1] = Gravity[0];
        Gravity[2] = xml.GetIntData("YTLDS_gravity");
        MaxFallSpeed[0] = xml.GetIntData("speedlimit");
        MaxFallSpeed[1] = MaxFallSpeed[0];
        MaxFallSpeed[2] = xml.GetIntData("YTLDS_speedlimit");
        MinGroundHeight[0] = xml.GetIntData("lowestlimit");
        MinGroundHeight[1] = MinGroundHeight[0];
        MinGroundHeight[2] = xml.GetIntData("YTLDS_lowestlimit");

        // The order of this list defines the occupation index used by every ListAllOcc table.
        var occList = ConfigVO<OccupationParamConfigVO>.Instance.GetDataList();
        for (int i = 0; i < occList.Count; i++)
        {
            // This first pass only creates the empty per-occupation lists that the stage loop
            // below indexes by j, so it must run before that loop.
            ListAllOccSprintSpeed.Add(new List<int[]>());
            ListAllOccSprintAddSpeed.Add(new List<int[]>());
            ListAllOccSprintSpeed1.Add(new List<int[]>());
            ListAllOccSprintPauseSpeed.Add(new List<int[]>());
            ListAllOccSprintLockTime.Add(new List<int[]>());
            ListAllOcc_SprintUpAngle.Add(new List<int[]>());
            var occparam = occList[i];
           
            // FlyparaEnd is the suffix appended to occupation-specific keys, such as "PL" in the
            // key examples below.
            var tmpp = occparam.FlyparaEnd;

            // The Ride and YTLDS keys here carry no occupation suffix, so every occupation gets
            // the same values in slots 1 and 2.
            ListAllOccFirstSprintHandleTime.Add(new int[3] {
                    xml.GetIntData("sprintTime1_limited_" + tmpp)
                ,   xml.GetIntData("RidesprintTime1_limited")
                ,   xml.GetIntData("YTLDS_sprintTime1_limited")
            });
        }
        // Stages run 1 to 3 and are appended in that order, so stage i sits at index i - 1. For
        // stage 2 and suffix PL, the slot 0 key for ListAllOccSprintLockTime is "sprintTime2_PL".
        for (int i = 1; i <= 3; i++)
        {
            for (int j = 0; j < occList.Count; j++)
            {
                var occparam = occList[j];
                var occStr = occparam.FlyparaEnd;
                
                ListAllOccSprintSpeed1[j].Add(new int[3] {      
                    xml.GetIntData("sprintSpeed"+i+"_"+occStr),       //sprintSpeed1_PL
                    xml.GetIntData("RidesprintSpeed"+i),
                    xml.GetIntData("YTLDS_sprintSpeed"+i)
                });

                ListAllOccSprintSpeed[j].Add(new int[3] {      
                    xml.GetIntData("backwardSpeed"+i+"_"+occStr),       //backwardSpeed1_PL
                    xml.GetIntData("RidebackwardSpeed"+i),
                    xml.GetIntData("YTLDS_backwardSpeed"+i)
                });

                // Slot 0 places "_A_" before the suffix, for example "sprintSpeed3_A_PL", while
                // slots 1 and 2 come from forwardSpeed key templates ending in "_A".
                ListAllOccSprintAddSpeed[j].Add(new int[3] {      
                    xml.GetIntData(string.Format("sprintSpeed{0}_A_{1}", i, occStr)),       //sprintSpeed1_A_PL
                    xml.GetIntData("RideforwardSpeed{0}_A".XFormat(i)),
                    xml.GetIntData("YTLDS_forwardSpeed{0}_A".XFormat(i))
                });

                ListAllOccSprintPauseSpeed[j].Add(new int[3] {      
                    xml.GetIntData("forwardSpeed"+i+"_"+occStr),       //forwardSpeed1_PL
                    xml.GetIntData("RideforwardSpeed"+i),
                    xml.GetIntData("YTLDS_forwardSpeed"+i)
                });

                ListAllOccSprintLockTime[j].Add(new int[3] {        
                    xml.GetIntData("sprintTime"+i+"_"+occStr),        //sprintTime1_PL
                    xml.GetIntData("RidesprintTime"+i),
                    xml.GetIntData("YTLDS_sprintTime"+i),
                });

                // All three angle keys include the occupation suffix, with the stage directly
                // after it and no separator. For suffix PL and stage 1 the code builds
                // "angle_PL1", "Rideangle_PL1" and "YTLDS_angle_PL1".
                ListAllOcc_SprintUpAngle[j].Add(new int[3] {    
                      xml.GetIntData("angle_"+occStr+i),        //angle_PL_1
                  xml.GetIntData("Rideangle_"+occStr+i),
                    xml.GetIntData("YTLDS_angle_"+occStr+i),
                });                                 
            }
            //视野 -- [冲刺视角变化系数]
            int[] fov1 = new int[3]{         //[视野]
                xml.GetIntData("sprintfov"+i),
                xml.GetIntData("Ridesprintfov"+i),
                0
            };
            // There is no YTLDS FOV key, so slot 2 reuses slot 0; both FOV tables gain one entry
            // per stage, not per occupation.
            fov1[2] = fov1[0];
            SprintFOV1.Add(fov1);
            int[] fov2 = new int[3]{         //[视野]
                xml.GetIntData("sprintfov_"+i),
                xml.GetIntData("Ridesprintfov_"+i),
                0
            };
            fov2[2] = fov2[0];
            SprintFOV2.Add(fov2);
        }

        //参数-- [结束惯性系数，起手摄像机cd，END系列][刹车补偿]
        SprintMuzzleSpeed[0] = xml.GetIntData("backchasingF");
        SprintMuzzleSpeed[1] = xml.GetIntData("RidebackchasingF");
        SprintMuzzleSpeed[2] = xml.GetIntData("YTLDS_backchasingF");

        SprintCameraVerLerpSpeed[0] = xml.GetIntData("backchasingA_vertical");
        SprintCameraVerLerpSpeed[1] = xml.GetIntData("RidebackchasingA_vertical");
        SprintCameraVerLerpSpeed[2] = xml.GetIntData("YTLDS_backchasingA_vertical");

        SprintCameraVerMaxSpeed[0] = xml.GetIntData("backchasing_vertical");
        SprintCameraVerMaxSpeed[1] = xml.GetIntData("Ridebackchasing_vertical");
        SprintCameraVerMaxSpeed[2] = xml.GetIntData("YTLDS_backchasing_vertical");

        SprintCameraHorLerpSpeed[0] = xml.GetIntData("backchasingA_horizonal");
        SprintCameraHorLerpSpeed[1] = xml.GetIntData("RidebackchasingA_horizonal");
        SprintCameraHorLerpSpeed[2] = xml.GetIntData("YTLDS_backchasingA_horizonal");

        SprintCameraHorMaxSpeed[0] = xml.GetIntData("backchasing_horizonal");
        SprintCameraHorMaxSpeed[1] = xml.GetIntData("Ridebackchasing_horizonal");
        SprintCameraHorMaxSpeed[2] = xml.GetIntData("YTLDS_backchasing_horizonal");

        SprintJoyLerpSpeed[0] = xml.GetIntData("deflectionA");
        SprintJoyLerpSpeed[1] = xml.GetIntData("RidedeflectionA");
        SprintJoyLerpSpeed[2] = xml.GetIntData("YTLDS_deflectionA");

        SprintJoyMaxSpeed[0] = xml.GetIntData("deflection");
        SprintJoyMaxSpeed[1] = xml.GetIntData("Ridedeflection");
        SprintJoyMaxSpeed[2] = xml.GetIntData("YTLDS_deflection");

        SprintJoyV0Speed = xml.GetIntData("deflectionF");//摇杆操控时不需要考虑骑灵的区分
        SprintCD[0] = xml.GetIntData("sprintcd");            
        SprintCD[1] = xml.GetIntData("Ridesprintcd");            
        // Cooldown, the blur timing and scales, and the water effect offset have no YTLDS key and
        // copy slot 0.
        SprintCD[2] = SprintCD[0];            
        DefaultFlySpeed = xml.GetIntData("flyspeed");
        YTLDS_flyspeed = xml.GetIntData("YTLDS_flyspeed");
        // Only yaw is configured: the rotation turns about the Y axis by the flydeviation value,
        // with zero for the other two angles.
        CameraForwardOffset = Quaternion.Euler(0, xml.GetIntData("flydeviation"), 0);

        SprintEffectLerpTime[0] = xml.GetIntData("flyblurpara1");
        SprintEffectLerpTime[1] = xml.GetIntData("Rideflyblurpara1");
        SprintEffectLerpTime[2] = SprintEffectLerpTime[0];

        // GetIntData results are converted to float here, so these scales take only whole-number
        // values from the config.
        SprintEffectBlurScale[0] = xml.GetIntData("flyblurpara2");
        SprintEffectBlurScale[1] = xml.GetIntData("Rideflyblurpara2");
        SprintEffectBlurScale[2] = SprintEffectBlurScale[0];

        SprintEffectTurbScale[0] = xml.GetIntData("flyblurpara3");
        SprintEffectTurbScale[1] = xml.GetIntData("Rideflyblurpara3");
        SprintEffectTurbScale[2] = SprintEffectTurbScale[0];

        LiftSound[0] = xml.GetStringData("liftsound");  //起飞
        // Only slot 2 has its own YTLDS sound keys; slot 1 reuses the plain sound for every sound
        // type.
        LiftSound[1] = LiftSound[0];  
        LiftSound[2] = xml.GetStringData("YTLDS_liftsound");  

        FlyIdleSound[0] = xml.GetStringData("flyidlesound");  //空中待机
        FlyIdleSound[1] = FlyIdleSound[0];  
        FlyIdleSound[2] = xml.GetStringData("YTLDS_flyidlesound");

        FlySound[0] = xml.GetStringData("flysound");  //飞行
        FlySound[1] = FlySound[0];  
        FlySound[2] = xml.GetStringData("YTLDS_flysound");  

        SprintSound[0] = xml.GetStringData("sprintsound");  //冲刺
        SprintSound[1] = SprintSound[0];  
        SprintSound[2] = xml.GetStringData("YTLDS_sprintsound");  

        LandingSound[0] = xml.GetStringData("landingsound");  //降落
        LandingSound[1] = LandingSound[0];  
        LandingSound[2] = xml.GetStringData("YTLDS_landingsound");  

        SprintWaterEffectOffset[0] = xml.GetIntData("FlySprintOffset");  //拨水
        SprintWaterEffectOffset[1] = xml.GetIntData("RideFlySprintOffset");  
        SprintWaterEffectOffset[2] = SprintWaterEffectOffset[0];  

        int[] timeArr = xml.GetIntArrData("FlyRelaxTime");  //飞行待机时间
        // At least two values are needed; otherwise both intervals keep what they held before,
        // which is 0 on a first load. Values after the second are ignored.
        if (timeArr != null && timeArr.Length >= 2)
        {
            MinFlyRelaxInterval = timeArr[0];
            MaxFlyRelaxInterval = timeArr[1];
        }
        FlyRelaxNames = xml.GetStringArrData("FlyRelaxMove");


        // Jump values have no per-slot variants and come from the shared special-parameter table.
        JumpGravity = UnifiedConfig.SpecialPara.GetIntData("FallingAccelerataion");
        JumpInitSpeed = UnifiedConfig.SpecialPara.GetIntData("JumpSpeed");
        JumpToFallingTime = UnifiedConfig.SpecialPara.GetIntData("JumpToFallingTime");
        JumpFlyCD = UnifiedConfig.SpecialPara.GetIntData("JumpToFlyCD");
        //滑翔速度
        GlideHorizontalSpeed = UnifiedConfig.SpecialPara.GetIntData("GlideXYSpeed");
        GlideVerticalSpeed = UnifiedConfig.SpecialPara.GetIntData("GlideZSpeed");
    }

    #region 运行时
    /// <summary>
    /// Init assigns both glide speeds from GlideXYSpeed and GlideZSpeed, replacing these initial
    /// values.
    /// </summary>
    public static int GlideHorizontalSpeed = 800;
    public static int GlideVerticalSpeed = 300;
    /// <summary>
    /// The first matching rule wins. A ridden mount whose config Type is 2 uses its own FlySpeed.
    /// Otherwise YTLDS_flyspeed applies when ChangeMapModule.IsAtlantisActionType is true.
    /// Otherwise a transformation that can fly uses BianShenFlySpeed. Otherwise the result is
    /// DefaultFlySpeed plus the wing bonus; for 1000 and a bonus of 0.2 that is 1000 + 200 = 1200.
    /// </summary>
    public static int GetDefaultFlySpeed(RoleSpriteBase sprite)
    {
        if (sprite != null && sprite.OnHorse)
        {
            var mount = ConfigVO<RideRegisterVO>.Instance.GetData(sprite.HorseID);
            // A mount of any other type, or a HorseID missing from RideRegisterVO, falls through
            // to the remaining rules.
            if (mount != null && mount.Type == 2)
            {
                return mount.FlySpeed;
            }
        }

        if (ChangeMapModule.IsAtlantisActionType) return YTLDS_flyspeed;
        else
        if (sprite.IsBianShen && sprite.BianShenCanFly)
        {
            return sprite.BianShenFlySpeed;
        }
        return DefaultFlySpeed + GetAddSpeedPer(DefaultFlySpeed, sprite);
    }

    /// <summary>
    /// Returns the bonus in speed units, not a percentage: the stored fraction times speed,
    /// truncated toward zero by the int cast. For example, 0.15 × 999 = 149.85 gives 149. Without
    /// wing data, or for a wing ID absent from FlySpeedUpDict, the bonus is 0.
    /// </summary>
    public static int GetAddSpeedPer(int speed, RoleSpriteBase sprite)
    {
        if (sprite.CurRoleData.MyWingData == null) return 0;
        
        if (FlySpeedUpDict.ContainsKey(sprite.CurRoleData.MyWingData.wingid)) return (int)(FlySpeedUpDict[sprite.CurRoleData.MyWingData.wingid] * speed);
        else return 0;
    }
    #endregion
}
