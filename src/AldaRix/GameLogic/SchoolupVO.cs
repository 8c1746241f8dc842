/*
 * Wraps one record of a FlatBuffers configuration table describing a class-advancement stage, and
 * builds a per-occupation index of those stages. Each raw field is read from the buffer on first
 * access and cached in a public field, with int.MinValue or null meaning "not read yet". Derived
 * properties split comma- or pipe-separated strings such as Position, Npc, Awardpara and the
 * Attribute columns into ids, points and lists. The static Init walks every loaded record, groups
 * them by occupation digit into dictAllConfigVo and links each parent stage to a child through
 * _nextSchoolupVo. Most static lookups read that index, so Init (or Reload) has to run before
 * them.
 */
using FlatBuffers;
using AldaRix.GameFramework;
using AldaRix.Grid;
using Server.Data;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZalbeRia;

namespace AldaRix.GameLogic
{
	public class SchoolupVO : IFlatbufferObject
	{
		/// <summary>
		/// Buffer and position of this record; it is only valid after __init, and every accessor
		/// reads through it.
		/// </summary>
		public Table __p;

		/// <summary>
		/// int.MinValue marks this cache as unread; a stored value that is itself int.MinValue is
		/// read again on each access.
		/// </summary>
		public int mID = -2147483648;

		public int mInitialID = -2147483648;

		public int mPrevID = -2147483648;

		public int mOccupationID = -2147483648;

		public string mName = null;

		public string mIcon = null;

		public string mFrontname = null;

		public string mCenterbtw = null;

		public string mRankIcon = null;

		public string mSystemImage = null;

		public string mMessage = null;

		public string mPictips = null;

		public string mTexttips = null;

		public string mActor = null;

		public string mCoordinateName = null;

		public string mShowAct = null;

		public string mShowEffect = null;

		public string mNomalAct = null;

		public string mNomalEffect = null;

		public int mLevelLimit = -2147483648;

		public int mKaiFuDayLimit = -2147483648;

		public int[] mGetcondition = null;

		public int[] mGetaward = null;

		public string mAwardpara = null;

		public string mAttribute1 = null;

		public string mAttribute2 = null;

		public string mAttribute3 = null;

		public string mAttribute4 = null;

		public string mAttribute5 = null;

		public int mZhanli = -2147483648;

		public string mNpc = null;

		public string mPosition = null;

		public string mLevelsequence = null;

		public int mQTEtype = -2147483648;

		public int mCeremonyMap = -2147483648;

		public string mCeremonyPos = null;

		public int mGuideNpc = -2147483648;

		public string mGuideContent = null;

		public string mGuideTime = null;

		public string mVoice = null;

		public int mChangeWing = -2147483648;

		public int mShowType = -2147483648;

		public string mShowIcon1 = null;

		public string mShowTitle1 = null;

		public string mShowWord1 = null;

		public string mShowIcon2 = null;

		public string mShowTitle2 = null;

		public string mShowWord2 = null;

		public int mShowClassTips = -2147483648;

		public int mAngelSuitId = -2147483648;

		public string mAngelBasePercentIncrease = null;

		public int[] mJingLianLvUpCostExp = null;

		public int mFairyLv = -2147483648;

		public int mPreviewLevel = -2147483648;

		public string mUIPosButton = null;

		public string mUIPosLine = null;

		public string mUIPosLine2 = null;

		public int mCeremonyMapFz3 = -2147483648;

		public string mSystemImageFz3 = null;

		public string mShowIcon3 = null;

		public string mShowTitle3 = null;

		public string mShowWord3 = null;

		/// <summary>
		/// The collections below hold parsed forms of the raw columns and are built lazily by the
		/// properties further down.
		/// </summary>
		public List<SchoolconditionVO> mlistGetcondition = null;

		public Dictionary<int, float> mdictAddProperty = null;

		public List<KeyValuePair<int, float>> mDictAddProperty = null;

		public int mNpcId = -2147483648;

		public int mTaskPlotId = -2147483648;

		public int mMapId = -2147483648;

		/// <summary>
		/// Point.zero doubles as the unread marker, so a parsed position of (0,0) is parsed again
		/// on every access.
		/// </summary>
		public Point mvtTransPosition = Point.zero;

