/*
 * Defines UI effect data records, each derived from BaseEffectDataVO. Each passes its type string
 * to the base constructor and fills its public fields from one XML element in its
 * ParseDataInternal override, reading attributes by name and giving a default for most numbers.
 * The sample list above shows such elements, with a type attribute and effect-specific attributes.
 * The classes share no state with one another.
 */
using Mellalia.Xml;
using ZalbeRia;


/*
 <effectList>
        <data type="uimove" sprite="3" startTime="0" moveX="0" moveY="-100" moveZ="0"/>
        <data type="uianim" ResName="alien_zy02_skillhit02.effect.xml" hitEffect="0" startTime="0"/>
        <data type="uizhanchong" monsterid="40802" startTime="0"/>
    </effectList>
 */

namespace AldaRix.GameCore
{
	public class UIMoveEffectVO : BaseEffectDataVO
	{
		public int MoveX = 0;// 移动X
		public int MoveY = 0;// 移动Y
		public int MoveZ = 0;// 移动Z
        public string sprite = null;

        public UIMoveEffectVO()
            : base("uimove")
		{
		}

		public override void ParseDataInternal(XElement xml)
		{
			// Missing move attributes read as 0, so an element with only moveY="-100" moves along
			// Y alone.
			MoveX = xml.GetAttributeInt("moveX", 0);
            MoveY = xml.GetAttributeInt("moveY", 0);
            MoveZ = xml.GetAttributeInt("moveZ", 0);
            sprite = xml.GetAttributeStr("sprite");
            // An absent or empty sprite attribute becomes "leader", so sprite is never null or
            // empty after parsing.
            if (string.IsNullOrEmpty(sprite))
            {
                sprite = "leader";
            }
		}
	}

	public class UIAnimEffectVO : BaseEffectDataVO
	{
		public string AssetName;   // 资源UID
		public int HitEffect = 0;  // 打击点修正

        public bool IsLoop = false;   //循环起效

        public bool IsShanBai=false;

        public UIAnimEffectVO()
            : base("uianim")
        {
        }

		public override void ParseDataInternal(XElement xml)
		{
			AssetName = xml.GetAttributeStr("ResName");
			// The parse default is -1, not the field initializer's 0, so an element without
			// hitEffect leaves HitEffect at -1.
			HitEffect = xml.GetAttributeInt("hitEffect", -1);
			// Only the exact string "1" turns loop or shanbai on; "true", "0" or a missing
			// attribute all give false.
			IsLoop=xml.GetAttributeStr("loop") == "1";
            IsShanBai=xml.GetAttributeStr("shanbai") == "1";
		}
	}

	public class UIMonsterVO : BaseEffectDataVO
	{
		public int monsterId;  // 类型
		public string anim;
		public Vector3 birthPostion; // 位置
		public float dirX = 0;             // 朝向
		public float dirY = 0;             // 朝向

		public UIMonsterVO()
            : base("uizhanchong")
		{
		}

		public override void ParseDataInternal(XElement xml)
		{
			monsterId = xml.GetAttributeInt("monsterid", -1);
			// The attribute name comes from the inherited TypeStrAnim member rather than a literal
			// here.
			anim = xml.GetAttributeStr(TypeStrAnim);

			// Each missing coordinate reads as -1, so an element with only monsterX="5" yields (5,
			// -1, -1); dirX and dirY below use the same -1 default.
			birthPostion  = new Vector3(xml.GetAttributeFloat("monsterX", -1f), xml.GetAttributeFloat("monsterY", -1f), xml.GetAttributeFloat("monsterZ", -1f));
			
			dirX = xml.GetAttributeFloat("dirX", -1f);
			dirY = xml.GetAttributeFloat("dirY", -1f);
        }
	}

	public class UIEntityVO : BaseEffectDataVO
	{
		public int entityID;  // 类型
		public Vector3 startPos; // 位置
		public Vector3 endPos;
		public int moveStartTime = 0;
		public int moveTime = 0;
       

        public UIEntityVO()
            : base("uientity")
        {
        }

		public override void ParseDataInternal(XElement xml)
		{
			// An absent entityID reads as 1001, unlike the other fields of this class, which fall
			// to -1.
			entityID = xml.GetAttributeInt("entityID", 1001);

			startPos  = new Vector3(xml.GetAttributeFloat("startX", -1f), xml.GetAttributeFloat("startY", -1f), xml.GetAttributeFloat("startZ", -1f));
			endPos  = new Vector3(xml.GetAttributeFloat("endX", -1f), xml.GetAttributeFloat("endY", -1f), xml.GetAttributeFloat("endZ", -1f));
			// Both timing values read as -1 when absent, so 0 and "not given" stay
			// distinguishable.
			moveStartTime = xml.GetAttributeInt("moveStartTime", -1); 
			moveTime = xml.GetAttributeInt("moveTime", -1);
		}
	}


	public class UISkillSoundVO : BaseEffectDataVO
	{
		public string SoundID;  

