/*
 * Wraps one record of a FlatBuffers occupation table and exposes its columns as lazily read,
 * cached properties, plus static helpers that find records through
 * FlatBufferVO<OccupationVO>.Instance. Once __init points the wrapper at a table position in a
 * buffer, each raw property reads its field on first access and stores it in a matching m-prefixed
 * field. The sentinels int.MinValue, null, float.MinValue or Vector3.zero mean "not read yet".
 * Many string columns hold several values separated by '|' (preset images use ','), and the
 * per-sex getters split them once, cache the array and pick the entry for the given index. Records
 * with BranchID 0 count as main occupations, and records with a nonzero BranchID count as branches
 * grouped under their main record by InitialID; every table scan here relies on that split.
 */
namespace AldaRix.GameLogic
{
    using FlatBuffers;
    using System;
    using ZalbeRia;

    /// <summary>
    /// Implements IFlatbufferObject, so an instance is a view over a shared buffer: accessors read
    /// from __p at call time and copy a value into their cache field only on first read.
    /// </summary>
    public class OccupationVO : IFlatbufferObject
    {
        /// <summary>
        /// Table cursor holding the buffer and bb_pos, both set by __init. Every raw accessor
        /// resolves its vtable slot through it, so it must be initialised before any property is
        /// read.
        /// </summary>
        public Table __p;
        /// <summary>
        /// Parsed caches for multi-value columns. Each stays null until its property is first read,
        /// then holds the split or converted result for the life of the instance.
        /// </summary>
        public int[] _intXJface;
        public int[] _intCJSequenceBP;
        public int[] _intCJUITime;
        /// <summary>
        /// String-array caches behind the StrArr… properties. The Get…(sex) methods index into them
        /// instead of splitting the column again on every call.
        /// </summary>
        public string[] _strArrCrolemodel;
        public string[] _strArrChaticon;
        public string[] _strArrTeamBust;
        public string[] _strArrSimpleModelBP;
        public string[] _strArrModel;
        public string[] _strArrCenterPoint;
        public string[] _strArrFacePoint;
        public string[] _strArrBodyPoint;
        public string[] _strArrPresetImage;
        public string[] _strArrGazeHeadAngle1;
        public string[] _strArrGazeEyeAngle1;
        public string[] _strArrRootpath;
        public string[] _strArrArenaPic;
        public string[] _strArrKnowledgeAwardPicture;
        public string[] _strArrJobChooseImage;
        public string[] _strArrJobShowImage;
        /// <summary>
        /// Branch list built once by getBranchVo and returned as the same list object on every
        /// later call.
        /// </summary>
        public System.Collections.Generic.List<OccupationVO> listBranchVo;
        /// <summary>
        /// Per-sex groups of SkillVideoShow (outer split on '|', inner split on ';'), built once by
        /// GetSkillVideoShowArray.
        /// </summary>
        public System.Collections.Generic.List<string[]> mSkillVideoShowList;
        /// <summary>
        /// Integer column caches start at int.MinValue, which the matching property treats as
        /// unread. After the first read they hold the stored value, or 0 when the record omits the
        /// field.
        /// </summary>
        public int mID = -2147483648;
        /// <summary>
        /// String column caches use null as the unread marker. An omitted field also reads back as
        /// null, so such a field is looked up in the vtable again on every access.
        /// </summary>
        public string mOccupationName;
        public int mIndexID = -2147483648;
        public int mInitialID = -2147483648;
        public int mBranchID = -2147483648;
        public string mFiveJobpic;
        public string mJobpic;
        public string mActivation;
        public string mCRoleUIAct;
        public string mRoleListjobpic;
        public string mRoleListactivation;
        public string mBigjobpic;
        public string mUIJobPic;
        public string mChaticon;
        public string mTeamBust;
        public string mJobdes;
        public string mCrolemodel;
        public int mCJface = -2147483648;
        public string mCJact;
        public string mCJSequenceBP;
        public string mCJUITime;
        public string mSimpleModelBP;
        public string mModel;
        public int mNRface = -2147483648;
        public string mCenterPoint;
        public string mFacePoint;
        public string mBodyPoint;
        public string mNielianact;
        public string mPresetImage;
        public string mXJface;
        public string mShowact;
        public string mGazeHeadAngle1;
        public string mGazeEyeAngle1;
        public string mRootpath;
        public string mRootpath2;
        public string mEquipWardrobeModle;
        public string mAngelEquipWardrobeModle;
        public string mEquipWardrobeModlePath;
        public string mAnime;
        public int mLive = -2147483648;
        public int mPower = -2147483648;
        public int mControl = -2147483648;
        public int mOperation = -2147483648;
        public string mDftSkills;
        public int mNormSkills = -2147483648;
        public string mWalkSpeed;
        public string mSlowRunSpeed;
        public string mSafeRunSpeed;
        public string mRunSpeed;
        public string mYTLDSRunSpeed;
        public int mOpenAnim = -2147483648;
        public int mEnterPubAnim = -2147483648;
        public int mVictoryShow = -2147483648;
        public string mArenaPic;
        public string mArenaOccupationPic;
        public string mKnowledgeAwardPicture;
        public int mDamageType = -2147483648;
        public string mJobSkills;
        public string mJobChooseImage;
        public string mJobShowImage;
        public string mFashionPath;
        public string mTenDayOffset;
        public string mPetZhaoHuanOffset;
        public string mElementType;
        public int mGender = -2147483648;
        public int mDefaultSelectGender = -2147483648;
        public int mFuBenID = -2147483648;
        public int mTransformID = -2147483648;
        public string mRolePassiveSkillID;
        public int mShowTips = -2147483648;
        public string mSkillVideoShow;
        public string mFubenTransformID;
        public string mOccTransBust;
        /// <summary>
        /// Double wrappers built from the string speed columns on first access; null means the
        /// column has not been converted yet.
        /// </summary>
        public MemSafeDouble mwalkSpeed;
        public MemSafeDouble mrunSpeed;
        public MemSafeDouble mslowRunSpeed;
        public MemSafeDouble msafeRunSpeed;
        public MemSafeDouble mYTLDS_RunSpeed;
        /// <summary>
        /// Integer form of JobSkills, filled by the jobSkills property.
        /// </summary>
        public int[] mjobSkills;
        /// <summary>
        /// float.MinValue marks a gaze range as unparsed. ParseIntRange writes the Min and Max of a
        /// pair together through ref parameters, so one parse fills both fields.
        /// </summary>
        public float mUIGazeHeadAngleMin = -3.40282347E+38f;
        public float mUIGazeHeadAngleMax = -3.40282347E+38f;
        public float mUIGazeEyeAngleMin = -3.40282347E+38f;
        public float mUIGazeEyeAngleMax = -3.40282347E+38f;
        /// <summary>
        /// Offsets parsed from comma-separated columns. Vector3.zero serves both as the starting
        /// value and as the unparsed marker.
        /// </summary>
        public Vector3 mtenDayOffset = Vector3.zero;
        public Vector3 mpetZhaoHuanOffset = Vector3.zero;
        /// <summary>
        /// Lists built from RolePassiveSkillID and FubenTransformID. They stay null whenever the
        /// source column gives nothing usable.
        /// </summary>
        public System.Collections.Generic.List<int> mPassiveSkillList;
        public System.Collections.Generic.List<int> mTransformIDList;
        /// <summary>
        /// Indexed by ShowTips - 1 in GetOccTypeImagePath, so the order of these four entries
        /// decides which ShowTips value (1 to 4) selects which path.
        /// </summary>
        public static string[] OccTypePath = new string[] { "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/JiNeng_BiaoQian4_png", "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/JiNeng_BiaoQian_png", "/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/JiNeng_BiaoQian2_png", "PaperSprite'/Game/UI/Atlas/0_20/UI_Content_Zh/WenBen3/Frames/JiNeng_BiaoQian3_png" };
        /// <summary>
        /// Cache behind _OccTransBust, which feeds GetOccTransBust.
        /// </summary>
        public string[] _occTransBust;

        /// <summary>
        /// Parses JobSkills once. A missing or empty column gives a zero-length array; otherwise
        /// ConvertExt.String2IntArray splits the column on ','. The empty case also stores a
        /// non-null array, so the null check stops later calls from re-checking the column.
        /// </summary>
        public int[] jobSkills
        {
            get
            {
                if (this.mjobSkills == null)
                {
                    this.mjobSkills = string.IsNullOrEmpty(this.JobSkills) ? new int[0] : ConvertExt.String2IntArray(this.JobSkills, ',');
                }
                return this.mjobSkills;
            }
        }