		public int mTransRotateDir = -2147483648;

		public float ActorScale = 1f;

		public int[] mLevelSequence = null;

		public float[] mAngelBasePercentincrease = null;

		public Point mTransferEventMapPoint = Point.zero;

		public int mTransferEventRSrt = -2147483648;

		public string[] mguideContent = null;

		public string[] mGuideVoice = null;

		public int[] mguideTime = null;

		public List<int> mListSkillId = null;

		public int mOpenSystemId = -2147483648;

		public List<int> mOpenSystemIdList = null;

		/// <summary>
		/// Set only by Init, from a child stage whose PrevID names this record.
		/// </summary>
		public SchoolupVO _nextSchoolupVo = null;

		public string[] _strArrActor;

		/// <summary>
		/// Occupation digit mapped to that occupation's stages, in the order the data enumerator
		/// yields them; stages with a negative PrevID are left out.
		/// </summary>
		public static Dictionary<int, List<SchoolupVO>> dictAllConfigVo = new Dictionary<int, List<SchoolupVO>>();

		/// <summary>
		/// Each argument is a FlatBuffers vtable slot: scalars and strings sit at even slots from 4
		/// upward, and vectors are read at slots 46, 48 and 106.
		/// </summary>
		public int ID => ReadInt(ref mID, 4);

		public int InitialID => ReadInt(ref mInitialID, 6);

		public int PrevID => ReadInt(ref mPrevID, 8);

		public int OccupationID => ReadInt(ref mOccupationID, 10);

		public string Name => ReadString(ref mName, 12);

		public string Icon => ReadString(ref mIcon, 14);

		public string Frontname => ReadString(ref mFrontname, 16);

		public string Centerbtw => ReadString(ref mCenterbtw, 18);

		public string RankIcon => ReadString(ref mRankIcon, 20);

		public string SystemImage => ReadString(ref mSystemImage, 22);

		public string Message => ReadString(ref mMessage, 24);

		public string Pictips => ReadString(ref mPictips, 26);

		public string Texttips => ReadString(ref mTexttips, 28);

		public string Actor => ReadString(ref mActor, 30);

		public string CoordinateName => ReadString(ref mCoordinateName, 32);

		public string ShowAct => ReadString(ref mShowAct, 34);

		public string ShowEffect => ReadString(ref mShowEffect, 36);

		public string NomalAct => ReadString(ref mNomalAct, 38);

		public string NomalEffect => ReadString(ref mNomalEffect, 40);

		public int LevelLimit => ReadInt(ref mLevelLimit, 42);

		public int KaiFuDayLimit => ReadInt(ref mKaiFuDayLimit, 44);

		public string Awardpara => ReadString(ref mAwardpara, 50);

		public string Attribute1 => ReadString(ref mAttribute1, 52);

		public string Attribute2 => ReadString(ref mAttribute2, 54);

		public string Attribute3 => ReadString(ref mAttribute3, 56);

		public string Attribute4 => ReadString(ref mAttribute4, 58);

		public string Attribute5 => ReadString(ref mAttribute5, 60);

		public int Zhanli => ReadInt(ref mZhanli, 62);

		public string Npc => ReadString(ref mNpc, 64);

		public string Position => ReadString(ref mPosition, 66);

		public string Levelsequence => ReadString(ref mLevelsequence, 68);

		public int QTEtype => ReadInt(ref mQTEtype, 70);

		public int CeremonyMap => ReadInt(ref mCeremonyMap, 72);

		public string CeremonyPos => ReadString(ref mCeremonyPos, 74);

		public int GuideNpc => ReadInt(ref mGuideNpc, 76);

		public string GuideContent => ReadString(ref mGuideContent, 78);

		public string GuideTime => ReadString(ref mGuideTime, 80);

		public string Voice => ReadString(ref mVoice, 82);

		public int ChangeWing => ReadInt(ref mChangeWing, 84);

		public int ShowType => ReadInt(ref mShowType, 86);

		public string ShowIcon1 => ReadString(ref mShowIcon1, 88);

		public string ShowTitle1 => ReadString(ref mShowTitle1, 90);

		public string ShowWord1 => ReadString(ref mShowWord1, 92);

