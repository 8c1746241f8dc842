/*
 * Manages attribute-point allocation for the current role. It reads the role's total points and
 * the points already in each attribute, works out how many are free, splits the free points among
 * strength, intelligence, dexterity and constitution using per-occupation weights, and builds the
 * display strings and tooltip text for the allocation UI. The four add* fields are shared state:
 * EncodingRecommendPointString fills them, and Update later sends them and zeroes them once
 * SendMsgAutoAddPoint has armed a 500 ms timer. Dictionaries keyed 0 to 3 (strength, intelligence,
 * dexterity, constitution) link current values, view items and tooltip text, and OnResetData wipes
 * all of it.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
namespace AldaRix.GameLogic {
    public class AddPointLogic : LogicModuleBase {
        /// <summary>
        /// Backing field for Instance; it is filled on first access from ModuleManager and then
        /// reused.
        /// </summary>
        public static AddPointLogic _Instance = null;
        public static AddPointLogic Instance {
            get {
                if (_Instance == null) {
                    // If the manager returns null, _Instance stays null and the lookup is tried
                    // again on the next access.
                    _Instance = ModuleManager.Instance.GetUILogic<AddPointLogic>();
                }
                return _Instance;
            }
        } 
        #region //字段

        /// <summary>
        /// Recommended increment per attribute; EncodingRecommendPointString writes these, and
        /// Update sends and zeroes them when the auto-add timer fires.
        /// </summary>
        public int addStrengthPoint = 0;//力量加点数
        public int addIntelligencePoint = 0;//智力加点数
        public int addDexterityPoint = 0;//敏捷加点数
        public int addConstitutionPoint = 0;//体力加点数

        /// <summary>
        /// CalcPoint sets this to the total minus the four allocated values, and
        /// EncodingRecommendPointString overwrites it with a positive caller-supplied count.
        /// </summary>
        public int nRemainPoint = 0;//剩余属性点

        /// <summary>
        /// Points already in each attribute, refreshed only by CalcPoint;
        /// EncodingRecommendPointString uses them as the baseline that shares are measured against.
        /// </summary>
        public int nStrengthPoint = 0;
        public int nIntelligencePoint = 0;
        public int nDexterityPoint = 0;
        public int nConstitutionPoint = 0;
        /// <summary>
        /// Deadline in Time.milliseconds for sending the recommended points; 0 means no send is
        /// pending.
        /// </summary>
        private int mSendAutoAddTimer = 0;

        /// <summary>
        /// Tooltip values keyed by RoleTipVO ID, rebuilt by LoadAddPointPropertyNew for one
        /// attribute at a time.
        /// </summary>
        public Dictionary<int, string> addPointProsDir = new Dictionary<int, string>();
        /// <summary>
        /// Current value of each attribute as text, keyed 0 to 3 and rebuilt by LoadAddPoint.
        /// </summary>
        public Dictionary<int, string> newAddPointDir = new Dictionary<int, string>();
        /// <summary>
        /// View items keyed 0 to 3; whether a key has an entry decides whether ShowAddPoint
        /// refreshes or loads that item and whether LoadaddPointProsDir does anything for it.
        /// </summary>
        public Dictionary<int, AddPointItem> pointItemDir = new Dictionary<int, AddPointItem>();


        /// <summary>
        /// Cached tooltip text per attribute key; once a key is present, neither its text nor its
        /// addPointProsDir values are rebuilt.
        /// </summary>
        public Dictionary<int, string> addPointTipsDir = new Dictionary<int, string>();
  
        #endregion

        /// <summary>
        /// Empties the four dictionaries but leaves the numeric fields; OnResetData clears both.
        /// </summary>
        public void Clear()
        {
            newAddPointDir.Clear();
            pointItemDir.Clear();
            addPointProsDir.Clear();
            addPointTipsDir.Clear();
        }

        /// <summary>
        /// Runs on the return to login, so no point totals, pending increments or pending send
        /// carry over to the next role.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);
            Clear();

            addStrengthPoint = 0;
            addIntelligencePoint = 0;
            addDexterityPoint = 0;
            addConstitutionPoint = 0;

            //剩余属性点
            nRemainPoint = 0;

            nStrengthPoint = 0;
            nIntelligencePoint = 0;
            nDexterityPoint = 0;
            nConstitutionPoint = 0;
            // Zeroing the timer cancels any send that SendMsgAutoAddPoint scheduled.
            mSendAutoAddTimer = 0;
        }

        public override void Update()
        {
            // Polled every frame; the send happens once, on the first update after the deadline,
            // with whatever the add* fields hold at that moment, so calling
            // EncodingRecommendPointString again inside the 500 ms window changes what is sent.
            if (mSendAutoAddTimer > 0 && Time.milliseconds > mSendAutoAddTimer)
            {
                GameInstance.Game.SpriteRecommendPoint(addStrengthPoint, addIntelligencePoint, addDexterityPoint, addConstitutionPoint);
                // Clearing the timer is what keeps the next frames from sending the same points
                // again.
                mSendAutoAddTimer = 0;
                addStrengthPoint = 0;
                addIntelligencePoint = 0;
                addDexterityPoint = 0;
                addConstitutionPoint = 0;
            }
        }

        /// <summary>
        /// Pushes the show flag to every registered item's slider; hideButton is applied only when
        /// isHide is true, so with isHide false the buttons are left as they are.
        /// </summary>
        public void DelayRefrshSlider(bool show,bool isHide,bool hideButton = false)
        {
            if (pointItemDir != null && pointItemDir.Count > 0)
            {
                var enumertor = pointItemDir.GetEnumerator();
                while (enumertor.MoveNext())
                {
                    var item = enumertor.Current.Value;
                    item.RefreshSlider(show);
                    if (isHide)
                    {
                        item.HideButton(hideButton);
                    }
                }
            }
        } 

        /// <summary>
        /// Rebuilds the current values, then walks keys 0 to 3: a key that already has an item in
        /// pointItemDir is refreshed in place, and otherwise the view is asked to create one; both
        /// paths pick the same language key per attribute.
        /// </summary>
        public void ShowAddPoint(RoleAttributeView view)
        {
            LoadAddPoint();
            if (newAddPointDir != null && newAddPointDir.Count > 0)
            {
                 var enumertor = newAddPointDir.GetEnumerator();
                 while (enumertor.MoveNext())
                {
                    AddPointItem _item = null;
                     if (pointItemDir.TryGetValue(enumertor.Current.Key, out _item))
                    {
                        switch (enumertor.Current.Key)
                        {
                            case 0:
                                view.RefreshAddPointItem(_item, Global.GetLang("STR_101629"));
                                break;
                            case 1:
                                view.RefreshAddPointItem(_item, Global.GetLang("STR_101630"));
                                break;
                            case 2:
                                view.RefreshAddPointItem(_item, Global.GetLang("STR_101631"));
                                break;
                            case 3:
                                view.RefreshAddPointItem(_item, Global.GetLang("STR_101632"));
                                break;
                        }
                    }else {
                        switch (enumertor.Current.Key)
                        {
                            case 0:
                                view.LoadAddPointItem(enumertor.Current.Key, Global.GetLang("STR_101629"));
                                break;
                            case 1:
                                view.LoadAddPointItem(enumertor.Current.Key, Global.GetLang("STR_101630"));
                                break;
                            case 2:
                                view.LoadAddPointItem(enumertor.Current.Key, Global.GetLang("STR_101631"));
                                break;
                            case 3:
                                view.LoadAddPointItem(enumertor.Current.Key, Global.GetLang("STR_101632"));
                                break;
                        }
                    }
                }
            }
        }

        public void LoadAddPoint()
        {
            // Clearing first is required because Dictionary.Add throws on a key that already
            // exists; the values are category 1, indices 0 to 3, truncated to int and stored as
            // text.
            if (newAddPointDir != null && newAddPointDir.Count > 0)
                 newAddPointDir.Clear();
            if (newAddPointDir != null)
            {               
                newAddPointDir.Add(0, (int)Global.GetCurrentRolePropOutGuoShi(1, 0) + "");
                newAddPointDir.Add(1, (int)Global.GetCurrentRolePropOutGuoShi(1, 1) + "");
                newAddPointDir.Add(2, (int)Global.GetCurrentRolePropOutGuoShi(1, 2) + "");
                newAddPointDir.Add(3, (int)Global.GetCurrentRolePropOutGuoShi(1, 3) + "");
            }
        }

        /// <summary>
        /// Maps a proposed point array (index 0 strength, 1 intelligence, 2 dexterity, 3
        /// constitution) to derived attribute values through GoodsManager.GetErJiAttribValue.
        /// </summary>
        public double[] GetTryAddAttri(int[] readyJiadianArr)
        {
            // The values are read by name here because GetErJiAttribValue takes them in the order
            // strength, dexterity, constitution, intelligence.
            int StrengthPoint = readyJiadianArr[0];
            int DexterityPoint = readyJiadianArr[2];
            int ConstitutionPoint = readyJiadianArr[3];
            int IntelligencePoint = readyJiadianArr[1];
            float nAttr = 0;
            float nAttr_max = 0;
            float nAttr2 = 0;
            float nAttr2_max = 0;
            float nAttr3 = 0;
            float nAttr3_max = 0;
            float nAttr4 = 0;
            float nAttr4_max = 0;
            float nAttr5 = 0;
            float nAttr5_max = 0;
            float nAttr6 = 0;

            double nAttr6_max = 0;
            double nAttr7 = 0;
            double nAttr7_max = 0;
            double nAttr8 = 0;
            double nAttr8_max = 0;
            double nAttr9 = 0;
            double nAttr9_max = 0;
            double nAttr10 = 0;
            double nAttr10_max = 0;
            double nAttr11 = 0;
            double nAttr11_max = 0;
		
            GoodsManager.GetErJiAttribValue(StrengthPoint, DexterityPoint, ConstitutionPoint, IntelligencePoint,
                                                            out nAttr, out nAttr_max,
                                                            out nAttr2, out nAttr2_max,
                                                            out nAttr3, out nAttr3_max,
                                                            out nAttr4, out nAttr4_max,
                                                            out nAttr5, out nAttr5_max,
                                                            out nAttr6, out nAttr6_max,
                                                            out nAttr7, out nAttr7_max,
                                                            out nAttr8, out nAttr8_max,
                                                            out nAttr9, out nAttr9_max,
                                                            out nAttr10, out nAttr10_max,
                                                            out nAttr11, out nAttr11_max);

            // The result is positional, with 18 entries: the first six values, then nAttr5_max and
            // nAttr6_max, then value/max pairs for 7 through 11; callers must index it by this
            // layout.
            double[] addAttrArr = {nAttr, nAttr2, nAttr3, nAttr4, nAttr5, nAttr6, nAttr5_max,
                                    nAttr6_max, nAttr7, nAttr7_max,
                                    nAttr8, nAttr8_max,
                                    nAttr9, nAttr9_max,
                                    nAttr10, nAttr10_max,
                                    nAttr11, nAttr11_max};
            return addAttrArr;
        }
        /// <summary>
        /// Reads the role's total points (category 0, index 0) and the four allocated values,
        /// stores them in the fields and returns the difference; for example, a total of 100 with
        /// 30+20+25+15 allocated returns 10.
        /// </summary>
        public int CalcPoint()
        {
            int AllPoint = (int)Global.GetCurrentRolePropOutGuoShi(0, 0);
            nStrengthPoint = (int)Global.GetCurrentRolePropOutGuoShi(1, 0);
            nIntelligencePoint = (int)Global.GetCurrentRolePropOutGuoShi(1, 1);
            nDexterityPoint = (int)Global.GetCurrentRolePropOutGuoShi(1, 2);
            nConstitutionPoint = (int)Global.GetCurrentRolePropOutGuoShi(1, 3);
            int minus = nStrengthPoint + nIntelligencePoint + nDexterityPoint + nConstitutionPoint;
            //计算剩余属性点
            nRemainPoint = AllPoint - minus;
            return nRemainPoint;
        }

        /// <summary>
        /// Splits the free points so that each weighted attribute moves toward its share of the
        /// weighted total, then formats each attribute as its current value plus its increment. The
        /// weights come from the occupation's PointToShuXingVO row; with no row every weight is 0
        /// and every increment stays 0. A positive avalidPoint replaces the free count but keeps
        /// the baselines from the last CalcPoint call, so CalcPoint must already have run for this
        /// role.
        /// </summary>
        public void EncodingRecommendPointString(int avalidPoint, out string str1, out string str2, out string str3, out string str4,bool bAutoAddPoint = false)
        {
            // Increments are zeroed up front because only attributes whose weight stays positive
            // are assigned below.
            addStrengthPoint = 0;
            addIntelligencePoint = 0;
            addDexterityPoint = 0;
            addConstitutionPoint = 0;
            float nLiLiang = 0;//力量
            float nMinJie = 0;//敏捷
            float nZhiLi = 0;//智力
            float nTiLi = 0;//体力
            ConfigVO<PointToShuXingVO>.Instance.Init();
            PointToShuXingVO data = ConfigVO<PointToShuXingVO>.Instance.GetData(Global.Data.roleData.OccupationID);
            if (data != null)
            {
                var index = 0;
                nLiLiang = data.liliang(index);
                nZhiLi = data.zhili(index);
                nMinJie = data.minjie(index);
                nTiLi = data.tili(index);
            }

            // Zero or less means the count is recomputed through CalcPoint, which also refreshes
            // the baselines.
            if (avalidPoint > 0) {
                nRemainPoint = avalidPoint;
            }
            else {
                nRemainPoint = CalcPoint();
            }
            // Each pass either drops one attribute whose current value already meets its weighted
            // share, or distributes the points and exits; weights only ever go to zero, so the
            // loop ends. Example: weights str 2, dex 1, con 1, int 0, current 10/5/30/5
            // (str/int/dex/con), 20 free. Pass 1 total is 20+10+30+5=65, and dexterity's share
            // 65/4=16.25 is at most 30, so dexterity drops. Pass 2 total is 35 over weight 3,
            // giving strength 23.33−10 → 13 and constitution 11.67−5 → 6.
            while (true)
            {
                // The weighted total is the free points plus the current points of attributes
                // still in play, so a dropped attribute leaves both the total and the weight sum.
                int nAllPoint = nRemainPoint;
                if (nLiLiang > 0) nAllPoint += nStrengthPoint;
                if (nZhiLi > 0) nAllPoint += nIntelligencePoint;
                if (nMinJie > 0) nAllPoint += nDexterityPoint;
                if (nTiLi > 0) nAllPoint += nConstitutionPoint;
                // Checked in the order constitution, strength, intelligence, dexterity; only one
                // attribute drops per pass, so the shares are recomputed against the smaller set.
                if (nTiLi > 0 && nAllPoint * nTiLi / (nTiLi + nLiLiang + nZhiLi + nMinJie) <= nConstitutionPoint)
                {
                    nTiLi = 0;
                }
                else if (nLiLiang > 0 && nAllPoint * nLiLiang / (nTiLi + nLiLiang + nZhiLi + nMinJie) <= nStrengthPoint)
                {
                    nLiLiang = 0;
                }
                else if (nZhiLi > 0 && nAllPoint * nZhiLi / (nTiLi + nLiLiang + nZhiLi + nMinJie) <= nIntelligencePoint)
                {
                    nZhiLi = 0;
                }
                else if (nMinJie > 0 && nAllPoint * nMinJie / (nTiLi + nLiLiang + nZhiLi + nMinJie) <= nDexterityPoint)
                {
                    nMinJie = 0;
                }
                else
                {
                    // Shares are truncated to int, so a few points can be left unassigned.
                    if (nLiLiang > 0) addStrengthPoint = (int)(nAllPoint * nLiLiang / (nTiLi + nLiLiang + nZhiLi + nMinJie) - nStrengthPoint);
                    if (nZhiLi > 0) addIntelligencePoint = (int)(nAllPoint * nZhiLi / (nTiLi + nLiLiang + nZhiLi + nMinJie) - nIntelligencePoint);
                    if (nMinJie > 0) addDexterityPoint = (int)(nAllPoint * nMinJie / (nTiLi + nLiLiang + nZhiLi + nMinJie) - nDexterityPoint);
                    if (nTiLi > 0) addConstitutionPoint = (int)(nAllPoint * nTiLi / (nTiLi + nLiLiang + nZhiLi + nMinJie) - nConstitutionPoint);
                    // The truncation remainder goes to the first positive weight in the order
                    // constitution, strength, intelligence, dexterity; in the example, 20−19=1
                    // raises constitution to +7, so the increments add up to the free points.
                    int ycsy = nRemainPoint - (addStrengthPoint + addIntelligencePoint + addDexterityPoint + addConstitutionPoint);
                    if (nTiLi > 0) addConstitutionPoint += ycsy;
                    else if (nLiLiang > 0) addStrengthPoint += ycsy;
                    else if (nZhiLi > 0) addIntelligencePoint += ycsy;
                    else if (nMinJie > 0) addDexterityPoint += ycsy;
                    break;
                }
            }

            // Each string holds the current value and then the increment, each wrapped in color
            // markup tags.
            str1 = string.Format("[ffffff]{0}[-][06ff00] +{1}[-]", nStrengthPoint, addStrengthPoint);
            str2 = string.Format("[ffffff]{0}[-][06ff00] +{1}[-]", nIntelligencePoint, addIntelligencePoint);
            str3 = string.Format("[ffffff]{0}[-][06ff00] +{1}[-]", nDexterityPoint, addDexterityPoint);
            str4 = string.Format("[ffffff]{0}[-][06ff00] +{1}[-]", nConstitutionPoint, addConstitutionPoint);
        }

        /// <summary>
        /// Clears the shared tooltip values and rebuilds them for one attribute id (0 to 3) from
        /// that attribute's ratio dictionary in the occupation's config row; any other id, or a
        /// missing row, leaves them empty.
        /// </summary>
        public void LoadAddPointPropertyNew(int id)
        {
            if (addPointProsDir != null && addPointProsDir.Count > 0)
                addPointProsDir.Clear();

            int _occupationID = Global.Data.roleData.OccupationID;
            var pointToShuXingVo = ConfigVO<PointToShuXingVO>.Instance.GetData(_occupationID);
            if (pointToShuXingVo != null)
            {
                switch (id)
                {
                    case 0:
                        LoadaddPointProsDir(pointToShuXingVo.strengthDir, id);
                        break;
                    case 1:
                        LoadaddPointProsDir(pointToShuXingVo.IntelligencehDir, id);
                        break;
                    case 2:
                        LoadaddPointProsDir(pointToShuXingVo.AgileDir, id);
                        break;
                    case 3:
                        LoadaddPointProsDir(pointToShuXingVo.VigorDir, id);
                        break;
                }
            }
            
        }

        /// <summary>
        /// Builds tooltip text and current bonuses for one attribute, but only when a view item
        /// exists for id, because its name label supplies the attribute name. The number of keys in
        /// Dir picks the layout: three keys, two keys, or a single key. Each key names a RoleTipVO
        /// field, and if a looked-up VO is null nothing is added.
        /// </summary>
        public void LoadaddPointProsDir(Dictionary<string, double> Dir,int id) {
            AddPointItem addPointItem = null;
            // Current points in this attribute; each bonus is this value times the matching ratio
            // in Dir.
            float addPoint_Shuxing = (float)Global.GetCurrentRolePropOutGuoShi(1, id);
            if (pointItemDir.TryGetValue(id, out addPointItem))
            {
                List<string> keys = new List<string>();
                foreach (string item in Dir.Keys)
                {
                    if (!keys.Contains(item))
                    {
                        keys.Add(item);
                    }
                }
                // With three keys, a first key containing "Attack" makes the first two keys a
                // min/max range and the third a percentage; otherwise the layout is one flat value
                // and two percentages.
                if (keys.Count == 3)
                {
                    RoleTipVO vo1 = RoleTipVO.GetVoByZiDuan(keys[0]);
                    RoleTipVO vo2 = RoleTipVO.GetVoByZiDuan(keys[1]);
                    RoleTipVO vo3 = RoleTipVO.GetVoByZiDuan(keys[2]);
                    if (vo1!=null&&vo2!=null&&vo3!=null)
                    {
                        // The cached tip gates both the text and the addPointProsDir entries, so
                        // both are produced only the first time an id is built.
                        if (!addPointTipsDir.ContainsKey(id))
                        {
                            string cantents = string.Empty;
                            if (keys[0].Contains("Attack"))
                            {
                                // Tip lines are per one point: the attribute name, then the ratio
                                // (or min~max for an attack range), then the field label;
                                // percentage ratios are scaled by 100, and the lines are joined
                                // with CRLF.
                                cantents += string.Format("1{0}={1}~{2}{3}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[0]]), Global.ToString_Region(Dir[keys[1]]), vo1.IsRange ? vo1.SectionName : vo1.Name);
                                cantents += "\r\n";
                                cantents += string.Format("1{0}={1}%{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[2]] * 100), vo3.Name);

                                // Example: 50 points with ratios 2 and 3 gives the range text
                                // 100-150, and a third ratio of 0.001 gives 50×0.001×100 = 5,
                                // shown as 5% after rounding to two decimals. Adding by vo.ID
                                // throws if two keys map to the same ID.
                                addPointProsDir.Add(vo1.ID, string.Format("{0}-{1}", Global.ToString_Region((long)(addPoint_Shuxing * Dir[keys[0]])), Global.ToString_Region((long)(addPoint_Shuxing * Dir[keys[1]]))));
                                addPointProsDir.Add(vo3.ID, string.Format("{0}%", Global.ToString_Region(Math.Round((addPoint_Shuxing * Dir[keys[2]] * 100),2))));
                            }
                            else
                            {
                                cantents += string.Format("1{0}={1}{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[0]]), vo1.Name);
                                cantents += "\r\n";
                                cantents += string.Format("1{0}={1}%{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[1]] * 100), vo2.Name);
                                cantents += "\r\n";
                                cantents += string.Format("1{0}={1}%{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[2]] * 100), vo3.Name);
                                addPointProsDir.Add(vo1.ID, string.Format("{0}", Global.ToString_Region((long)(addPoint_Shuxing * Dir[keys[0]]))));
                                addPointProsDir.Add(vo2.ID, string.Format("{0}%", Global.ToString_Region(Math.Round((addPoint_Shuxing * Dir[keys[1]] * 100),2))));
                                addPointProsDir.Add(vo3.ID, string.Format("{0}%", Global.ToString_Region(Math.Round((addPoint_Shuxing * Dir[keys[2]] * 100),2))));
                            }
                            addPointTipsDir.Add(id, cantents);
                        }
                    }
                }
                else if (keys.Count == 2)
                {
                    RoleTipVO vo1 = RoleTipVO.GetVoByZiDuan(keys[0]);
                    RoleTipVO vo2 = RoleTipVO.GetVoByZiDuan(keys[1]);
                    if (vo1 != null && vo2 != null)
                    {
                        string cantents = string.Empty;
                        if (!addPointTipsDir.ContainsKey(id))
                        {
                            if (keys[0].Contains("Attack"))
                            {
                                cantents += string.Format("1{0}={1}~{2}{3}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[0]]), Global.ToString_Region(Dir[keys[1]]), vo1.IsRange ? vo1.SectionName : vo1.Name);
                                addPointProsDir.Add(vo1.ID, string.Format("{0}-{1}", Global.ToString_Region((long)(addPoint_Shuxing * Dir[keys[0]])), Global.ToString_Region((long)(addPoint_Shuxing * Dir[keys[1]]))));
                            }
                            else
                            {
                                cantents += string.Format("1{0}={1}{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[0]]), vo1.Name);
                                cantents += "\r\n";
                                cantents += string.Format("1{0}={1}%{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[1]] * 100), vo2.Name);

                                addPointProsDir.Add(vo1.ID, string.Format("{0}", Global.ToString_Region((long)addPoint_Shuxing * Dir[keys[0]])));
                                addPointProsDir.Add(vo2.ID, string.Format("{0}%", Global.ToString_Region(Math.Round((addPoint_Shuxing * Dir[keys[1]] * 100), 2))));
                            }
                            addPointTipsDir.Add(id, cantents);
                        }
                    
                    }
                }
                else 
                {
                    // Any other key count is handled as a single key, so keys[0] must exist here.
                    RoleTipVO vo1 = RoleTipVO.GetVoByZiDuan(keys[0]);
                    if (vo1 != null)
                    {
                        string cantents = string.Empty;
                        if (!addPointTipsDir.ContainsKey(id))
                        {
                            cantents += string.Format("1{0}={1}{2}", addPointItem._Name.text, Global.ToString_Region(Dir[keys[0]]), vo1.Name);
                            addPointProsDir.Add(vo1.ID, string.Format("{0}",Global.ToString_Region((long)addPoint_Shuxing * Dir[keys[0]])));
                            addPointTipsDir.Add(id, cantents);
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for roles with AutoAssignPropertyPoint set. It computes the free points, fills
        /// the add* fields through EncodingRecommendPointString (the display strings are discarded)
        /// and arms the timer so that Update sends them about 500 ms later. A second call before
        /// then re-arms the timer and pushes the send back.
        /// </summary>
        public void SendMsgAutoAddPoint()
        {
            int nRemainPoint = CalcPoint();
            if (Global.Data.roleData.AutoAssignPropertyPoint != 0)
            {
                string strength;
                string intelligence;
                string dexterity;
                string constitution;
                EncodingRecommendPointString(nRemainPoint, out strength, out intelligence, out dexterity, out constitution, true);
                mSendAutoAddTimer = Time.milliseconds + 500;
            }
        }
    }

}