        /// <summary>
        /// Splits OccTransBust on '|' on first access and keeps the array; for "a|b" the cache
        /// holds {"a","b"}, and GetOccTransBust picks an entry by sex index.
        /// </summary>
        public string[] _OccTransBust
        {
            get
            {
                if (this._occTransBust == null)
                {
                    this._occTransBust = this.OccTransBust.Split(new char[] { '|' });
                }
                return this._occTransBust;
            }
        }

        /// <summary>
        /// createRoleForward, selectPresetForward, WeaponAssetRootPath and FashionAssetRootPath are
        /// plain aliases. Each returns one raw column unchanged, so it shares that column's cache
        /// and its 0 or null result for an omitted field.
        /// </summary>
        public int createRoleForward
        {
            get => 
                this.CJface;
        }

        public int selectPresetForward
        {
            get => 
                this.NRface;
        }

        public string WeaponAssetRootPath
        {
            get => 
                this.Rootpath2;
        }

        public string FashionAssetRootPath
        {
            get => 
                this.FashionPath;
        }

        /// <summary>
        /// All StrArr… properties from here on follow one shape: split the raw column once on the
        /// first read, keep the array, and let the matching Get…(sex) method choose an entry. For
        /// "x|y" the cache holds {"x","y"}.
        /// </summary>
        public string[] StrArrArenaPic
        {
            get
            {
                if (this._strArrArenaPic == null)
                {
                    this._strArrArenaPic = this.ArenaPic.Split(new char[] { '|' });
                }
                return this._strArrArenaPic;
            }
        }

        public string[] StrArrBodyPoint
        {
            get
            {
                if (this._strArrBodyPoint == null)
                {
                    this._strArrBodyPoint = this.BodyPoint.Split(new char[] { '|' });
                }
                return this._strArrBodyPoint;
            }
        }

        public string[] StrArrCenterPoint
        {
            get
            {
                if (this._strArrCenterPoint == null)
                {
                    this._strArrCenterPoint = this.CenterPoint.Split(new char[] { '|' });
                }
                return this._strArrCenterPoint;
            }
        }

        public string[] StrArrChaticon
        {
            get
            {
                if (this._strArrChaticon == null)
                {
                    this._strArrChaticon = this.Chaticon.Split(new char[] { '|' });
                }
                return this._strArrChaticon;
            }
        }

        public string[] StrArrCrolemodel
        {
            get
            {
                if (this._strArrCrolemodel == null)
                {
                    this._strArrCrolemodel = this.Crolemodel.Split(new char[] { '|' });
                }
                return this._strArrCrolemodel;
            }
        }

        public string[] StrArrFacePoint
        {
            get
            {
                if (this._strArrFacePoint == null)
                {
                    this._strArrFacePoint = this.FacePoint.Split(new char[] { '|' });
                }
                return this._strArrFacePoint;
            }
        }

        public string[] StrArrGazeEyeAngle1
        {
            get
            {
                if (this._strArrGazeEyeAngle1 == null)
                {
                    this._strArrGazeEyeAngle1 = this.GazeEyeAngle1.Split(new char[] { '|' });
                }
                return this._strArrGazeEyeAngle1;
            }
        }

        public string[] StrArrGazeHeadAngle1
        {
            get
            {
                if (this._strArrGazeHeadAngle1 == null)
                {
                    this._strArrGazeHeadAngle1 = this.GazeHeadAngle1.Split(new char[] { '|' });
                }
                return this._strArrGazeHeadAngle1;
            }
        }

        public string[] StrArrJobChooseImage
        {
            get
            {
                if (this._strArrJobChooseImage == null)
                {
                    this._strArrJobChooseImage = this.JobChooseImage.Split(new char[] { '|' });
                }
                return this._strArrJobChooseImage;
            }
        }

        public string[] StrArrJobShowImage
        {
            get
            {
                if (this._strArrJobShowImage == null)
                {
                    this._strArrJobShowImage = this.JobShowImage.Split(new char[] { '|' });
                }
                return this._strArrJobShowImage;
            }
        }

        public string[] StrArrKnowledgeAwardPicture
        {
            get
            {
                if (this._strArrKnowledgeAwardPicture == null)
                {
                    this._strArrKnowledgeAwardPicture = this.KnowledgeAwardPicture.Split(new char[] { '|' });
                }
                return this._strArrKnowledgeAwardPicture;
            }
        }

        public string[] StrArrModel
        {
            get
            {
                if (this._strArrModel == null)
                {
                    this._strArrModel = this.Model.Split(new char[] { '|' });
                }
                return this._strArrModel;
            }
        }

        /// <summary>
        /// Unlike its neighbours, this column is split on ',' rather than '|', so PresetImage
        /// entries are comma-separated per sex index.
        /// </summary>
        public string[] StrArrPresetImage
        {
            get
            {
                if (this._strArrPresetImage == null)
                {
                    this._strArrPresetImage = this.PresetImage.Split(new char[] { ',' });
                }
                return this._strArrPresetImage;
            }
        }

        public string[] StrArrRootpath
        {
            get
            {
                if (this._strArrRootpath == null)
                {
                    this._strArrRootpath = this.Rootpath.Split(new char[] { '|' });
                }
                return this._strArrRootpath;
            }
        }

        public string[] StrArrSimpleModelBP
        {
            get
            {
                if (this._strArrSimpleModelBP == null)
                {
                    this._strArrSimpleModelBP = this.SimpleModelBP.Split(new char[] { '|' });
                }
                return this._strArrSimpleModelBP;
            }
        }

        public string[] StrArrTeamBust
        {
            get
            {
                if (this._strArrTeamBust == null)
                {
                    this._strArrTeamBust = this.TeamBust.Split(new char[] { '|' });
                }
                return this._strArrTeamBust;
            }
        }

        public MemSafeDouble walkSpeed
        {
            get
            {
                if (this.mwalkSpeed == null)
                {
                    this.mwalkSpeed = new MemSafeDouble(0.0);
                    this.mwalkSpeed.Value = Convert.ToDouble(this.WalkSpeed);
                }
                return this.mwalkSpeed;
            }
        }

        /// <summary>
        /// Same lazy conversion for RunSpeed; for example "6.5" becomes 6.5 on the first read.
        /// </summary>
        public MemSafeDouble runSpeed
        {
            get
            {
                if (this.mrunSpeed == null)
                {
                    this.mrunSpeed = new MemSafeDouble(0.0);
                    this.mrunSpeed.Value = Convert.ToDouble(this.RunSpeed);
                }
                return this.mrunSpeed;
            }
        }

        /// <summary>
        /// Same lazy conversion for SlowRunSpeed.
        /// </summary>
        public MemSafeDouble slowRunSpeed
        {
            get
            {
                if (this.mslowRunSpeed == null)
                {
                    this.mslowRunSpeed = new MemSafeDouble(0.0);
                    this.mslowRunSpeed.Value = Convert.ToDouble(this.SlowRunSpeed);
                }
                return this.mslowRunSpeed;
            }
        }

        /// <summary>
        /// Same lazy conversion for SafeRunSpeed.
        /// </summary>
        public MemSafeDouble safeRunSpeed
        {
            get
            {
                if (this.msafeRunSpeed == null)
                {
                    this.msafeRunSpeed = new MemSafeDouble(0.0);
                    this.msafeRunSpeed.Value = Convert.ToDouble(this.SafeRunSpeed);
                }
                return this.msafeRunSpeed;
            }
        }

        /// <summary>
        /// Same lazy conversion for YTLDSRunSpeed.
        /// </summary>
        public MemSafeDouble YTLDS_RunSpeed
        {
            get
            {
                if (this.mYTLDS_RunSpeed == null)
                {
                    this.mYTLDS_RunSpeed = new MemSafeDouble(0.0);
                    this.mYTLDS_RunSpeed.Value = Convert.ToDouble(this.YTLDSRunSpeed);
                }
                return this.mYTLDS_RunSpeed;
            }
        }