		public string ShowIcon2 => ReadString(ref mShowIcon2, 94);

		public string ShowTitle2 => ReadString(ref mShowTitle2, 96);

		public string ShowWord2 => ReadString(ref mShowWord2, 98);

		public int ShowClassTips => ReadInt(ref mShowClassTips, 100);

		public int AngelSuitId => ReadInt(ref mAngelSuitId, 102);

		public string AngelBasePercentIncrease => ReadString(ref mAngelBasePercentIncrease, 104);

		public int FairyLv => ReadInt(ref mFairyLv, 108);

		public int PreviewLevel => ReadInt(ref mPreviewLevel, 110);

		public string UIPosButton => ReadString(ref mUIPosButton, 112);

		public string UIPosLine => ReadString(ref mUIPosLine, 114);

		public string UIPosLine2 => ReadString(ref mUIPosLine2, 116);

		public int CeremonyMapFz3 => ReadInt(ref mCeremonyMapFz3, 118);

		public string SystemImageFz3 => ReadString(ref mSystemImageFz3, 120);

		public string ShowIcon3 => ReadString(ref mShowIcon3, 122);

		public string ShowTitle3 => ReadString(ref mShowTitle3, 124);

		public string ShowWord3 => ReadString(ref mShowWord3, 126);

		/// <summary>
		/// Condition ids from vector slot 46 are resolved through the SchoolconditionVO table; ids
		/// with no matching record are dropped, and the list is built once and then reused.
		/// </summary>
		public List<SchoolconditionVO> listGetcondition
		{
			get
			{
				if (mlistGetcondition == null)
				{
					GetGetconditionArray();
					mlistGetcondition = new List<SchoolconditionVO>();
					for (int i = 0; mGetcondition != null && i < mGetcondition.Length; i++)
					{
						SchoolconditionVO conditionVO = FlatBufferVO<SchoolconditionVO>.Instance.GetData(mGetcondition[i]);
						if (conditionVO != null)
						{
							mlistGetcondition.Add(conditionVO);
						}
					}
				}
				return mlistGetcondition;
			}
		}

		/// <summary>
		/// Each Attribute column holds "id,value", for example "3,1.5" giving key 3 and value 1.5.
		/// Empty columns and columns without exactly two parts are skipped, and a repeated id keeps
		/// the later column's value.
		/// </summary>
		public Dictionary<int, float> dictAddProperty
		{
			get
			{
				if (mdictAddProperty == null)
				{
					mdictAddProperty = new Dictionary<int, float>();
					foreach (string attribute in new string[] { Attribute1, Attribute2, Attribute3, Attribute4, Attribute5 })
					{
						if (!string.IsNullOrEmpty(attribute))
						{
							string[] parts = attribute.Split(',');
							if (parts != null && parts.Length == 2)
							{
								mdictAddProperty[Global.SafeConvertToInt32(parts[0])] = ConvertExt.SafeConvertToFloat(parts[1], 0f);
							}
						}
					}
				}
				return mdictAddProperty;
			}
		}

		/// <summary>
		/// Same parsing as dictAddProperty, but repeated ids are all kept, in column order from
		/// Attribute1 to Attribute5.
		/// </summary>
		public List<KeyValuePair<int, float>> DictAddProperty
		{
			get
			{
				if (mDictAddProperty == null)
				{
					mDictAddProperty = new List<KeyValuePair<int, float>>();
					foreach (string attribute in new string[] { Attribute1, Attribute2, Attribute3, Attribute4, Attribute5 })
					{
						if (!string.IsNullOrEmpty(attribute))
						{
							string[] parts = attribute.Split(',');
							if (parts != null && parts.Length == 2)
							{
								mDictAddProperty.Add(new KeyValuePair<int, float>(Global.SafeConvertToInt32(parts[0]), ConvertExt.SafeConvertToFloat(parts[1], 0f)));
							}
						}
					}
				}
				return mDictAddProperty;
			}
		}

		public int NpcId
		{
			get
			{
				if (mNpcId == int.MinValue)
				{
					// Npc is "npcId,plotId,..."; field 0 gives the NPC id and an empty string
					// gives 0.
					mNpcId = string.IsNullOrEmpty(Npc) ? 0 : Convert.ToInt32(Npc.Split(',')[0]);
				}
				return mNpcId;
			}
		}

