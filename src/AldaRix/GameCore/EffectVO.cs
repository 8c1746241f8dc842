/*
 * Turns effect entries read from XML into typed data objects. Parse picks a subclass from the
 * "type" attribute and calls ParseData on it. ParseData fills the timing fields that every effect
 * shares, converting milliseconds to seconds, and then hands over to the subclass's
 * ParseDataInternal for its own attributes. The particle variants extend ParticleEffectVO and run
 * its parsing first, so they hold all of its fields plus their own. Each object records its kind
 * in EffectType, using the string constants declared on the base class.
 */
using System;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameCore
{
    public static class EffectVOFactory
    {
        /// <summary>
        /// Matching is an exact, case-sensitive string switch, so "Particle" or "rotateeffect"
        /// match nothing. An unknown or missing type leaves vo null, skips parsing and returns
        /// null, so callers must handle a null result.
        /// </summary>
        public static BaseEffectDataVO Parse(XElement xml)
        {
            string TypeStr = xml.GetAttributeStr("type");
            BaseEffectDataVO vo = null;
                switch (TypeStr)
                {
                    case "camshake":
                        vo = new CamShakeEffectVO();
                        break;
                    case "uicamshake":
                        vo = new CamShakeUIEffectVO();
                        break;
                    case "campush":
                        vo = new CamPushEffectVO();
                        break;
                    case "anim":
                        vo = new AnimEffectVO();
                        break;
                    case "particle":
                        // The particle-family constructors take the tag as an argument, and each
                        // call passes the constant whose value equals its case label, so
                        // EffectType matches the XML type.
                        vo = new ParticleEffectVO(BaseEffectDataVO.TypeStrParticle);
                        break;
                    case "traceParticle":
                    vo = new TraceParticleEffectVO(BaseEffectDataVO.TypeStrTraceParticle);
                        break;
                    case "curveParticle":
                    vo = new CurveParticleEffectVO(BaseEffectDataVO.TypeStrCurveParticle);
                        break;
                    case "curveParticle2":
                    vo = new NewCurveParticleEffectVO(BaseEffectDataVO.TypeStrNewCurveParticle);
                        break;
                    case "lineParticle":
                    vo = new ParticleLineEffectVO(BaseEffectDataVO.TypeStrLineParticle);
                        break;
                    case "hxlineParticle":
                    vo = new ParticleHXLineEffectVO(BaseEffectDataVO.TypeStrHXLineParticle);
                        break;
                    case "faceToTarget":
                    vo = new FaceToTargetEffectVO(BaseEffectDataVO.TypeStrFaceToTarget);
                        break;
                    case "move":
                        vo = new MoveSkillEffectVO();
                        break;
                    case "posteffect":
                        vo = new ActPostEffectVO();
                        break;
                    case "animstun":
                        vo = new AnimStunEffectVO();
                        break;
                    case "pointlight":
                        vo = new PointLightEffectVO();
                        break;
                    case "envlight":
                        vo = new EnvLightEffectVO();
                        break;
                    case "sound":
                        vo = new SoundEffectVO();
                        break;
                	case "edgeeffect":
                		vo = new EdgeEffectVO();
                		break;
                    case "invisible":
                        vo = new InvisibleEffectVO();
                        break;
                    case "decaleffect":
                        vo = new DecalEffectVO();
                        break;
                    case "uimove":
                        vo = new UIMoveEffectVO();
                        break;
                    case "uianim":
                        vo = new UIAnimEffectVO();
                        break;
                    case "uiposition":
                        vo = new UISpritePositionVO();
                        break;
                    case "uientity":
                        vo = new UIEntityVO();
                        break;
                    case "uizhanchong":
                        vo = new UIMonsterVO();
                        break;
                    case "uisound":
                        vo = new UISkillSoundVO();
                        break;
                    case "uibuff":
                        vo = new UIBuffVO();
                        break;
                    case "RotateEffect":
                        vo = new RotateEffectVO();
                        break;
                    case "ActPrepare_1":
                        vo = new ActPrepare_1_VO();
                        break;
                    case "ActPrepare_2":
                        vo = new ActPrepare_2_VO();
                        break;
                }
                // Only a recognised type is parsed. The object is fully constructed, with
                // EffectType set, before any attribute is read.
                if(vo != null)
                    vo.ParseData(xml);
            return vo;
        }
    }
    /// <summary>
    /// Abstract base for every effect record. The TypeStr constants hold the same strings as the
    /// factory's case labels and are stored in EffectType by the subclass constructors.
    /// </summary>
    public abstract class BaseEffectDataVO
    {
    		public const string TypeStrMove = "move";
        public const string TypeStrCamShake = "camshake";
        public const string TypeStrUICamShake = "uicamshake";
        public const string TypeStrCamPush = "campush";
        public const string TypeStrParticle = "particle";
        public const string TypeStrTraceParticle = "traceParticle";
        public const string TypeStrCurveParticle = "curveParticle";
        public const string TypeStrNewCurveParticle = "curveParticle2";
        public const string TypeStrLineParticle = "lineParticle";
        public const string TypeStrHXLineParticle = "hxlineParticle";
        public const string TypeStrAnim = "anim";
        public const string TypeStrFaceToTarget = "faceToTarget";
        public const string TypeStrAnimStun = "animstun";
        public const string TypeStrPostEffect = "posteffect";
        public const string TypeStrPointLight = "pointlight";
        public const string TypeStrEnvLight = "envlight";
        public const string TypeStrSound = "sound";
        public const string TypeStrEdgeEffect = "edgeeffect";
        public const string TypeStrInvisibleEffect = "invisible";
        public const string TypeDecalEffect = "decaleffect";
        public const string TypeStrUIMove = "uimove";
        public const string TypeStrUIAnim = "uianim";
        public const string TypeStrUIPositon = "uiposition";
        public const string TypeStrUIEntity = "uientity";
        public const string TypeStrUIMonster = "uizhanchong";
        public const string TypeStrUISound = "uisound";
        public const string TypeStrUIBuff = "uibuff";
        public const string TypeStrRotateEffect = "RotateEffect";
        public const string TypeStrActPrepare_1 = "ActPrepare_1";
        public const string TypeStrActPrepare_2 = "ActPrepare_2";

        /// <summary>
        /// ParseData sets GroupID, StartTime and Duration but never ID, so ID stays 0 unless other
        /// code assigns it.
        /// </summary>
        public int ID;
        public int GroupID;
        public float StartTime;
        public float Duration;
        public string EffectType;

        public BaseEffectDataVO(string type)
        {
            EffectType = type;
        }
        /// <summary>
        /// Template method: shared fields first, then the subclass hook. Start time and duration
        /// are read as integer milliseconds and scaled to seconds, e.g. startTime="1500" gives
        /// 1.5f. A missing groupID gives -1, and missing times give 0. Because these are set before
        /// ParseDataInternal runs, an override can already read them.
        /// </summary>
        public void ParseData(XElement xml)
        {
            GroupID = xml.GetAttributeInt("groupID", -1);
            StartTime = xml.GetAttributeInt("startTime", 0) * 0.001f;
            Duration = xml.GetAttributeInt("duration", 0) * 0.001f;
            ParseDataInternal(xml);
        }
       
        /// <summary>
        /// Overrides in ParticleEffectVO subclasses call base.ParseDataInternal first so that the
        /// shared particle fields are filled before their own.
        /// </summary>
        public abstract void ParseDataInternal(XElement xml);



        /// <summary>
        /// Expects "x,y,z" as plain floats. An empty attribute, or any count of parts other than
        /// three, leaves (0,0,0). A part that float.TryParse rejects becomes 0, and parsing follows
        /// the current culture's number format. Every component then passes through
        /// GetCorrectValue, e.g. "0,90,-180" becomes (0,89,-179).
        /// </summary>
        public static void TryParseVector3(XElement xml, string attr, out Vector3 data)
        {
            data = Vector3.zero;
            string vectorText = xml.GetAttributeStr(attr);
            if (!string.IsNullOrEmpty(vectorText))
            {
                string[] xyz = vectorText.Split(',');
                if (xyz != null && xyz.Length == 3)
                {
                    float.TryParse(xyz[0], out data.x);
                    float.TryParse(xyz[1], out data.y);
                    float.TryParse(xyz[2], out data.z);
                }
            }
            data.x = GetCorrectValue(data.x);
            data.y = GetCorrectValue(data.y);
            data.z = GetCorrectValue(data.z);
        }

        /// <summary>
        /// Only exactly 90 or 180 are lowered by one, and only exactly -90 or -180 are raised by
        /// one. These are exact float comparisons, so 90.5, 270 or 0 pass through unchanged.
        /// </summary>
        public static float GetCorrectValue(float v)
        {
            if (v == 90 || v == 180)
            {
                v -= 1;
            }
            else if (v == -90 || v == -180)
            {
                v += 1;
            }
            return v;
        }
    }


    public class CamShakeEffectVO : BaseEffectDataVO
    {
        public int ShakeVal;
        public float ShakeInterval;
        public int delayTime;
        public int shakeType;

        public CamShakeEffectVO() : base(TypeStrCamShake) { }

        /// <summary>
        /// shakeVal defaults to 10. The interval is read from the attribute spelled "shakeInternal"
        /// in milliseconds, defaulting to 33, which becomes 0.033 seconds. ShakeType is read with a
        /// capital S, unlike its field.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            ShakeVal = xml.GetAttributeInt("shakeVal", 10);
            ShakeInterval = xml.GetAttributeInt("shakeInternal", 33) * 0.001f;
            shakeType = xml.GetAttributeInt("ShakeType", 0);
        }
    }
    public class CamShakeUIEffectVO : CamShakeEffectVO
    {
        public CamShakeUIEffectVO()
            : base()
        {
            // The base constructor tags the object "camshake" first. This line then overwrites the
            // tag, so parsing is shared while EffectType reads "uicamshake".
            this.EffectType = TypeStrUICamShake;
        }
    }

    public class CamPushEffectVO : BaseEffectDataVO
    {
        public float ChangeTime;
        public float KeepTime;
        public int PushPos;
        public CamPushType PushPosType;
        public int PushFOV;
        public CamPushType PushFOVType;
        public CamPushEffectVO() : base(TypeStrCamPush) { }

        /// <summary>
        /// Every attribute defaults to -1. A missing changeTime or keepTime therefore becomes
        /// -0.001 seconds, not 0. A missing push type becomes (CamPushType)-1, because the cast
        /// takes the integer as it is.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            ChangeTime = xml.GetAttributeInt("changeTime", -1) * 0.001f;
            KeepTime = xml.GetAttributeInt("keepTime", -1) * 0.001f;
            PushPos = xml.GetAttributeInt("pushPos", -1);
            PushPosType = (CamPushType)xml.GetAttributeInt("pushPosType", -1);
            PushFOV = xml.GetAttributeInt("pushFOV", -1);
            PushFOVType = (CamPushType)xml.GetAttributeInt("pushFOVType", -1);
        }
    }

    /// <summary>
    /// Shared base for the particle variants. It holds the asset, the attachment data and a local
    /// transform.
    /// </summary>
    public class ParticleEffectVO : BaseEffectDataVO
    {
        public string AssetName;
        public EffectAssetType AssetType;
        public EffectHangType HangType;
        public EffectRotateType RotateType;
        public string HangSocket;
        public float playSpeed = 1f;
        public Vector3 LocalPosition;
        public Vector3 LocalEuler;
        /// <summary>
        /// The scale stays (-1,-1,-1) unless a valid three-part Scale attribute replaces it.
        /// playSpeed is never read from XML, so it stays 1.
        /// </summary>
        public Vector3 LocalScale = new Vector3(-1, -1, -1);
        public bool IsYtlds;
        public ParticleEffectVO(string type)
            : base(type)
        {
        }

        public override void ParseDataInternal(XElement xml)
        {
            AssetName = xml.GetAttributeStr("ResName");
            AssetType = (EffectAssetType)xml.GetAttributeInt("assetType");
            HangType = (EffectHangType)xml.GetAttributeInt("hangType");
            HangSocket = xml.GetAttributeStr("hangSocket");
            BaseEffectDataVO.TryParseVector3(xml, "position", out LocalPosition);
            BaseEffectDataVO.TryParseVector3(xml, "euler", out LocalEuler);
            RotateType = (EffectRotateType)xml.GetAttributeInt("RotateType");
            // The flag is true only for positive integers, so 0 and negative values both give
            // false.
            IsYtlds = xml.GetAttributeInt("Ytlds") > 0;
            // Scale is parsed inline rather than through TryParseVector3. It skips
            // GetCorrectValue, and a missing or malformed attribute keeps the -1 defaults instead
            // of zero. Within a valid three-part string, a bad component still becomes 0 because
            // TryParse writes 0 on failure.
            string scaleText = xml.GetAttributeStr("Scale");
            if (!string.IsNullOrEmpty(scaleText))
            {
                string[] xyz = scaleText.Split(',');
                if (xyz != null && xyz.Length == 3)
                {
                    float.TryParse(xyz[0], out LocalScale.x);
                    float.TryParse(xyz[1], out LocalScale.y);
                    float.TryParse(xyz[2], out LocalScale.z);
                }
            }
        }
    }
    //蛇形特效
    public class TraceParticleEffectVO : ParticleEffectVO
    {
        public int MissTime;
        public int missType;
        public TraceParticleEffectVO(string type) : base(type) { }
        /// <summary>
        /// Base parsing runs first, then the lower-case "misstime" and camel-case "missType"
        /// attributes, both kept as raw integers.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            base.ParseDataInternal(xml);
            MissTime = xml.GetAttributeInt("misstime");
            missType = xml.GetAttributeInt("missType");
        }
    }
    //爆炸弹射特效（培育职业技能1、2、3）
    public class CurveParticleEffectVO : ParticleEffectVO
    {
        public float MinUpVelovity;
        public float MaxUpVelovity;
        public float MinRightVelovity;
        public float MaxRightVelovity;
        public float MinGravity;
        public float MaxGravity;
        public float MinRightAcceleration;
        public float MaxRightAcceleration;
        public int Offset;
        public int HeightOffset;
        public int ForwardDist;
        public string Sound1 = "";
        public string Sound2 = "";
        public string AssetName2;
        public CurveParticleEffectVO(string type) : base(type) 
        {
            
        }
        /// <summary>
        /// The velocity, gravity and acceleration ranges are read through the integer getter and
        /// widened to float, so each Min/Max pair holds whole numbers. HeightOffset defaults to
        /// 100. ResName2 sits beside the base ResName as a second asset.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            base.ParseDataInternal(xml);
            MinUpVelovity = xml.GetAttributeInt("MinUpVelovity");
            MaxUpVelovity = xml.GetAttributeInt("MaxUpVelovity");
            MinRightVelovity = xml.GetAttributeInt("MinRightVelovity");
            MaxRightVelovity = xml.GetAttributeInt("MaxRightVelovity");
            MinGravity = xml.GetAttributeInt("MinGravity");
            MaxGravity = xml.GetAttributeInt("MaxGravity");
            MinRightAcceleration = xml.GetAttributeInt("MinRightAcceleration");
            MaxRightAcceleration = xml.GetAttributeInt("MaxRightAcceleration");
            Offset = xml.GetAttributeInt("Offset");
            HeightOffset = xml.GetAttributeInt("HeightOffset", 100);
            ForwardDist = xml.GetAttributeInt("ForwardDist");
            AssetName2 = xml.GetAttributeStr("ResName2");
            Sound1 = xml.GetAttributeStr("Sound1");
            Sound2 = xml.GetAttributeStr("Sound2");
        }
    }
    //德鲁伊新抛物线
    public class NewCurveParticleEffectVO : ParticleEffectVO
    {
        public float MinUpVelovity;
        public float MaxUpVelovity;
        public float MinRightVelovity;
        public float MaxRightVelovity;
        public float MinForwardVelovity;
        public float MaxForwardVelovity;
        public int HeightOffset;
        public int DownTime;
        public string AssetName2;
        public NewCurveParticleEffectVO(string type) : base(type) 
        {
            
        }
        /// <summary>
        /// Same integer-read pattern as CurveParticleEffectVO, with forward velocity in place of
        /// gravity and acceleration. DownTime defaults to 1000 and is kept as an integer, not
        /// scaled to seconds.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            base.ParseDataInternal(xml);
            MinUpVelovity = xml.GetAttributeInt("MinUpVelovity");
            MaxUpVelovity = xml.GetAttributeInt("MaxUpVelovity");
            MinRightVelovity = xml.GetAttributeInt("MinRightVelovity");
            MaxRightVelovity = xml.GetAttributeInt("MaxRightVelovity");
            MinForwardVelovity = xml.GetAttributeInt("MinForwardVelovity");
            MaxForwardVelovity = xml.GetAttributeInt("MaxForwardVelovity");
            HeightOffset = xml.GetAttributeInt("HeightOffset", 100);
            DownTime = xml.GetAttributeInt("DownTime", 1000);
            AssetName2 = xml.GetAttributeStr("ResName2");
        }
    }
    //面向目标
    public class FaceToTargetEffectVO : BaseEffectDataVO
    {
        public FaceToTargetEffectVO(string type)
            : base(type)
        {
        }

        /// <summary>
        /// There are no attributes of its own. The record carries only the shared group and timing
        /// fields.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
        }
    }

    public class ParticleLineEffectVO : ParticleEffectVO
    {
        public string Socket1;
        public string Socket2;
        public int MissTime = 0;
        public int destroyDelayTime;
        public bool Zhilian = false;
        public ParticleLineEffectVO(string type)
            : base(type)
        {
        }
        /// <summary>
        /// A positive "zhilian" value sets Zhilian. Socket1 and Socket2 name the two ends of the
        /// line. misstime and destroyDelayTime stay unscaled integers.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            base.ParseDataInternal(xml);
            MissTime = xml.GetAttributeInt("misstime");
            Zhilian = xml.GetAttributeInt("zhilian") > 0;
            Socket1 = xml.GetAttributeStr("socket1");
            Socket2 = xml.GetAttributeStr("socket2");
            destroyDelayTime = xml.GetAttributeInt("destroyDelayTime");
        }
    }

    public class ParticleHXLineEffectVO : ParticleEffectVO
    {
        public string Socket1;
        public string Socket2;
        public int MissTime = 0;
        public ParticleHXLineEffectVO(string type)
            : base(type)
        {
        }
        /// <summary>
        /// Same as ParticleLineEffectVO without the zhilian flag and the destroy delay.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            base.ParseDataInternal(xml);
            MissTime = xml.GetAttributeInt("misstime");
            Socket1 = xml.GetAttributeStr("socket1");
            Socket2 = xml.GetAttributeStr("socket2");
        }
    }

    public class AnimEffectVO : BaseEffectDataVO
    {
        public string AssetName;
        public string RunAssetName;
        public bool IsLoop;
        public bool HasWeaponPrefix;

        public AnimEffectVO() : base(TypeStrAnim) { }

        public override void ParseDataInternal(XElement xml)
        {
            AssetName = xml.GetAttributeStr("ResName");
            RunAssetName = xml.GetAttributeStr("moveattack");
            // These flags compare strings, so only the exact text "1" gives true. "true", "2" or "
            // 1" give false, unlike the integer "> 0" checks elsewhere in this file.
            IsLoop = xml.GetAttributeStr("loop") == "1";
            HasWeaponPrefix = xml.GetAttributeStr("weaponPrefix") == "1";
        }
    }

    public class AnimStunEffectVO : BaseEffectDataVO
    {
        public float SlowSpeed;
        public float SlowTime;
        public AnimStunEffectVO() : base(TypeStrAnimStun) { }

        /// <summary>
        /// slowSpeed is a float defaulting to -1. slowTime is in milliseconds, so a missing value
        /// becomes -0.001 seconds.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            SlowSpeed = xml.GetAttributeFloat("slowSpeed", -1);
            SlowTime = xml.GetAttributeInt("slowTime", -1) * 0.001f;
        }
    }

    public class MoveSkillEffectVO : BaseEffectDataVO
    {
        public int MoveDirX;
        public int MoveDirY;
        public int MoveLength;
        public bool mIsMoveTarget;
        public bool mIsObstruction;
        public MoveSkillEffectVO() : base(TypeStrMove) { }

        public override void ParseDataInternal(XElement xml)
        {
            // The direction defaults to (1,0) and the length to -1. mIsMoveTarget is read from the
            // attribute "IsRockerControlMove", and both flags are true only for positive values.
            MoveDirX = xml.GetAttributeInt("moveDirX", 1);
            MoveDirY = xml.GetAttributeInt("moveDirY", 0);
            MoveLength = xml.GetAttributeInt("moveLength", -1);
            mIsMoveTarget = xml.GetAttributeInt("IsRockerControlMove", 0) > 0;
            mIsObstruction = xml.GetAttributeInt("IsObstruction", 0) > 0;
        }
    }

    public class ActPostEffectVO : BaseEffectDataVO
    {
        public float ChangeTime;
        public float KeepTime;
        public string EffectPath;
        public string PropertyName;
        public float ScalarValue;
        public ActPostEffectVO() : base(TypeStrPostEffect) { }

        /// <summary>
        /// The times are scaled like CamPushEffectVO's, so missing values become -0.001 seconds.
        /// effectName is stored in EffectPath, and paramName/paramValue give a property name and a
        /// scalar defaulting to -1.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            ChangeTime = xml.GetAttributeInt("changeTime", -1) * 0.001f;
            KeepTime = xml.GetAttributeInt("keepTime", -1) * 0.001f;
            EffectPath = xml.GetAttributeStr("effectName");
            PropertyName = xml.GetAttributeStr("paramName");
            ScalarValue = xml.GetAttributeFloat("paramValue", -1);
        }
    }

    public class PointLightEffectVO : BaseEffectDataVO
    {
        public float FadeIn;
        public float FadeOut;
        public Color LightColor;
        public float LightIntensity;
        public float Range;
        public Vector3 Offset;
        public EffectHangType HangType;
          public string HangSocket;
          public PointLightEffectVO() : base(TypeStrPointLight) { }

        /// <summary>
        /// Fades are read as floats in milliseconds and scaled, e.g. fadein="250" gives 0.25
        /// seconds. Colour parsing is delegated to EnvSettingVO. The offset goes through
        /// TryParseVector3, so an exact ±90 or ±180 is nudged like an angle.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            FadeIn = xml.GetAttributeFloat("fadein", 0) * 0.001f;
            FadeOut = xml.GetAttributeFloat("fadeout", 0) * 0.001f;
            LightColor = EnvSettingVO.XmlGetAttributeColor32(xml, "color");
            LightIntensity = xml.GetAttributeFloat("brightness", 0);
            Range = xml.GetAttributeFloat("range", 0);
            HangType = (EffectHangType)xml.GetAttributeInt("hangType", 0);
            HangSocket = xml.GetAttributeStr("hangSocket");
            BaseEffectDataVO.TryParseVector3(xml, "offset", out Offset);
        }
    }

    public class EnvLightEffectVO : BaseEffectDataVO
    {
        public float FadeIn;
        public float FadeOut;
        public float LightScale;

        public EnvLightEffectVO() : base(TypeStrEnvLight) { }

        /// <summary>
        /// Fades are scaled from milliseconds like PointLightEffectVO's. scale is stored unscaled
        /// and defaults to 0.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            FadeIn = xml.GetAttributeFloat("fadein", 0) * 0.001f;
            FadeOut = xml.GetAttributeFloat("fadeout", 0) * 0.001f;
            LightScale = xml.GetAttributeFloat("scale", 0);
        }
    }

    public class EdgeEffectVO : BaseEffectDataVO
    {
        public EdgeEffectVO():base(TypeStrEdgeEffect) {	}

        public float fadein;
        public float fadeout;
        public Color color;
        public float intensity;

        public override void  ParseDataInternal(XElement xml)
        {
            fadeout = xml.GetAttributeFloat("fadeout", 0f) * 0.001f;
            fadein = xml.GetAttributeFloat("fadein", 0f) * 0.001f;
            color = EnvSettingVO.XmlGetAttributeColor32(xml, "color");
            // Intensity defaults to 5 when absent, while both fades default to 0 seconds.
            intensity = xml.GetAttributeFloat("intensity", 5f);		
        }
    }

    public class InvisibleEffectVO : BaseEffectDataVO
    {
        public InvisibleEffectVO() : base(TypeStrInvisibleEffect) { }

        /// <summary>
        /// There are no attributes of its own. Only the base group and timing fields are parsed.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
        }
    }

    public class SoundEffectVO : BaseEffectDataVO
    {
        public string[] SoundID;
        public SoundEffectVO() : base(TypeStrSound) { }

        public override void ParseDataInternal(XElement xml)
        {
            // The attribute name is the TypeStrSound constant, "sound", and its value is split on
            // '|' into one ID per entry.
            SoundID = xml.GetAttributeStringArray(TypeStrSound, '|');
        }

        /// <summary>
        /// Relies on SoundID having been filled by ParseDataInternal. A valid index picks its own
        /// entry, any other index falls back to the first entry, and an empty array gives
        /// string.Empty. For "a|b", sex 1 gives "b" and sex 5 gives "a".
        /// </summary>
        public string GetSoundId(int sex)
        {
            if(sex >=0 && sex < SoundID.Length)
            {
				return SoundID[sex];
			}
			else if (SoundID.Length > 0)
            {
              return SoundID[0];
            }
            return string.Empty;
        }
    }
    public class DecalEffectVO : BaseEffectDataVO
    {
        public string AssetName;
        public Color32 color;
        public Color32 color2;
        public long ActionId;
        public int FillType;
        public float High;
        public bool IsTimer;
        public float colorLerpTime;
        public DecalEffectVO() : base(TypeDecalEffect) { }

        #region implemented abstract members of BaseEffectDataVO

        /// <summary>
        /// skillActionid is read as a long defaulting to -1. IsTimer defaults to -1, so it is false
        /// unless a positive value is given. colorLerpTime and High are stored unscaled.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            AssetName = xml.GetAttributeStr("ResName");
            color = EnvSettingVO.XmlGetAttributeColor32(xml, "color");
            color2 = EnvSettingVO.XmlGetAttributeColor32(xml, "color2");
            ActionId = xml.GetAttributeLong("skillActionid", -1);
            FillType = xml.GetAttributeInt("FillType", -1);
            High = xml.GetAttributeFloat("High", 0);
            IsTimer = xml.GetAttributeInt("IsTimer", -1) > 0;
            colorLerpTime = xml.GetAttributeFloat("colorLerpTime", 0f);
        }

        #endregion
    }
    #region 界面特效

    public class UISpritePositionVO : BaseEffectDataVO
    {
        public Vector3 MonsterPos; //战宠
        public Vector3 LeaderPos;  //队长
        public UISpritePositionVO() : base(TypeStrUIPositon) { }

        /// <summary>
        /// Each axis is its own float attribute with a default of -1, so a partly specified
        /// position keeps -1 on the missing axes.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            LeaderPos = new Vector3(
                xml.GetAttributeFloat("leaderX", -1),
                xml.GetAttributeFloat("leaderY", -1),
                xml.GetAttributeFloat("leaderZ", -1));

            MonsterPos = new Vector3(
                xml.GetAttributeFloat("monsterX", -1),
                xml.GetAttributeFloat("monsterY", -1),
                xml.GetAttributeFloat("monsterZ", -1));
        }
    }
    #endregion
}