        /// <summary>
        /// Parses XJface once with ConvertExt.String2IntArray on '|'; the integers feed
        /// selectRoleForward.
        /// </summary>
        public int[] IntXJface
        {
            get
            {
                if (this._intXJface == null)
                {
                    this._intXJface = ConvertExt.String2IntArray(this.XJface, '|');
                }
                return this._intXJface;
            }
        }

        /// <summary>
        /// Picks an integer by sex index from IntXJface. For "90|180", sex 1 gives 180, while sex 2
        /// or -1 falls back to entry 0 and gives 90. When the parsed array is null or empty, the
        /// fixed value 170 is returned.
        /// </summary>
        public int selectRoleForward(int sex)
        {
            int[] _intXJface = this.IntXJface;
            if ((_intXJface != null) && (_intXJface.Length > 0))
            {
                if ((sex < 0) || (sex >= _intXJface.Length))
                {
                    return _intXJface[0];
                }
                return _intXJface[sex];
            }
            return 170;
        }

        /// <summary>
        /// Cached '|' parse of CJSequenceBP into integers for GetCJSequenceBP.
        /// </summary>
        public int[] IntCJSequenceBP
        {
            get
            {
                if (this._intCJSequenceBP == null)
                {
                    this._intCJSequenceBP = ConvertExt.String2IntArray(this.CJSequenceBP, '|');
                }
                return this._intCJSequenceBP;
            }
        }

        /// <summary>
        /// Same index rule as selectRoleForward: an out-of-range sex uses entry 0, and a null or
        /// empty parse returns 30102.
        /// </summary>
        public int GetCJSequenceBP(int sex)
        {
            int[] intCJSequenceBP = this.IntCJSequenceBP;
            if ((intCJSequenceBP != null) && (intCJSequenceBP.Length > 0))
            {
                if ((sex < 0) || (sex >= intCJSequenceBP.Length))
                {
                    return intCJSequenceBP[0];
                }
                return intCJSequenceBP[sex];
            }
            return 30102;
        }

        /// <summary>
        /// Cached '|' parse of CJUITime into integers for GetCJUITime.
        /// </summary>
        public int[] IntCJUITime
        {
            get
            {
                if (this._intCJUITime == null)
                {
                    this._intCJUITime = ConvertExt.String2IntArray(this.CJUITime, '|');
                }
                return this._intCJUITime;
            }
        }

        /// <summary>
        /// Same index rule: an out-of-range sex uses entry 0, and a null or empty parse returns
        /// 0x1f40.
        /// </summary>
        public int GetCJUITime(int sex)
        {
            int[] intCJUITime = this.IntCJUITime;
            if ((intCJUITime != null) && (intCJUITime.Length > 0))
            {
                if ((sex < 0) || (sex >= intCJUITime.Length))
                {
                    return intCJUITime[0];
                }
                return intCJUITime[sex];
            }
            return 0x1f40;
        }

        /// <summary>
        /// Returns the Crolemodel entry for the sex index from the split cache. A negative index or
        /// one past the end uses entry 0, and the literal path is returned when the array is null
        /// or empty. The getters down to GetJobShowImage apply the same three-way rule to their own
        /// columns.
        /// </summary>
        public string GetCrolemodel(int sex)
        {
            string[] strArrCrolemodel = this.StrArrCrolemodel;
            if ((strArrCrolemodel != null) && (strArrCrolemodel.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrCrolemodel.Length))
                {
                    return strArrCrolemodel[0];
                }
                return strArrCrolemodel[sex];
            }
            return "/Game/Prefabs/Model/Character/FS_CJ.FS_CJ_C";
        }