		public int TaskPlotId
		{
			get
			{
				if (mTaskPlotId == int.MinValue)
				{
					// Reads field 1 of the same Npc string, so a non-empty Npc needs at least two
					// comma-separated parts.
					mTaskPlotId = string.IsNullOrEmpty(Npc) ? 0 : Convert.ToInt32(Npc.Split(',')[1]);
				}
				return mTaskPlotId;
			}
		}

		public int MapId
		{
			get
			{
				if (mMapId == int.MinValue)
				{
					// Position fields by index: 0 map id, 1 and 2 point coordinates, 4 rotation
					// direction.
					mMapId = string.IsNullOrEmpty(Position) ? 0 : Convert.ToInt32(Position.Split(',')[0]);
				}
				return mMapId;
			}
		}

		public Point vtTransPosition
		{
			get
			{
				if (mvtTransPosition == Point.zero)
				{
					// Fields 1 and 2 of Position become x and y, for example "10,55,80,0,3" gives
					// (55,80).
					string[] parts = Position.Split(',');
					mvtTransPosition = new Point(ConvertExt.SafeConvertToInt32(parts[1]), ConvertExt.SafeConvertToInt32(parts[2]));
				}
				return mvtTransPosition;
			}
		}

		public int TransRotateDir
		{
			get
			{
				if (mTransRotateDir == int.MinValue)
				{
					mTransRotateDir = string.IsNullOrEmpty(Position) ? 0 : Convert.ToInt32(Position.Split(',')[4]);
				}
				return mTransRotateDir;
			}
		}

		public int[] LevelSequence
		{
			get
			{
				if (mLevelSequence == null)
				{
					mLevelSequence = ConvertExt.String2IntArray(Levelsequence, ',');
				}
				return mLevelSequence;
			}
		}

		public float[] AngelBasePercentincrease
		{
			get
			{
				if (mAngelBasePercentincrease == null)
				{
					// Comma-separated floats, one per star level, used by GetAngelBasePercent.
					string[] parts = AngelBasePercentIncrease.Split(',');
					mAngelBasePercentincrease = ConvertExt.StringArray2FloatArray(parts);
				}
				return mAngelBasePercentincrease;
			}
		}

		public int[] JingLianLvUpCostExp => GetJingLianLvUpCostExpArray();

		public Point TransferEventMapPoint
		{
			get
			{
				if (mTransferEventMapPoint == Point.zero)
				{
					// CeremonyPos is "x,y,rotation"; fields 0 and 1 form the point and
					// TransferEventRSrt reads field 2.
					string[] parts = CeremonyPos.Split(',');
					mTransferEventMapPoint = new Point(ConvertExt.SafeConvertToInt32(parts[0]), ConvertExt.SafeConvertToInt32(parts[1]));
				}
				return mTransferEventMapPoint;
			}
		}

		public int TransferEventRSrt
		{
			get
			{
				if (mTransferEventRSrt == int.MinValue)
				{
					mTransferEventRSrt = string.IsNullOrEmpty(CeremonyPos) ? 0 : Convert.ToInt32(CeremonyPos.Split(',')[2]);
				}
				return mTransferEventRSrt;
			}
		}

		public string[] guideContent
		{
			get
			{
				if (mguideContent == null)
				{
					// The localized text is split on '|' into guide steps and cached on first
					// access.
					string content = GetGuideContent_Language();
					mguideContent = string.IsNullOrEmpty(content) ? new string[0] : content.Split('|');
				}
				return mguideContent;
			}
		}

		public string[] GuideVoice
		{
			get
			{
				if (mGuideVoice == null)
				{
					mGuideVoice = string.IsNullOrEmpty(Voice) ? new string[0] : Voice.Split('|');
				}
				return mGuideVoice;
			}
		}

		public int[] guideTime
		{
			get
			{
				if (mguideTime == null)
				{
					// Pipe-separated times, presumably one per guide step in guideContent, parsed
					// as integers.
					mguideTime = string.IsNullOrEmpty(GuideTime) ? new int[0] : ConvertExt.String2IntArray(GuideTime, '|');
				}
				return mguideTime;
			}
		}

