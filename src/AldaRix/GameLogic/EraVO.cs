/*
 * Holds one era row read from XML, with localization keys resolved through MultiLangModule and id
 * lists for tasks, goals and functions. It also stores three plot stages, each with a text key and
 * an image path. Two values are computed on first use and cached per row: the role level that caps
 * the era, built from SchoolupVO data, and the translated plot texts, which OnSwitchLangue marks
 * stale. Static helpers read ConfigVO<EraVO> to get a row by id, the first or last row, the rows
 * to show or already opened up to an id, and the timeline index for the current role level.
 */
using Mellalia.Xml;
using FlatBuffers;
using ZalbeRia;
using System;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{

    public class EraVO : TableVO
    {
        public string _EraName;                // 时代的名称
        public string _EraNameShow;                // 时代的名称
        public string _EraStatKey;                // 时代的状态
        public string _EraDes;                        //  描述
        public string EraIcon;
        public string EraButton;
        public int[] EventShow;
        public string[] _PlotDesKey;
        public string[] _PlotDes;
        public string[] PlotImagePath;
        public string _Chapter;
        public int ZhuanID;
        public int Level;
        public int[] EraTaskID;
        public int[] PerGoalEraTargetID;
        public int[] SeverGoalEraTarget;
        public string Reward;
        public int GetLevel;
        public int[] EraFunctionID; 
        public string EraName { get {return MultiLangModule.GetLangConfig(_EraName);} }
        public string EraNameShow { get {return MultiLangModule.GetLangConfig(_EraNameShow);} }
        public string EraStat { get { return MultiLangModule.GetLangConfig(_EraStatKey); } }
        public string EraDes { get { return MultiLangModule.GetLangConfig(_EraDes); } }
        public string Chapter { get { return MultiLangModule.GetLangConfig(_Chapter); } }
        /// <summary>
        /// int.MinValue marks the level as not yet computed.
        /// </summary>
        public int mRoleCanUpLevel = int.MinValue;
        /// <summary>
        /// A value of 1 means PlotDes must be rebuilt from the keys on the next read. It starts at
        /// 1 so that the first read translates.
        /// </summary>
        public byte isNeedRefreshPlotDes = 1;
        public int RoleCanUpLevel
        {
            get
            {
                if (mRoleCanUpLevel == int.MinValue)
                {
                    // Looks for the SchoolupVO entry of the previous ZhuanID. With ZhuanID 2,
                    // Level 30 and a found entry with LevelLimit 100, the result is 130. With no
                    // such entry it falls back to 2 * 100 + 30 = 230. The value is cached and not
                    // computed again for this row.
                    var dataList = SchoolupVO.GetOccAllList(-1);
                    SchoolupVO svo = null;
                    for (int i = 0; i < dataList.Count; ++i)
                    {
                        if (dataList[i].ZhuanId == ZhuanID - 1)
                        {
                            svo = dataList[i];
                            break;
                        }
                    }
                    if (svo != null)
                    {
                        mRoleCanUpLevel = svo.LevelLimit + Level;
                    }
                    else
                    {
                        mRoleCanUpLevel = ZhuanID * 100 + Level;
                    }
                }
                return mRoleCanUpLevel;
            }
        }
        public string[] PlotDes
        {
            get
            {
                if (isNeedRefreshPlotDes == 1)
                {
                    // CopyFrom fills _PlotDesKey with three keys, so the rebuild gives three
                    // translated texts in the same stage order.
                    isNeedRefreshPlotDes = 0;
                    _PlotDes = new string[_PlotDesKey.Length];
                    for (int i = 0; i < _PlotDesKey.Length; ++i)
                    {
                        _PlotDes[i] = MultiLangModule.GetLangConfig(_PlotDesKey[i]);
                    }
                }
                return _PlotDes;
            }
        }
        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            _EraName = xml.GetAttributeStr("EraName");
            _EraNameShow = xml.GetAttributeStr("EraNameShow");
            _EraStatKey = xml.GetAttributeStr("EraStat");
            _EraDes = xml.GetAttributeStr("EraDes");
            EraIcon = xml.GetAttributeStr("EraIcon");
            EraButton = xml.GetAttributeStr("EraButton");
            EventShow = xml.GetAttributeIntArray("EventShow", ',');
            // Index 0, 1 and 2 hold the open, event and end stages in both _PlotDesKey and
            // PlotImagePath, so the two arrays line up by stage.
            _PlotDesKey = new string[3];
            _PlotDesKey[0] = xml.GetAttributeStr("Open");
            _PlotDesKey[1] = xml.GetAttributeStr("Event");
            _PlotDesKey[2] = xml.GetAttributeStr("End");
            PlotImagePath = new string[3];
            PlotImagePath[0] = xml.GetAttributeStr("OpenImage");
            PlotImagePath[1] = xml.GetAttributeStr("EventImage");
            PlotImagePath[2] = xml.GetAttributeStr("EndImage");
            _Chapter = xml.GetAttributeStr("Chapter");
            // ZhuanID is read from the OccupationLevel attribute and feeds both RoleCanUpLevel and
            // GetShowLevel.
            ZhuanID = xml.GetAttributeInt("OccupationLevel", -1);
            Level = xml.GetAttributeInt("Level", -1);
            EraTaskID = xml.GetAttributeIntArray("EraTask", ',');
            PerGoalEraTargetID = xml.GetAttributeIntArray("PerGoal", ',');
            SeverGoalEraTarget = xml.GetAttributeIntArray("SeverGoal", ',');
            Reward = xml.GetAttributeStr("Reward");
            GetLevel = xml.GetAttributeInt("GetLevel", -1);
            EraFunctionID = xml.GetAttributeIntArray("FunctionID", ',');
        }

        /// <summary>
        /// 得到显示的等级格式
        /// </summary>
        /// <returns></returns>
        public string GetShowLevel()
        {
            // Fills the LevelShow2 pattern with ZhuanID as argument 0 and Level as argument 1.
            return string.Format(Global.GetLang("LevelShow2"), ZhuanID, Level);
        }

        /// <summary>
        /// 得到静态表
        /// </summary>
        public static EraVO GeEraVOById(int id)
        {
            return ConfigVO<EraVO>.Instance.GetData(id);
        }

        /// <summary>
        /// 得到第一个静态表
        /// </summary>
        /// <returns></returns>
        public static EraVO GeFirstEraVO()
        {
            var vos = ConfigVO<EraVO>.Instance.GetDataList();
            if (vos != null && vos.Count > 0)
            {
                return vos[0];
            }
            return null;
        }
        /// <summary>
        /// 得到最后一个静态表
        /// </summary>
        /// <returns></returns>
        public static EraVO GeEndEraVO()
        {
            var vos = ConfigVO<EraVO>.Instance.GetDataList();
            if (vos != null && vos.Count > 0)
            {
                return vos[vos.Count-1];
            }
            return null;
        }
        /// <summary>
        /// Walks the table list in stored order and adds every row with a smaller ID plus the row
        /// with this ID. It then adds the single next row and returns at once. For IDs 1, 2, 3, 4
        /// and id 2 the result is 1, 2, 3; for id 4 it is 1 to 4, since no row follows. If nothing
        /// was added, it returns the row for id alone, or else the first row alone.
        /// </summary>
        public static System.Collections.Generic.List<EraVO> GetShowEraVO(int id)
        {
            var result = new System.Collections.Generic.List<EraVO>();
            var vos = ConfigVO<EraVO>.Instance.GetDataList();
            if (vos != null && vos.Count > 0)
            {
                var isFind = false;
                for (int i = 0; i < vos.Count; ++i)
                {
                    if (isFind)
                    {
                        result.Add(vos[i]);
                        return result;
                    }
                    if (vos[i].ID < id)
                    {
                        result.Add(vos[i]);
                    }
                    else if (vos[i].ID == id)
                    {
                        isFind = true;
                        result.Add(vos[i]);
                    }
                }
            }
            // The result is empty here only when the table is empty or every row has an ID above
            // id.
            if (result.Count <= 0)
            {
                var vo = GeEraVOById(id);
                if (vo == null)
                {
                    vo = GeFirstEraVO();
                }
                if (vo != null)
                {
                    result.Add(vo);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects every row with an ID of at most id, in list order. It uses the same single-row
        /// fallback as GetShowEraVO when no row qualifies.
        /// </summary>
        public static System.Collections.Generic.List<EraVO> GetOpenedEraVO(int id)
        {
            var result = new System.Collections.Generic.List<EraVO>();
            var vos = ConfigVO<EraVO>.Instance.GetDataList();
            if (vos != null && vos.Count > 0)
            {
                for (int i = 0; i < vos.Count; ++i)
                {
                    if (vos[i].ID <= id)
                    {
                        result.Add(vos[i]);
                    }
                }

            }
            if (result.Count <= 0)
            {
                var vo = GeEraVOById(id);
                if (vo == null)
                {
                    vo = GeFirstEraVO();
                }
                if (vo != null)
                {
                    result.Add(vo);
                }
            }
            return result;
        }

        /// <summary>
        /// Starts at TIME_AXIS_1 and steps once for each row, in enumeration order, whose
        /// RoleCanUpLevel is below the role level. It stops at the first row whose cap the level
        /// does not exceed. With caps 130 and 230, a level 150 role gets TIME_AXIS_1 + 1. Null rows
        /// are skipped without stepping, and without role data the first axis is returned.
        /// </summary>
        public static int GetCurIndexByLeaderLevel()
        {
            if (Global.Data == null || Global.Data.roleData == null)
            {
                return (int)TimeAxisViewType.TIME_AXIS_1;
            }
            int result = (int)TimeAxisViewType.TIME_AXIS_1;
            var dataTable = ConfigVO<EraVO>.Instance.GetData();
            var vator = dataTable.GetEnumerator();
            while (vator.MoveNext())
            {
                if (vator.Current.Value == null)
                {
                    continue;
                }
                if (Global.Data.roleData.Level <= vator.Current.Value.RoleCanUpLevel)
                {
                    break;
                }
                ++result;
            }
            return result;
        }

        /// <summary>
        /// Only marks the plot texts stale, so they are translated again on the next PlotDes read.
        /// The other localized properties translate on every access and need no reset.
        /// </summary>
        public override void OnSwitchLangue()
        {
            isNeedRefreshPlotDes = 1;
        }
    }
}