        /// <summary>
        /// Chaticon entry by sex index; GetHeadIcon reaches this through a table lookup.
        /// </summary>
        public string GetChaticon(int sex)
        {
            string[] strArrChaticon = this.StrArrChaticon;
            if ((strArrChaticon != null) && (strArrChaticon.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrChaticon.Length))
                {
                    return strArrChaticon[0];
                }
                return strArrChaticon[sex];
            }
            return "/Game/UI/Atlas/0_20/ChatNew/Frames/Chat_PlayerIcon2_png";
        }

        /// <summary>
        /// TeamBust entry by sex index; GetOccBgPath reaches this through a table lookup.
        /// </summary>
        public string GetTeamBust(int sex)
        {
            string[] strArrTeamBust = this.StrArrTeamBust;
            if ((strArrTeamBust != null) && (strArrTeamBust.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrTeamBust.Length))
                {
                    return strArrTeamBust[0];
                }
                return strArrTeamBust[sex];
            }
            return "/Game/UI/Atlas/0_20/Feature_Image/ZuDui_jiaose_di2_fashi.ZuDui_jiaose_di2_fashi";
        }

        /// <summary>
        /// SimpleModelBP entry by sex index under the same fallback rule.
        /// </summary>
        public string GetSimpleModelBP(int sex)
        {
            string[] strArrSimpleModelBP = this.StrArrSimpleModelBP;
            if ((strArrSimpleModelBP != null) && (strArrSimpleModelBP.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrSimpleModelBP.Length))
                {
                    return strArrSimpleModelBP[0];
                }
                return strArrSimpleModelBP[sex];
            }
            return "/Game/Prefabs/Model/Character/FS_Simple.FS_Simple_C";
        }

        /// <summary>
        /// Model entry by sex index under the same fallback rule.
        /// </summary>
        public string GetModel(int sex)
        {
            string[] strArrModel = this.StrArrModel;
            if ((strArrModel != null) && (strArrModel.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrModel.Length))
                {
                    return strArrModel[0];
                }
                return strArrModel[sex];
            }
            return "/Game/Prefabs/Model/Character/FS.FS_C";
        }

        /// <summary>
        /// CenterPoint entry by sex index; the fallback is a plain name rather than a path.
        /// </summary>
        public string GetCenterPoint(int sex)
        {
            string[] strArrCenterPoint = this.StrArrCenterPoint;
            if ((strArrCenterPoint != null) && (strArrCenterPoint.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrCenterPoint.Length))
                {
                    return strArrCenterPoint[0];
                }
                return strArrCenterPoint[sex];
            }
            return "RolePoint";
        }

        /// <summary>
        /// FacePoint entry by sex index under the same fallback rule.
        /// </summary>
        public string GetFacePoint(int sex)
        {
            string[] strArrFacePoint = this.StrArrFacePoint;
            if ((strArrFacePoint != null) && (strArrFacePoint.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrFacePoint.Length))
                {
                    return strArrFacePoint[0];
                }
                return strArrFacePoint[sex];
            }
            return "OffsetRolePoint";
        }

        /// <summary>
        /// BodyPoint entry by sex index under the same fallback rule.
        /// </summary>
        public string GetBodyPoint(int sex)
        {
            string[] strArrBodyPoint = this.StrArrBodyPoint;
            if ((strArrBodyPoint != null) && (strArrBodyPoint.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrBodyPoint.Length))
                {
                    return strArrBodyPoint[0];
                }
                return strArrBodyPoint[sex];
            }
            return "RolePoint3";
        }

        /// <summary>
        /// Indexes the comma-split PresetImage cache, so "a,b" with sex 1 returns "b".
        /// </summary>
        public string GetPresetImage(int sex)
        {
            string[] strArrPresetImage = this.StrArrPresetImage;
            if ((strArrPresetImage != null) && (strArrPresetImage.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrPresetImage.Length))
                {
                    return strArrPresetImage[0];
                }
                return strArrPresetImage[sex];
            }
            return "/Game/UI/Atlas/0_20/DoughFaces/Frames/NieLian_FaShi01_png.NieLian_FaShi01_png|/Game/UI/Atlas/0_20/DoughFaces/Frames/NieLian_FaShi02_png.NieLian_FaShi02_png|/Game/UI/Atlas/0_20/DoughFaces/Frames/NieLian_FaShi03_png.NieLian_FaShi03_png";
        }

        /// <summary>
        /// Returns one "begin,end" string for the sex index. UIGazeHeadAngleMin and Max pass it to
        /// ParseIntRange, and the fallback "-40,60" parses to -40 and 60.
        /// </summary>
        public string GetGazeHeadAngle1(int sex)
        {
            string[] strArrGazeHeadAngle = this.StrArrGazeHeadAngle1;
            if ((strArrGazeHeadAngle != null) && (strArrGazeHeadAngle.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrGazeHeadAngle.Length))
                {
                    return strArrGazeHeadAngle[0];
                }
                return strArrGazeHeadAngle[sex];
            }
            return "-40,60";
        }

        /// <summary>
        /// Eye-angle counterpart of GetGazeHeadAngle1, feeding UIGazeEyeAngleMin and Max in the
        /// same "begin,end" form.
        /// </summary>
        public string GetGazeEyeAngle1(int sex)
        {
            string[] strArrGazeEyeAngle = this.StrArrGazeEyeAngle1;
            if ((strArrGazeEyeAngle != null) && (strArrGazeEyeAngle.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrGazeEyeAngle.Length))
                {
                    return strArrGazeEyeAngle[0];
                }
                return strArrGazeEyeAngle[sex];
            }
            return "-40,60";
        }

        /// <summary>
        /// Rootpath entry by sex index; EquipAssetRootPath is an alias for this method.
        /// </summary>
        public string GetRootpath(int sex)
        {
            string[] strArrRootpath = this.StrArrRootpath;
            if ((strArrRootpath != null) && (strArrRootpath.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrRootpath.Length))
                {
                    return strArrRootpath[0];
                }
                return strArrRootpath[sex];
            }
            return "/Game/ArtResources/Character/PC/Equip/FS/Mesh|/Game/ArtResources/Character/PC/Equip/NFS/Mesh";
        }

        /// <summary>
        /// ArenaPic entry by sex index; GetArenaPlayerIconByOccupation reaches this through a table
        /// lookup.
        /// </summary>
        public string GetArenaPic(int sex)
        {
            string[] strArrArenaPic = this.StrArrArenaPic;
            if ((strArrArenaPic != null) && (strArrArenaPic.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrArenaPic.Length))
                {
                    return strArrArenaPic[0];
                }
                return strArrArenaPic[sex];
            }
            return "/Game/UI/Atlas/0_20/Feature_Image/FaShi.FaShi|/Game/UI/Atlas/0_20/Feature_Image/GongJianShou.GongJianShou";
        }

        /// <summary>
        /// KnowledgeAwardPicture entry by sex index under the same fallback rule.
        /// </summary>
        public string GetKnowledgeAwardPicture(int sex)
        {
            string[] strArrKnowledgeAwardPicture = this.StrArrKnowledgeAwardPicture;
            if ((strArrKnowledgeAwardPicture != null) && (strArrKnowledgeAwardPicture.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrKnowledgeAwardPicture.Length))
                {
                    return strArrKnowledgeAwardPicture[0];
                }
                return strArrKnowledgeAwardPicture[sex];
            }
            return "/Game/UI/Atlas/0_20/UI_Content_Zh/CSL_zhongjijiangli.CSL_zhongjijiangli|/Game/UI/Atlas/0_20/UI_Content_Zh/CSL_zhongjijiangli2.CSL_zhongjijiangli2";
        }

        /// <summary>
        /// JobChooseImage entry by sex index; the column itself is split on '|'.
        /// </summary>
        public string GetJobChooseImage(int sex)
        {
            string[] strArrJobChooseImage = this.StrArrJobChooseImage;
            if ((strArrJobChooseImage != null) && (strArrJobChooseImage.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrJobChooseImage.Length))
                {
                    return strArrJobChooseImage[0];
                }
                return strArrJobChooseImage[sex];
            }
            return "/Game/UI/Atlas/0_20/Feature_Image/ZhuanZhi_MoDaoShi.ZhuanZhi_MoDaoShi,/Game/UI/Atlas/0_20/Feature_Image/ZhuanZhi_ShengSheShou.ZhuanZhi_ShengSheShou";
        }

        /// <summary>
        /// JobShowImage entry by sex index under the same fallback rule.
        /// </summary>
        public string GetJobShowImage(int sex)
        {
            string[] strArrJobShowImage = this.StrArrJobShowImage;
            if ((strArrJobShowImage != null) && (strArrJobShowImage.Length > 0))
            {
                if ((sex < 0) || (sex >= strArrJobShowImage.Length))
                {
                    return strArrJobShowImage[0];
                }
                return strArrJobShowImage[sex];
            }
            return "/Game/UI/Atlas/0_20/Feature_Image/ZhuanZhi_XunYouZhe";
        }

        /// <summary>
        /// Delegates to GetRootpath, so the same index and fallback rules apply.
        /// </summary>
        public string EquipAssetRootPath(int sex) => 
            this.GetRootpath(sex);

        /// <summary>
        /// Returns the record's InitialID, the value that getBranchVo uses to tie branch records to
        /// their main record. An unknown id returns 0.
        /// </summary>
        public static int GetOccById(int OccId)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(OccId);
            if (data != null)
            {
                return data.InitialID;
            }
            return 0;
        }

        /// <summary>
        /// Returns 9 only when the record exists and its DamageType is 2. Every other case returns
        /// 7, including an unknown id.
        /// </summary>
        public static int GetOccShowExtPropIndexById(int OccId)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(OccId);
            if ((data != null) && (data.DamageType == 2))
            {
                return 9;
            }
            return 7;
        }

        /// <summary>
        /// Scans the whole table and collects records with a nonzero BranchID whose InitialID
        /// equals occEnum. A new list is built on each call, and its order follows the dictionary's
        /// enumeration. Main records (BranchID 0) are left out even when their InitialID matches.
        /// </summary>
        public static System.Collections.Generic.List<OccupationVO> GetBranchVoByOccEnum(int occEnum)
        {
            System.Collections.Generic.List<OccupationVO> list = new System.Collections.Generic.List<OccupationVO>();
            System.Collections.Generic.Dictionary<int, OccupationVO> data = FlatBufferVO<OccupationVO>.Instance.GetData("");
            System.Collections.Generic.Dictionary<int, OccupationVO>.Enumerator enumerator = data.GetEnumerator();
            while (enumerator.MoveNext())
            {
                OccupationVO current = enumerator.Current.Value;
                if ((current.BranchID != 0) && (current.InitialID == occEnum))
                {
                    list.Add(current);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns IndexID for a known id. For an unknown id it falls through to GetOccById, which
        /// repeats the lookup, finds nothing and returns 0, so the result is 0.
        /// </summary>
        public static int GetOccArrayIndexById(int OccId)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(OccId);
            if (data != null)
            {
                return data.IndexID;
            }
            return GetOccById(OccId);
        }

        /// <summary>
        /// BranchID of the record. An unknown id also returns 0, the same value a main occupation
        /// returns, so the result alone cannot tell the two apart.
        /// </summary>
        public static int GetOccBranchIDById(int OccId)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(OccId);
            if (data != null)
            {
                return data.BranchID;
            }
            return 0;
        }

        /// <summary>
        /// Localized name through OccupationName_Language, or string.Empty for an unknown id.
        /// </summary>
        public static string GetNameById(int OccId)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(OccId);
            if (data != null)
            {
                return data.OccupationName_Language();
            }
            return string.Empty;
        }

        /// <summary>
        /// Instance form of GetBranchVoByOccEnum. A main record (BranchID 0) collects every branch
        /// record that shares its InitialID, while a branch record gets an empty list. Either
        /// result is cached in listBranchVo on the first call, so table changes made afterwards do
        /// not reach this instance.
        /// </summary>
        public System.Collections.Generic.List<OccupationVO> getBranchVo()
        {
            if (this.listBranchVo != null)
            {
                return this.listBranchVo;
            }
            // The list is assigned before the BranchID check so that a branch record also caches
            // its empty result and takes the early return on every later call.
            this.listBranchVo = new System.Collections.Generic.List<OccupationVO>();
            if (this.BranchID != 0)
            {
                return this.listBranchVo;
            }
            System.Collections.Generic.Dictionary<int, OccupationVO> data = FlatBufferVO<OccupationVO>.Instance.GetData("");
            System.Collections.Generic.Dictionary<int, OccupationVO>.Enumerator enumerator = data.GetEnumerator();
            while (enumerator.MoveNext())
            {
                OccupationVO current = enumerator.Current.Value;
                if ((current.InitialID == this.InitialID) && (current.BranchID != 0))
                {
                    this.listBranchVo.Add(current);
                }
            }
            return this.listBranchVo;
        }

        /// <summary>
        /// Collects every record with BranchID 0 into a new list; its Count equals GetMaxOccuSize.
        /// </summary>
        public static System.Collections.Generic.List<OccupationVO> getMainOccVo()
        {
            System.Collections.Generic.List<OccupationVO> list = new System.Collections.Generic.List<OccupationVO>();
            System.Collections.Generic.Dictionary<int, OccupationVO> data = FlatBufferVO<OccupationVO>.Instance.GetData("");
            System.Collections.Generic.Dictionary<int, OccupationVO>.Enumerator enumerator = data.GetEnumerator();
            while (enumerator.MoveNext())
            {
                OccupationVO current = enumerator.Current.Value;
                if (current.BranchID == 0)
                {
                    list.Add(current);
                }
            }
            return list;
        }

        /// <summary>
        /// Removes in place every entry whose ID equals occEnumId. Walking from the end keeps the
        /// indexes of unvisited entries valid after RemoveAt: for IDs [3,5,5] and occEnumId 5,
        /// index 2 and then index 1 are removed, leaving [3]. A null or empty list is left
        /// untouched.
        /// </summary>
        public static void RemovecVoByOcc(System.Collections.Generic.List<OccupationVO> listOccVo, int occEnumId)
        {
            if ((listOccVo != null) && (listOccVo.Count > 0))
            {
                for (int i = listOccVo.Count - 1; i >= 0; i--)
                {
                    if (listOccVo[i].ID == occEnumId)
                    {
                        listOccVo.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Parses "begin,end" into the callers' float fields. "-40,60" sets outBegin to -40 and
        /// outEnd to 60 and returns true. "15" sets only outBegin and returns false, leaving outEnd
        /// unchanged. Any parts after the second are ignored.
        /// </summary>
        public static bool ParseIntRange(string inVal, ref float outBegin, ref float outEnd)
        {
            bool hasEnd = false;
            string[] strArray = inVal.Split(new char[] { ',' });
            if (strArray.Length > 0)
            {
                outBegin = float.Parse(strArray[0]);
            }
            if (strArray.Length > 1)
            {
                outEnd = float.Parse(strArray[1]);
                hasEnd = true;
            }
            return hasEnd;
        }

        /// <summary>
        /// Per-sex TeamBust path for an occupation id, or string.Empty when the id is unknown.
        /// </summary>
        public static string GetOccBgPath(int occ, int sex)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(occ);
            if (data != null)
            {
                return data.GetTeamBust(sex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Per-sex Chaticon path for an occupation id, or string.Empty when the id is unknown.
        /// </summary>
        public static string GetHeadIcon(int occ, int sex)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(occ);
            if (data != null)
            {
                return data.GetChaticon(sex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Per-sex ArenaPic path for an occupation id, or string.Empty when the id is unknown.
        /// </summary>
        public static string GetArenaPlayerIconByOccupation(int nOccupationId, int sex)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(nOccupationId);
            if (data != null)
            {
                return data.GetArenaPic(sex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Falls back in two steps: an unknown id uses the record with id 0, and an empty
        /// ArenaOccupationPic on the record found gives the fixed icon path. string.Empty is
        /// returned only when record 0 is missing too.
        /// </summary>
        public static string GetArenaOccupationIcon(int occ)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(occ);
            if (data == null)
            {
                data = FlatBufferVO<OccupationVO>.Instance.GetData(0);
            }
            if (data != null)
            {
                if (string.IsNullOrEmpty(data.ArenaOccupationPic))
                {
                    return "/Game/UI/Atlas/0_20/JingJiChang/Frames/JJC_Icon_Zhanshi_png.JJC_Icon_Zhanshi_png";
                }
                return data.ArenaOccupationPic;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same two-step fallback as GetArenaOccupationIcon, applied to UIJobPic with its own fixed
        /// path.
        /// </summary>
        public static string GetOccupationIcon(int occ)
        {
            OccupationVO data = FlatBufferVO<OccupationVO>.Instance.GetData(occ);
            if (data == null)
            {
                data = FlatBufferVO<OccupationVO>.Instance.GetData(0);
            }
            if (data != null)
            {
                if (string.IsNullOrEmpty(data.UIJobPic))
                {
                    return "/Game/UI/Atlas/0_20/Selectrole/Frames/ChuangJue_CTJianShi_png.ChuangJue_CTJianShi_png";
                }
                return data.UIJobPic;
            }
            return string.Empty;
        }

        /// <summary>
        /// Counts main records (BranchID 0) by walking the whole table on every call; nothing is
        /// cached.
        /// </summary>
        public static int GetMaxOccuSize()
        {
            int mainOccuCount = 0;
            System.Collections.Generic.Dictionary<int, OccupationVO> data = FlatBufferVO<OccupationVO>.Instance.GetData("");
            System.Collections.Generic.Dictionary<int, OccupationVO>.Enumerator enumerator = data.GetEnumerator();
            while (enumerator.MoveNext())
            {
                OccupationVO current = enumerator.Current.Value;
                if (current.BranchID == 0)
                {
                    mainOccuCount++;
                }
            }
            return mainOccuCount;
        }

        /// <summary>
        /// Returns the cached ID column, which is the same value used as the key in GetData lookups
        /// elsewhere in this class.
        /// </summary>
        public int GetID() => 
            this.ID;

        public void OnSwitchLangue()
        {
        }

        /// <summary>
        /// Uses the raw OccupationName column as the key for MultiLangModule.GetLangConfig. The
        /// result is not cached here, so each call repeats the lookup.
        /// </summary>
        public string OccupationName_Language() => 
            MultiLangModule.GetLangConfig(this.OccupationName);

        /// <summary>
        /// Sets the record position and buffer that every raw accessor reads from, and must run
        /// before any property is touched. It does not reset the m-prefixed caches, so values
        /// already read stay tied to the earlier position if an instance is reinitialised.
        /// </summary>
        public void __init(int _i, ByteArrayFileStream _bb)
        {
            this.__p.bb_pos = _i;
            this.__p.bb = _bb;
        }

        /// <summary>
        /// Raw accessor pattern used by every column below. __offset(slot) returns 0 when the
        /// record omits the field, and the default (0 for integers, null for strings) is then
        /// stored. Otherwise the value is read at bb_pos plus that offset. Slots run 4 + 2 × field
        /// index, so slot 4 is field 0 and slot 0x94 (148) is field 72.
        /// </summary>
        public int ID
        {
            get
            {
                if (this.mID == -2147483648)
                {
                    int offset = this.__p.__offset(4);
                    this.mID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mID;
            }
        }

        /// <summary>
        /// String columns are read with __string at the resolved position. This one is also the key
        /// passed to MultiLangModule in OccupationName_Language.
        /// </summary>
        public string OccupationName
        {
            get
            {
                if (this.mOccupationName == null)
                {
                    int offset = this.__p.__offset(6);
                    this.mOccupationName = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mOccupationName;
            }
        }

        public int IndexID
        {
            get
            {
                if (this.mIndexID == -2147483648)
                {
                    int offset = this.__p.__offset(8);
                    this.mIndexID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mIndexID;
            }
        }

        /// <summary>
        /// Shared by a main record and its branches. getBranchVo, GetBranchVoByOccEnum and
        /// GetOccById all depend on this value.
        /// </summary>
        public int InitialID
        {
            get
            {
                if (this.mInitialID == -2147483648)
                {
                    int offset = this.__p.__offset(10);
                    this.mInitialID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mInitialID;
            }
        }

        /// <summary>
        /// Every table scan in this class treats 0 as a main occupation and any other value as a
        /// branch.
        /// </summary>
        public int BranchID
        {
            get
            {
                if (this.mBranchID == -2147483648)
                {
                    int offset = this.__p.__offset(12);
                    this.mBranchID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mBranchID;
            }
        }

        public string FiveJobpic
        {
            get
            {
                if (this.mFiveJobpic == null)
                {
                    int offset = this.__p.__offset(14);
                    this.mFiveJobpic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFiveJobpic;
            }
        }

        public string Jobpic
        {
            get
            {
                if (this.mJobpic == null)
                {
                    int offset = this.__p.__offset(0x10);
                    this.mJobpic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJobpic;
            }
        }

        public string Activation
        {
            get
            {
                if (this.mActivation == null)
                {
                    int offset = this.__p.__offset(0x12);
                    this.mActivation = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mActivation;
            }
        }

        public string CRoleUIAct
        {
            get
            {
                if (this.mCRoleUIAct == null)
                {
                    int offset = this.__p.__offset(20);
                    this.mCRoleUIAct = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCRoleUIAct;
            }
        }

        public string RoleListjobpic
        {
            get
            {
                if (this.mRoleListjobpic == null)
                {
                    int offset = this.__p.__offset(0x16);
                    this.mRoleListjobpic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mRoleListjobpic;
            }
        }

        public string RoleListactivation
        {
            get
            {
                if (this.mRoleListactivation == null)
                {
                    int offset = this.__p.__offset(0x18);
                    this.mRoleListactivation = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mRoleListactivation;
            }
        }

        public string Bigjobpic
        {
            get
            {
                if (this.mBigjobpic == null)
                {
                    int offset = this.__p.__offset(0x1a);
                    this.mBigjobpic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mBigjobpic;
            }
        }

        /// <summary>
        /// Read by GetOccupationIcon, which replaces an empty value with a fixed path.
        /// </summary>
        public string UIJobPic
        {
            get
            {
                if (this.mUIJobPic == null)
                {
                    int offset = this.__p.__offset(0x1c);
                    this.mUIJobPic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mUIJobPic;
            }
        }

        /// <summary>
        /// Raw '|'-separated source for StrArrChaticon; the split cache is built from whatever this
        /// returns on first use.
        /// </summary>
        public string Chaticon
        {
            get
            {
                if (this.mChaticon == null)
                {
                    int offset = this.__p.__offset(30);
                    this.mChaticon = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mChaticon;
            }
        }

        public string TeamBust
        {
            get
            {
                if (this.mTeamBust == null)
                {
                    int offset = this.__p.__offset(0x20);
                    this.mTeamBust = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mTeamBust;
            }
        }

        public string Jobdes
        {
            get
            {
                if (this.mJobdes == null)
                {
                    int offset = this.__p.__offset(0x22);
                    this.mJobdes = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJobdes;
            }
        }

        /// <summary>
        /// Raw '|'-separated source for StrArrCrolemodel and GetCrolemodel.
        /// </summary>
        public string Crolemodel
        {
            get
            {
                if (this.mCrolemodel == null)
                {
                    int offset = this.__p.__offset(0x24);
                    this.mCrolemodel = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCrolemodel;
            }
        }

        /// <summary>
        /// Returned unchanged by createRoleForward; an omitted field gives 0.
        /// </summary>
        public int CJface
        {
            get
            {
                if (this.mCJface == -2147483648)
                {
                    int offset = this.__p.__offset(0x26);
                    this.mCJface = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mCJface;
            }
        }

        public string CJact
        {
            get
            {
                if (this.mCJact == null)
                {
                    int offset = this.__p.__offset(40);
                    this.mCJact = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCJact;
            }
        }

        public string CJSequenceBP
        {
            get
            {
                if (this.mCJSequenceBP == null)
                {
                    int offset = this.__p.__offset(0x2a);
                    this.mCJSequenceBP = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCJSequenceBP;
            }
        }

        public string CJUITime
        {
            get
            {
                if (this.mCJUITime == null)
                {
                    int offset = this.__p.__offset(0x2c);
                    this.mCJUITime = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCJUITime;
            }
        }

        public string SimpleModelBP
        {
            get
            {
                if (this.mSimpleModelBP == null)
                {
                    int offset = this.__p.__offset(0x2e);
                    this.mSimpleModelBP = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSimpleModelBP;
            }
        }

        public string Model
        {
            get
            {
                if (this.mModel == null)
                {
                    int offset = this.__p.__offset(0x30);
                    this.mModel = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mModel;
            }
        }

        /// <summary>
        /// Returned unchanged by selectPresetForward; an omitted field gives 0.
        /// </summary>
        public int NRface
        {
            get
            {
                if (this.mNRface == -2147483648)
                {
                    int offset = this.__p.__offset(50);
                    this.mNRface = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mNRface;
            }
        }

        public string CenterPoint
        {
            get
            {
                if (this.mCenterPoint == null)
                {
                    int offset = this.__p.__offset(0x34);
                    this.mCenterPoint = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mCenterPoint;
            }
        }

        public string FacePoint
        {
            get
            {
                if (this.mFacePoint == null)
                {
                    int offset = this.__p.__offset(0x36);
                    this.mFacePoint = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFacePoint;
            }
        }

        public string BodyPoint
        {
            get
            {
                if (this.mBodyPoint == null)
                {
                    int offset = this.__p.__offset(0x38);
                    this.mBodyPoint = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mBodyPoint;
            }
        }

        public string Nielianact
        {
            get
            {
                if (this.mNielianact == null)
                {
                    int offset = this.__p.__offset(0x3a);
                    this.mNielianact = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mNielianact;
            }
        }

        /// <summary>
        /// Comma-separated source for StrArrPresetImage, unlike the '|'-separated columns around
        /// it.
        /// </summary>
        public string PresetImage
        {
            get
            {
                if (this.mPresetImage == null)
                {
                    int offset = this.__p.__offset(60);
                    this.mPresetImage = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mPresetImage;
            }
        }

        /// <summary>
        /// String source for IntXJface; ConvertExt.String2IntArray turns it into integers on '|'.
        /// </summary>
        public string XJface
        {
            get
            {
                if (this.mXJface == null)
                {
                    int offset = this.__p.__offset(0x3e);
                    this.mXJface = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mXJface;
            }
        }

        public string Showact
        {
            get
            {
                if (this.mShowact == null)
                {
                    int offset = this.__p.__offset(0x40);
                    this.mShowact = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mShowact;
            }
        }

        /// <summary>
        /// Holds "begin,end" pairs joined by '|', one pair per sex index, which GetGazeHeadAngle1
        /// selects from.
        /// </summary>
        public string GazeHeadAngle1
        {
            get
            {
                if (this.mGazeHeadAngle1 == null)
                {
                    int offset = this.__p.__offset(0x42);
                    this.mGazeHeadAngle1 = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGazeHeadAngle1;
            }
        }

        public string GazeEyeAngle1
        {
            get
            {
                if (this.mGazeEyeAngle1 == null)
                {
                    int offset = this.__p.__offset(0x44);
                    this.mGazeEyeAngle1 = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mGazeEyeAngle1;
            }
        }

        public string Rootpath
        {
            get
            {
                if (this.mRootpath == null)
                {
                    int offset = this.__p.__offset(70);
                    this.mRootpath = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mRootpath;
            }
        }

        /// <summary>
        /// Returned unchanged by WeaponAssetRootPath.
        /// </summary>
        public string Rootpath2
        {
            get
            {
                if (this.mRootpath2 == null)
                {
                    int offset = this.__p.__offset(0x48);
                    this.mRootpath2 = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mRootpath2;
            }
        }

        public string EquipWardrobeModle
        {
            get
            {
                if (this.mEquipWardrobeModle == null)
                {
                    int offset = this.__p.__offset(0x4a);
                    this.mEquipWardrobeModle = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mEquipWardrobeModle;
            }
        }

        public string AngelEquipWardrobeModle
        {
            get
            {
                if (this.mAngelEquipWardrobeModle == null)
                {
                    int offset = this.__p.__offset(0x4c);
                    this.mAngelEquipWardrobeModle = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mAngelEquipWardrobeModle;
            }
        }

        public string EquipWardrobeModlePath
        {
            get
            {
                if (this.mEquipWardrobeModlePath == null)
                {
                    int offset = this.__p.__offset(0x4e);
                    this.mEquipWardrobeModlePath = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mEquipWardrobeModlePath;
            }
        }

        public string Anime
        {
            get
            {
                if (this.mAnime == null)
                {
                    int offset = this.__p.__offset(80);
                    this.mAnime = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mAnime;
            }
        }

        public int Live
        {
            get
            {
                if (this.mLive == -2147483648)
                {
                    int offset = this.__p.__offset(0x52);
                    this.mLive = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mLive;
            }
        }

        public int Power
        {
            get
            {
                if (this.mPower == -2147483648)
                {
                    int offset = this.__p.__offset(0x54);
                    this.mPower = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mPower;
            }
        }

        public int Control
        {
            get
            {
                if (this.mControl == -2147483648)
                {
                    int offset = this.__p.__offset(0x56);
                    this.mControl = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mControl;
            }
        }

        public int Operation
        {
            get
            {
                if (this.mOperation == -2147483648)
                {
                    int offset = this.__p.__offset(0x58);
                    this.mOperation = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mOperation;
            }
        }

        public string DftSkills
        {
            get
            {
                if (this.mDftSkills == null)
                {
                    int offset = this.__p.__offset(90);
                    this.mDftSkills = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mDftSkills;
            }
        }

        public int NormSkills
        {
            get
            {
                if (this.mNormSkills == -2147483648)
                {
                    int offset = this.__p.__offset(0x5c);
                    this.mNormSkills = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mNormSkills;
            }
        }

        /// <summary>
        /// Kept as text; walkSpeed converts it to a double once.
        /// </summary>
        public string WalkSpeed
        {
            get
            {
                if (this.mWalkSpeed == null)
                {
                    int offset = this.__p.__offset(0x5e);
                    this.mWalkSpeed = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mWalkSpeed;
            }
        }

        public string SlowRunSpeed
        {
            get
            {
                if (this.mSlowRunSpeed == null)
                {
                    int offset = this.__p.__offset(0x60);
                    this.mSlowRunSpeed = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSlowRunSpeed;
            }
        }

        public string SafeRunSpeed
        {
            get
            {
                if (this.mSafeRunSpeed == null)
                {
                    int offset = this.__p.__offset(0x62);
                    this.mSafeRunSpeed = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSafeRunSpeed;
            }
        }

        public string RunSpeed
        {
            get
            {
                if (this.mRunSpeed == null)
                {
                    int offset = this.__p.__offset(100);
                    this.mRunSpeed = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mRunSpeed;
            }
        }

        public string YTLDSRunSpeed
        {
            get
            {
                if (this.mYTLDSRunSpeed == null)
                {
                    int offset = this.__p.__offset(0x66);
                    this.mYTLDSRunSpeed = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mYTLDSRunSpeed;
            }
        }

        public int OpenAnim
        {
            get
            {
                if (this.mOpenAnim == -2147483648)
                {
                    int offset = this.__p.__offset(0x68);
                    this.mOpenAnim = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mOpenAnim;
            }
        }

        public int EnterPubAnim
        {
            get
            {
                if (this.mEnterPubAnim == -2147483648)
                {
                    int offset = this.__p.__offset(0x6a);
                    this.mEnterPubAnim = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mEnterPubAnim;
            }
        }

        public int VictoryShow
        {
            get
            {
                if (this.mVictoryShow == -2147483648)
                {
                    int offset = this.__p.__offset(0x6c);
                    this.mVictoryShow = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mVictoryShow;
            }
        }

        public string ArenaPic
        {
            get
            {
                if (this.mArenaPic == null)
                {
                    int offset = this.__p.__offset(110);
                    this.mArenaPic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mArenaPic;
            }
        }

        /// <summary>
        /// Read by GetArenaOccupationIcon, which replaces an empty value with a fixed path.
        /// </summary>
        public string ArenaOccupationPic
        {
            get
            {
                if (this.mArenaOccupationPic == null)
                {
                    int offset = this.__p.__offset(0x70);
                    this.mArenaOccupationPic = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mArenaOccupationPic;
            }
        }

        public string KnowledgeAwardPicture
        {
            get
            {
                if (this.mKnowledgeAwardPicture == null)
                {
                    int offset = this.__p.__offset(0x72);
                    this.mKnowledgeAwardPicture = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mKnowledgeAwardPicture;
            }
        }

        /// <summary>
        /// GetOccShowExtPropIndexById compares this with 2 to choose between 9 and 7.
        /// </summary>
        public int DamageType
        {
            get
            {
                if (this.mDamageType == -2147483648)
                {
                    int offset = this.__p.__offset(0x74);
                    this.mDamageType = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mDamageType;
            }
        }

        /// <summary>
        /// Comma-separated source for jobSkills.
        /// </summary>
        public string JobSkills
        {
            get
            {
                if (this.mJobSkills == null)
                {
                    int offset = this.__p.__offset(0x76);
                    this.mJobSkills = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJobSkills;
            }
        }

        public string JobChooseImage
        {
            get
            {
                if (this.mJobChooseImage == null)
                {
                    int offset = this.__p.__offset(120);
                    this.mJobChooseImage = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJobChooseImage;
            }
        }

        public string JobShowImage
        {
            get
            {
                if (this.mJobShowImage == null)
                {
                    int offset = this.__p.__offset(0x7a);
                    this.mJobShowImage = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mJobShowImage;
            }
        }

        /// <summary>
        /// Returned unchanged by FashionAssetRootPath.
        /// </summary>
        public string FashionPath
        {
            get
            {
                if (this.mFashionPath == null)
                {
                    int offset = this.__p.__offset(0x7c);
                    this.mFashionPath = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFashionPath;
            }
        }

        /// <summary>
        /// Expected as "x,y,z" text for tenDayOffset.
        /// </summary>
        public string TenDayOffset
        {
            get
            {
                if (this.mTenDayOffset == null)
                {
                    int offset = this.__p.__offset(0x7e);
                    this.mTenDayOffset = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mTenDayOffset;
            }
        }

        public string PetZhaoHuanOffset
        {
            get
            {
                if (this.mPetZhaoHuanOffset == null)
                {
                    int offset = this.__p.__offset(0x80);
                    this.mPetZhaoHuanOffset = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mPetZhaoHuanOffset;
            }
        }

        public string ElementType
        {
            get
            {
                if (this.mElementType == null)
                {
                    int offset = this.__p.__offset(130);
                    this.mElementType = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mElementType;
            }
        }

        /// <summary>
        /// IsCanSelectSex compares this with 2; an omitted field reads as 0.
        /// </summary>
        public int Gender
        {
            get
            {
                if (this.mGender == -2147483648)
                {
                    int offset = this.__p.__offset(0x84);
                    this.mGender = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mGender;
            }
        }

        public int DefaultSelectGender
        {
            get
            {
                if (this.mDefaultSelectGender == -2147483648)
                {
                    int offset = this.__p.__offset(0x86);
                    this.mDefaultSelectGender = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mDefaultSelectGender;
            }
        }

        public int FuBenID
        {
            get
            {
                if (this.mFuBenID == -2147483648)
                {
                    int offset = this.__p.__offset(0x88);
                    this.mFuBenID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mFuBenID;
            }
        }

        public int TransformID
        {
            get
            {
                if (this.mTransformID == -2147483648)
                {
                    int offset = this.__p.__offset(0x8a);
                    this.mTransformID = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mTransformID;
            }
        }

        /// <summary>
        /// Comma-separated source for PassiveSkillList.
        /// </summary>
        public string RolePassiveSkillID
        {
            get
            {
                if (this.mRolePassiveSkillID == null)
                {
                    int offset = this.__p.__offset(140);
                    this.mRolePassiveSkillID = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mRolePassiveSkillID;
            }
        }

        /// <summary>
        /// GetOccTypeImagePath uses this value minus one as an index into OccTypePath.
        /// </summary>
        public int ShowTips
        {
            get
            {
                if (this.mShowTips == -2147483648)
                {
                    int offset = this.__p.__offset(0x8e);
                    this.mShowTips = (offset != 0) ? this.__p.bb.GetInt(offset + this.__p.bb_pos) : 0;
                }
                return this.mShowTips;
            }
        }

        /// <summary>
        /// Source for GetSkillVideoShowArray, with groups separated by '|' and entries within a
        /// group by ';'.
        /// </summary>
        public string SkillVideoShow
        {
            get
            {
                if (this.mSkillVideoShow == null)
                {
                    int offset = this.__p.__offset(0x90);
                    this.mSkillVideoShow = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mSkillVideoShow;
            }
        }

        /// <summary>
        /// Source for TransformIDList, which needs exactly two '|' parts.
        /// </summary>
        public string FubenTransformID
        {
            get
            {
                if (this.mFubenTransformID == null)
                {
                    int offset = this.__p.__offset(0x92);
                    this.mFubenTransformID = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mFubenTransformID;
            }
        }

        public string OccTransBust
        {
            get
            {
                if (this.mOccTransBust == null)
                {
                    int offset = this.__p.__offset(0x94);
                    this.mOccTransBust = (offset != 0) ? this.__p.__string(offset + this.__p.bb_pos) : null;
                }
                return this.mOccTransBust;
            }
        }

        /// <summary>
        /// While the cached minimum is still float.MinValue, ParseIntRange parses
        /// GetGazeHeadAngle1(sex) into both cached ends, so UIGazeHeadAngleMax finds its value
        /// already set. With "-40,60" this returns -40. Once parsed, the cached pair is returned on
        /// later calls.
        /// </summary>
        public float UIGazeHeadAngleMin(int sex)
        {
            if (this.mUIGazeHeadAngleMin == -3.40282347E+38f)
            {
                ParseIntRange(this.GetGazeHeadAngle1(sex), ref this.mUIGazeHeadAngleMin, ref this.mUIGazeHeadAngleMax);
            }
            return this.mUIGazeHeadAngleMin;
        }

        /// <summary>
        /// Fills the same head-angle pair as UIGazeHeadAngleMin. If the column holds only one
        /// value, the maximum stays float.MinValue, and each call here parses again and returns
        /// float.MinValue.
        /// </summary>
        public float UIGazeHeadAngleMax(int sex)
        {
            if (this.mUIGazeHeadAngleMax == -3.40282347E+38f)
            {
                ParseIntRange(this.GetGazeHeadAngle1(sex), ref this.mUIGazeHeadAngleMin, ref this.mUIGazeHeadAngleMax);
            }
            return this.mUIGazeHeadAngleMax;
        }

        /// <summary>
        /// Eye-angle pair, filled lazily through ParseIntRange in the same way as the head-angle
        /// pair; "-40,60" gives -40 here.
        /// </summary>
        public float UIGazeEyeAngleMin(int sex)
        {
            if (this.mUIGazeEyeAngleMin == -3.40282347E+38f)
            {
                ParseIntRange(this.GetGazeEyeAngle1(sex), ref this.mUIGazeEyeAngleMin, ref this.mUIGazeEyeAngleMax);
            }
            return this.mUIGazeEyeAngleMin;
        }

        /// <summary>
        /// Maximum of the eye-angle pair, sharing its parse with UIGazeEyeAngleMin.
        /// </summary>
        public float UIGazeEyeAngleMax(int sex)
        {
            if (this.mUIGazeEyeAngleMax == -3.40282347E+38f)
            {
                ParseIntRange(this.GetGazeEyeAngle1(sex), ref this.mUIGazeEyeAngleMin, ref this.mUIGazeEyeAngleMax);
            }
            return this.mUIGazeEyeAngleMax;
        }

        /// <summary>
        /// Parses TenDayOffset as "x,y,z" and writes the components through the indexer of the
        /// cached field, so "0,1.5,-2" becomes (0, 1.5, -2). Fewer than three parts leave the
        /// vector at zero. A parsed offset of exactly zero still looks unparsed, so the string is
        /// split again on each call with the same result.
        /// </summary>
        public Vector3 tenDayOffset
        {
            get
            {
                if ((this.mtenDayOffset == Vector3.zero) && !string.IsNullOrEmpty(this.TenDayOffset))
                {
                    string[] strArray = this.TenDayOffset.Split(new char[] { ',' });
                    if (strArray.Length >= 3)
                    {
                        this.mtenDayOffset[0] = Convert.ToSingle(strArray[0]);
                        this.mtenDayOffset[1] = Convert.ToSingle(strArray[1]);
                        this.mtenDayOffset[2] = Convert.ToSingle(strArray[2]);
                    }
                }
                return this.mtenDayOffset;
            }
        }

        /// <summary>
        /// Same "x,y,z" parse as tenDayOffset, applied to PetZhaoHuanOffset; fewer than three parts
        /// leave the vector at zero.
        /// </summary>
        public Vector3 petZhaoHuanOffset
        {
            get
            {
                if ((this.mpetZhaoHuanOffset == Vector3.zero) && !string.IsNullOrEmpty(this.PetZhaoHuanOffset))
                {
                    string[] strArray = this.PetZhaoHuanOffset.Split(new char[] { ',' });
                    if (strArray.Length >= 3)
                    {
                        this.mpetZhaoHuanOffset[0] = Convert.ToSingle(strArray[0]);
                        this.mpetZhaoHuanOffset[1] = Convert.ToSingle(strArray[1]);
                        this.mpetZhaoHuanOffset[2] = Convert.ToSingle(strArray[2]);
                    }
                }
                return this.mpetZhaoHuanOffset;
            }
        }

        /// <summary>
        /// Converts each comma-separated part of RolePassiveSkillID with
        /// ConvertExt.SafeConvertToInt32, so "101,102" becomes [101, 102]. A missing or empty
        /// column returns null, so callers must handle null, and a null result is worked out again
        /// on each access.
        /// </summary>
        public System.Collections.Generic.List<int> PassiveSkillList
        {
            get
            {
                if (this.mPassiveSkillList == null)
                {
                    if (!string.IsNullOrEmpty(this.RolePassiveSkillID))
                    {
                        string[] strArray = this.RolePassiveSkillID.Split(new char[] { ',' });
                        if ((strArray != null) && (strArray.Length > 0))
                        {
                            this.mPassiveSkillList = new System.Collections.Generic.List<int>();
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                this.mPassiveSkillList.Add(ConvertExt.SafeConvertToInt32(strArray[i]));
                            }
                        }
                    }
                }
                return this.mPassiveSkillList;
            }
        }

        /// <summary>
        /// ShowTips must be between 1 and 4; for example, ShowTips 2 selects OccTypePath[1].
        /// </summary>
        public string GetOccTypeImagePath() => 
            OccTypePath[this.ShowTips - 1];

        /// <summary>
        /// Builds the groups once: "a;b|c;d" becomes [["a","b"],["c","d"]]. sex 1 then returns
        /// ["c","d"], and any index outside the groups returns group 0. After the first call the
        /// list is reused without reading SkillVideoShow again.
        /// </summary>
        public string[] GetSkillVideoShowArray(int sex)
        {
            if (this.mSkillVideoShowList == null)
            {
                this.mSkillVideoShowList = new System.Collections.Generic.List<string[]>();
                string[] strArray = this.SkillVideoShow.Split(new char[] { '|' });
                for (int i = 0; i < strArray.Length; i++)
                {
                    this.mSkillVideoShowList.Add(strArray[i].Split(new char[] { ';' }));
                }
            }
            if ((sex >= 0) && (sex < this.mSkillVideoShowList.Count))
            {
                return this.mSkillVideoShowList[sex];
            }
            return this.mSkillVideoShowList[0];
        }

        /// <summary>
        /// Requires exactly two '|' parts: "12|34" gives [12, 34]. Any other part count, or an
        /// empty column, leaves the result null, and a null result is worked out again on each
        /// access.
        /// </summary>
        public System.Collections.Generic.List<int> TransformIDList
        {
            get
            {
                if (this.mTransformIDList == null)
                {
                    if (!string.IsNullOrEmpty(this.FubenTransformID))
                    {
                        string[] strArray = this.FubenTransformID.Split(new char[] { '|' });
                        if (strArray.Length == 2)
                        {
                            this.mTransformIDList = new System.Collections.Generic.List<int>();
                            this.mTransformIDList.Add(ConvertExt.SafeConvertToInt32(strArray[0]));
                            this.mTransformIDList.Add(ConvertExt.SafeConvertToInt32(strArray[1]));
                        }
                    }
                }
                return this.mTransformIDList;
            }
        }


        /// <summary>
        /// Uses the raw Jobdes column as the lookup key for MultiLangModule.GetLangConfig; the
        /// result is not cached.
        /// </summary>
        public string GetJobdes_Language() => 
            MultiLangModule.GetLangConfig(this.Jobdes);

        /// <summary>
        /// Indexes the cached _OccTransBust split with the same rule as the other per-sex getters:
        /// an out-of-range index uses entry 0, and the literal path is returned when the array is
        /// null or empty.
        /// </summary>
        public string GetOccTransBust(int sex)
        {
            string[] _occTransBust = this._OccTransBust;
            if ((_occTransBust != null) && (_occTransBust.Length > 0))
            {
                if ((sex < 0) || (sex >= _occTransBust.Length))
                {
                    return _occTransBust[0];
                }
                return _occTransBust[sex];
            }
            return "/Game/UI/Atlas/0_20/Feature_Image/ZhiYeZhuanHuan_JiaoSe_2.ZhiYeZhuanHuan_JiaoSe_2";
        }

        /// <summary>
        /// True only when Gender is 2; an omitted field reads as 0 and gives false.
        /// </summary>
        public bool IsCanSelectSex() => 
            (this.Gender == 2);
    }
}