		public List<int> ListSkillId
		{
			get
			{
				if (mListSkillId == null)
				{
					// ParseAwardLists fills this list and OpenSystemIdList together. When the
					// award data does not line up, both stay null, so this returns null and
					// parsing runs again on the next call.
					ParseAwardLists();
				}
				return mListSkillId;
			}
		}

		public int OpenSystemId
		{
			get
			{
				if (mOpenSystemId == int.MinValue)
				{
					// Runs award parsing for its side effect; the value stored afterwards is 0 and
					// is not taken from OpenSystemIdList.
					_ = ListSkillId;
					mOpenSystemId = 0;
				}
				return mOpenSystemId;
			}
		}

		public List<int> OpenSystemIdList
		{
			get
			{
				if (mOpenSystemIdList == null)
				{
					ParseAwardLists();
				}
				return mOpenSystemIdList;
			}
		}

		public string yuGaoImagePath
		{
			get
			{
				int sex = 0;
				if (Global.Data.roleData != null)
				{
					sex = Global.Data.roleData.RoleSex;
				}
				// SystemImage holds one image per sex; the current role's sex selects it, and sex
				// 0 is used when no role is loaded.
				return GetSystemImage(sex);
			}
		}

		/// <summary>
		/// ID is read as digits: 312 gives ZhuanId 3, BranchId 1 and Occ 2. Occ is the last digit,
		/// so the extra "% 100" leaves the result unchanged.
		/// </summary>
		public int Occ => ID % 100 % 10;

		public int ParentSchoolId => PrevID;

		public int ZhuanId => ID / 100;

		public string ZhuanStr => ZhuanId.ToString();

		public int BranchId => ID % 100 / 10;

		public int ToOccId => OccupationID;

		public string MainUIBottomIcon => Centerbtw;

		public string RewardText => GetMessage_Language();

		public bool IsHideClassTipsSmallUI => ShowClassTips == 0;

		public SchoolupVO NextSchoolupVo => _nextSchoolupVo;

		public string actor
		{
			get
			{
				int sex = 0;
				if (Global.Data.roleData != null)
				{
					sex = Global.Data.roleData.RoleSex;
				}
				// The actor entry for the current role's sex (0 without a role) is passed through
				// the blueprint path lookup.
				return Global.GetBluePrintSafeFilePath(GetActor(sex));
			}
		}

		public string[] StrArrCrolemodel
		{
			get
			{
				if (_strArrActor == null)
				{
					// Split once and cached; Actor holds one model per sex separated by '|'.
					_strArrActor = Actor.Split('|');
				}
				return _strArrActor;
			}
		}

		public SchoolupVO()
		{
		}

		/// <summary>
		/// Points this wrapper at a record; reusing an instance for another record keeps values
		/// already cached from the previous one.
		/// </summary>
		public void __init(int _i, ByteArrayFileStream _bb)
		{
			__p.bb_pos = _i;
			__p.bb = _bb;
		}

		private int ReadInt(ref int cache, int vtableOffset)
		{
			if (cache == int.MinValue)
			{
				int offset = __p.__offset(vtableOffset);
				// A zero vtable offset means the field is absent from the record, so 0 is cached.
				cache = offset != 0 ? __p.bb.GetInt(offset + __p.bb_pos) : 0;
			}
			return cache;
		}

		private string ReadString(ref string cache, int vtableOffset)
		{
			if ((object)cache == null)
			{
				int offset = __p.__offset(vtableOffset);
				// An absent string caches null, which keeps the cache in its unread state, so
				// later accesses look the field up again.
				cache = offset != 0 ? __p.__string(offset + __p.bb_pos) : null;
			}
			return cache;
		}

		public int[] GetGetconditionArray()
		{
			if (mGetcondition == null)
			{
				mGetcondition = __p.__vector_as_array<int>(46);
			}
			return mGetcondition;
		}

		public int[] GetGetawardArray()
		{
			if (mGetaward == null)
			{
				mGetaward = __p.__vector_as_array<int>(48);
			}
			return mGetaward;
		}

		public int[] GetJingLianLvUpCostExpArray()
		{
			if (mJingLianLvUpCostExp == null)
			{
				mJingLianLvUpCostExp = __p.__vector_as_array<int>(106);
			}
			return mJingLianLvUpCostExp;
		}