        public UISkillSoundVO()
            : base("uisound")
        {
        }

		public override void ParseDataInternal(XElement xml)
		{
			// The sound attribute name is the inherited TypeStrSound member.
			SoundID = xml.GetAttributeStr(TypeStrSound);
		}
	}


    public class UIBuffVO : BaseEffectDataVO
    {
        public int BuffStatusEffectId = 0; //BUFF图标
        public bool isLeader=false;

        public UIBuffVO()
            : base("uibuff")
        {
        }

        public override void ParseDataInternal(XElement xml)
        {
            BuffStatusEffectId = xml.GetAttributeInt("buffStatusID", -1);
            // Unlike UIMoveEffectVO, a missing sprite is not treated as leader here: only the
            // exact value "leader" sets isLeader.
            isLeader = xml.GetAttributeStr("sprite") == "leader";
        }
    }

    public class RotateEffectVO : BaseEffectDataVO
    {
        public int offsetY;     // 闪光特效的位置y偏移
        public int ySpeed;     // 闪光特效的上下频率
        public int maxY;     // 闪光特效的上下距离
        public int radius;     // 闪光特效的转圈半径
        public int aSpeed;     // 闪光特效的转圈频率
        public string assetName;

        public RotateEffectVO()
            : base("RotateEffect")
        {
        }

        public override void ParseDataInternal(XElement xml)
        {
            assetName = xml.GetAttributeStr("ResName");

            // Every numeric rotation setting reads as -1 when its attribute is absent.
            offsetY = xml.GetAttributeInt("offsetY", -1);
            ySpeed = xml.GetAttributeInt("ySpeed", -1);
            maxY = xml.GetAttributeInt("maxY", -1);
            radius = xml.GetAttributeInt("radius", -1);
            aSpeed = xml.GetAttributeInt("aSpeed", -1);
        }
    }


    /// <summary>
    /// Parameter set parsed under the type "ActPrepare_1". ActPrepare_2_VO reads the same attribute
    /// names into the same fields and differs only in its type string.
    /// </summary>
    public class ActPrepare_1_VO : BaseEffectDataVO
    {
        public int IntParam1;
        public int IntParam2;
        public int IntParam3;
        public int IntParam4;
        public int IntParam5;
        public float FloatParam1;
        public float FloatParam2;
        public string assetName;
        public string StringParam1;
        public string StringParam2;
        public string StringParam3;

        public ActPrepare_1_VO()
            : base("ActPrepare_1")
        {
        }

        public override void ParseDataInternal(XElement xml)
        {
            assetName = xml.GetAttributeStr("ResName");

            IntParam1 = xml.GetAttributeInt("IntParam1", -1);
            IntParam2 = xml.GetAttributeInt("IntParam2", -1);
            IntParam3 = xml.GetAttributeInt("IntParam3", -1);
            IntParam4 = xml.GetAttributeInt("IntParam4", -1);
            IntParam5 = xml.GetAttributeInt("IntParam5", -1);
            // The int -1 passed as default becomes -1f for the float fields.
            FloatParam1 = xml.GetAttributeFloat("FloatParam1", -1);
            FloatParam2 = xml.GetAttributeFloat("FloatParam2", -1);
            StringParam1 = xml.GetAttributeStr("StringParam1");
            StringParam2 = xml.GetAttributeStr("StringParam2");
            StringParam3 = xml.GetAttributeStr("StringParam3");
        }
    }

    public class ActPrepare_2_VO : BaseEffectDataVO
    {
        public int IntParam1;
        public int IntParam2;
        public int IntParam3;
        public int IntParam4;
        public int IntParam5;
        public float FloatParam1;
        public float FloatParam2;
        public string assetName;
        public string StringParam1;
        public string StringParam2;
        public string StringParam3;

        public ActPrepare_2_VO()
            : base("ActPrepare_2")
        {
		}

        /// <summary>
        /// Same parsing as ActPrepare_1_VO: -1 for missing numbers, and the three strings are read
        /// as they stand.
        /// </summary>
        public override void ParseDataInternal(XElement xml)
        {
            assetName = xml.GetAttributeStr("ResName");

            IntParam1 = xml.GetAttributeInt("IntParam1", -1);
            IntParam2 = xml.GetAttributeInt("IntParam2", -1);
            IntParam3 = xml.GetAttributeInt("IntParam3", -1);
            IntParam4 = xml.GetAttributeInt("IntParam4", -1);
            IntParam5 = xml.GetAttributeInt("IntParam5", -1);
            FloatParam1 = xml.GetAttributeFloat("FloatParam1", -1);
            FloatParam2 = xml.GetAttributeFloat("FloatParam2", -1);
            StringParam1 = xml.GetAttributeStr("StringParam1");
            StringParam2 = xml.GetAttributeStr("StringParam2");
            StringParam3 = xml.GetAttributeStr("StringParam3");
        }
    }
}