		/// <summary>
		/// Getaward holds award types and Awardpara holds one '|' segment per type, matched by
		/// index. For example [9,14] with "101,102|5" gives skills [101,102] and open systems [5].
		/// Other type values are ignored.
		/// </summary>
		private void ParseAwardLists()
		{
			GetGetawardArray();
			string[] awardParams = Awardpara.Split('|');
			// Both lists are created only when the two arrays are non-empty and have the same
			// length.
			if (mGetaward != null && mGetaward.Length != 0 && awardParams != null && awardParams.Length != 0 && mGetaward.Length == awardParams.Length)
			{
				mListSkillId = new List<int>();
				mOpenSystemIdList = new List<int>();
				for (int i = 0; i < mGetaward.Length; i++)
				{
					if (mGetaward[i] == 9)
					{
						string[] skillIds = awardParams[i].Split(',');
						for (int j = 0; j < skillIds.Length; j++)
						{
							// Entries are converted with SafeConvertToInt32, not Convert.ToInt32
							// as the Npc and Position getters use.
							mListSkillId.Add(Global.SafeConvertToInt32(skillIds[j]));
						}
					}
					else if (mGetaward[i] == 14)
					{
						string[] systemIds = awardParams[i].Split(',');
						for (int j = 0; j < systemIds.Length; j++)
						{
							mOpenSystemIdList.Add(Global.SafeConvertToInt32(systemIds[j]));
						}
					}
				}
			}
		}

		public int GetID()
		{
			return ID;
		}

		public void OnSwitchLangue()
		{
		}

		public string GetName_Language()
		{
			return MultiLangModule.GetLangConfig(Name);
		}

		public string GetMessage_Language()
		{
			return MultiLangModule.GetLangConfig(Message);
		}

		public string GetTexttips_Language()
		{
			return MultiLangModule.GetLangConfig(Texttips);
		}

		public string GetGuideContent_Language()
		{
			return MultiLangModule.GetLangConfig(GuideContent);
		}

		public string GetShowTitle1_Language()
		{
			return MultiLangModule.GetLangConfig(ShowTitle1);
		}

		public string GetShowWord1_Language()
		{
			return MultiLangModule.GetLangConfig(ShowWord1);
		}

		public string GetShowTitle2_Language()
		{
			return MultiLangModule.GetLangConfig(ShowTitle2);
		}

		public string GetShowWord2_Language()
		{
			return MultiLangModule.GetLangConfig(ShowWord2);
		}

		/// <summary>
		/// Picks the model for the given sex and falls back to the first entry when sex is out of
		/// range; for "m|f", sex 1 gives "f" and sex 5 gives "m".
		/// </summary>
		public string GetActor(int sex)
		{
			string[] strArrCrolemodel = StrArrCrolemodel;
			if (strArrCrolemodel != null && strArrCrolemodel.Length != 0)
			{
				if (sex >= 0 && sex < strArrCrolemodel.Length)
				{
					return strArrCrolemodel[sex];
				}
				return strArrCrolemodel[0];
			}
			return string.Empty;
		}

		public string GetSystemImage(int sex)
		{
			// Unlike GetActor, this splits the string again on every call.
			string[] sexImages = SystemImage.Split('|');
			if (sexImages != null && sexImages.Length != 0)
			{
				if (sex >= 0 && sex < sexImages.Length)
				{
					return sexImages[sex];
				}
				return sexImages[0];
			}
			return string.Empty;
		}

		/// <summary>
		/// archangelStarLevel counts from 1 and is clamped to the last entry: for [0.1,0.2,0.3],
		/// level 2 gives 0.2 and level 5 gives 0.3.
		/// </summary>
		public float GetAngelBasePercent(int archangelStarLevel)
		{
			float num = 0f;
			int levelCount = AngelBasePercentincrease.Length;
			if (archangelStarLevel <= levelCount)
			{
				return AngelBasePercentincrease[archangelStarLevel - 1];
			}
			return AngelBasePercentincrease[AngelBasePercentincrease.Length - 1];
		}

		/// <summary>
		/// Returns the last entry of the Levelsequence list, or 0 when the list is empty or null.
		/// </summary>
		public int endLevelsequence()
		{
			if (LevelSequence != null && LevelSequence.Length != 0)
			{
				return LevelSequence[LevelSequence.Length - 1];
			}
			return 0;
		}

		public static void Init()
		{
			// A filled index is not rebuilt here; Reload clears it first so that Init can run
			// again.
			if (dictAllConfigVo.Count > 0)
			{
				return;
			}
			Dictionary<int, SchoolupVO>.Enumerator enumerator = FlatBufferVO<SchoolupVO>.Instance.GetData("").GetEnumerator();
			while (enumerator.MoveNext())
			{
				SchoolupVO stage = enumerator.Current.Value;
				if (!dictAllConfigVo.TryGetValue(stage.Occ, out var occStages))
				{
					occStages = new List<SchoolupVO>();
					dictAllConfigVo[stage.Occ] = occStages;
				}
				// Root stages (PrevID -1) still get an empty list for their occupation but are
				// never added to it; GetOccZeroZhanSchoolupVO finds them by scanning all records.
				if (stage.ParentSchoolId >= 0)
				{
					occStages.Add(stage);
				}
				SchoolupVO schoolupVO = stage;
				SchoolupVO schoolupVOById = GetSchoolupVOById(schoolupVO.ParentSchoolId);
				if (schoolupVOById != null)
				{
					// When several children share a parent, a ZhuanId 4 child fills the link only
					// if it is still empty, so the first one enumerated wins. A child with any
					// other ZhuanId overwrites the link, so the last one wins.
					if (schoolupVO.ZhuanId == 4)
					{
						if (schoolupVOById._nextSchoolupVo == null)
						{
							schoolupVOById._nextSchoolupVo = schoolupVO;
						}
					}
					else
					{
						schoolupVOById._nextSchoolupVo = schoolupVO;
					}
				}
			}
		}

		public static void Reload()
		{
			// The table is reloaded before the index is cleared and rebuilt, so the rebuilt index
			// and the stage links refer to the new records.
			FlatBufferVO<SchoolupVO>.Reload(false);
			dictAllConfigVo.Clear();
			Init();
		}

		public static void ClearData()
		{
		}

		public static string GetSchoolName(int schoolId, string emptyStr = "")
		{
			SchoolupVO schoolupVOById = null;
			schoolupVOById = GetSchoolupVOById(schoolId);
			if (schoolupVOById != null)
			{
				return schoolupVOById.GetName_Language();
			}
			return emptyStr;
		}

		public static SchoolupVO GetSchoolupVOById(int schoolId)
		{
			return FlatBufferVO<SchoolupVO>.Instance.GetData(schoolId);
		}

		public static string GetHeadIconName(int schoolId)
		{
			SchoolupVO schoolupVOById = GetSchoolupVOById(schoolId);
			if (schoolupVOById != null)
			{
				// The stage's Frontname is passed through the asset-name check and used as the
				// head icon.
				return AssetManager.GetValidAssetName(schoolupVOById.Frontname);
			}
			return string.Empty;
		}

		public static SchoolupVO GetCurrentOccZeroZhuanSchoolupVO()
		{
			int occEnum = 0;
			if (Global.Data.roleData != null)
			{
				occEnum = Global.Data.roleData.Occupation;
			}
			return GetOccZeroZhanSchoolupVO(occEnum);
		}

		public static SchoolupVO GetOccZeroZhanSchoolupVO(int occEnum)
		{
			// Scans every record rather than dictAllConfigVo, because root stages (PrevID -1) are
			// not stored in that index.
			Dictionary<int, SchoolupVO>.Enumerator enumerator = FlatBufferVO<SchoolupVO>.Instance.GetData("").GetEnumerator();
			while (enumerator.MoveNext())
			{
				SchoolupVO value = enumerator.Current.Value;
				if (value.Occ == occEnum && value.ParentSchoolId == -1)
				{
					return value;
				}
			}
			return null;
		}

		public static SchoolupVO GetCurrentOccOneZhuanSchoolupVO()
		{
			List<SchoolupVO> currentOccAllList = GetCurrentOccAllList();
			if (currentOccAllList != null && currentOccAllList.Count > 0)
			{
				// The first entry is the first non-root stage enumerated for the occupation, so
				// the result depends on the order in which records are enumerated.
				return currentOccAllList[0];
			}
			return null;
		}

		public static SchoolupVO getOccEndSchoolupVo()
		{
			SchoolupVO result = null;
			int maxZhuanId = 0;
			List<SchoolupVO> currentOccAllList = GetCurrentOccAllList();
			// Keeps the first stage that has the highest ZhuanId. A stage with ZhuanId 0 never
			// qualifies because maxZhuanId starts at 0.
			for (int i = 0; i < currentOccAllList.Count; i++)
			{
				if (currentOccAllList[i].ZhuanId > maxZhuanId)
				{
					maxZhuanId = currentOccAllList[i].ZhuanId;
					result = currentOccAllList[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first stage of the current occupation whose middle ID digit is non-zero.
		/// </summary>
		public static SchoolupVO getFirstBranchSchoolupVo()
		{
			List<SchoolupVO> currentOccAllList = GetCurrentOccAllList();
			for (int i = 0; i < currentOccAllList.Count; i++)
			{
				if (currentOccAllList[i].BranchId != 0)
				{
					return currentOccAllList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Matches on OccupationID, the occupation this stage leads to, within the current
		/// occupation's list.
		/// </summary>
		public static SchoolupVO getVoByToOcc(int toOccId)
		{
			List<SchoolupVO> currentOccAllList = GetCurrentOccAllList();
			for (int i = 0; i < currentOccAllList.Count; i++)
			{
				if (currentOccAllList[i].ToOccId == toOccId)
				{
					return currentOccAllList[i];
				}
			}
			return null;
		}

		public static List<SchoolupVO> GetCurrentOccAllList()
		{
			return GetOccAllList(-1);
		}

		public static List<SchoolupVO> GetOccAllList(int occEnum)
		{
			// -1 means the current role's occupation, or 0 when no role is loaded. A missing
			// occupation yields null, not an empty list.
			if (occEnum == -1)
			{
				if (Global.Data.roleData == null)
				{
					occEnum = 0;
				}
				else
				{
					occEnum = Global.Data.roleData.Occupation;
				}
			}
			dictAllConfigVo.TryGetValue(occEnum, out var value);
			return value;
		}

		public static string GetCurrentOccSchoolNameByZhuan(int zhuan)
		{
			return GetSchoolNameByZhuan(Global.Data.roleData, zhuan);
		}

		public static string GetSchoolNameByZhuan(RoleData roleData, int zhuan)
		{
			SchoolupVO schoolVoByZhuan = GetSchoolVoByZhuan(roleData, zhuan);
			if (schoolVoByZhuan != null)
			{
				return schoolVoByZhuan.GetName_Language();
			}
			return string.Empty;
		}

		public static SchoolupVO GetCurrentOccSchoolVoByZhuan(int zhuan)
		{
			return GetSchoolVoByZhuan(Global.Data.roleData, zhuan);
		}

		public static SchoolupVO GetSchoolVoByZhuan(RoleData roleData, int zhuan)
		{
			int branchId = 0;
			if (roleData != null)
			{
				branchId = roleData.BranchId;
			}
			SchoolupVO schoolupVO = null;
			// The stage list comes from the occupation of the roleData passed in, or from the
			// current role's occupation when roleData is null. BranchId is taken from roleData.
			List<SchoolupVO> currentOccAllList = GetOccAllList(roleData != null ? roleData.Occupation : -1);
			if (currentOccAllList != null && currentOccAllList.Count > 0)
			{
				for (int i = 0; i < currentOccAllList.Count; i++)
				{
					if (zhuan == currentOccAllList[i].ZhuanId)
					{
						schoolupVO = currentOccAllList[i];
						// Without a branch on the role, the first stage at this ZhuanId is
						// returned.
						if (branchId == 0)
						{
							return schoolupVO;
						}
						if (branchId == currentOccAllList[i].BranchId)
						{
							return schoolupVO;
						}
					}
				}
			}
			// When a branch is set but no stage matches it, the last stage found at this ZhuanId
			// is returned; null is returned only when no stage matches zhuan.
			return schoolupVO;
		}
	}
}
