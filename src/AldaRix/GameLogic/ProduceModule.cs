/*
 * Holds the client-side state of a production (crafting) feature and keeps it in step with the
 * game server over TCP. InternalOpen resets the local state and sends RequestProduceInfo;
 * HandleProduceMatInfos then replaces the lucky value, known formulas, production level and record
 * history from the reply. Static Request* methods send produce, formula-produce and activate
 * commands, and the matching NetworkCallback handlers update the module found through
 * ModuleManager, open the award view and raise refresh events. Records are stored oldest first and
 * read back newest first. CanActiveFormula checks configured role and production levels before an
 * action is allowed.
 */
using System;
using System.Collections.Generic;

using ZalbeRia;


using AldaRix.GameFramework;
using AldaRix.Network;
using ProtoBuf;
using Server.Data;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One line of production history: the produced goods id and up to three material item ids,
    /// plus an error flag that the handlers set when the formula id lies strictly between 100 and
    /// 1000.
    /// </summary>
    public class ProduceRecordData
    {
        public bool IsError;
        public int Result;
        public int Mat1;
        public int Mat2;
        public int Mat3;

        public ProduceRecordData(bool bError, int _result, int _mat1, int _mat2, int _mat3)
        { 
            IsError = bError;
            Result = _result;
            Mat1 = _mat1;
            Mat2 = _mat2;
            Mat3 = _mat3;
        }
    }

    /// <summary>
    /// Server-synced production state, shared by the static network handlers through
    /// ModuleManager.Instance.GetUILogic&lt;ProduceModule&gt;().
    /// </summary>
    public class ProduceModule : LogicModuleBase
    {
        public enum EMenuType
        {
            // 制 炼
            EProduce = 1,

            // 转 卡
            EComponent,
        }
        // 最大制造记录
        public const int k_MaxRecord = 50;

        /// <summary>
        /// Replaced whole by each server reply; when a reply carries no level, the handlers put in
        /// a fresh level 0 with 0 exp, so this is not left null by them.
        /// </summary>
        public ProduceLevel currLevel = new ProduceLevel();
        public int m_luckly = 0;
        /// <summary>
        /// Ids of formulas the player has; null until InternalOpen runs, so the Add and Set methods
        /// need the module to be open first.
        /// </summary>
        public List<int> m_formulas = null;
        /// <summary>
        /// Grows by one entry per produced item and is not trimmed here; only GetProduceRecord caps
        /// what it returns.
        /// </summary>
        public List<ProduceRecordData> m_produceRecords = null;
        public float m_shakeThreshold = 5.0f;

        public int Luckly { get { return m_luckly; } set { m_luckly = value; } }

        public string m_sharedFormulaShowStr;
        public string m_sharedFormulaLinkStr;

        public ProduceMode m_mode;
        public ProduceMode Mode { get{return m_mode;} set{m_mode = value;} }

        public float ShakeThreashold { get { return m_shakeThreshold; } set { m_shakeThreshold = value; } }

        #region  base
        /// <summary>
        /// The list fields are created here before the info request goes out, because the reply
        /// handler writes into them.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            // Read as an integer from config, so the float threshold always holds a whole number.
            ShakeThreashold = UnifiedConfig.SpecialPara.GetIntData("Shakepara1");
            m_formulas = new List<int>();
            m_produceRecords = new List<ProduceRecordData>();
            this.currLevel.exp = 0;
            this.currLevel.level = 0;

            m_mode = ProduceMode.Formula;

            RequestProduceInfo();
        }

        #endregion

        #region produce
        /// <summary>
        /// Returns a new list, so callers can change it without touching m_formulas; empty when
        /// none are known.
        /// </summary>
        public List<int> GetFormulas()
        { 
            List<int> formulas = new List<int>();
            if (m_formulas == null || m_formulas.Count <= 0)
                return formulas;

            for (int i = 0; i < m_formulas.Count; ++i)
            {
                //转化卡
                if (m_formulas[i] < 1000)
                    continue;
                formulas.Add(m_formulas[i]);
            }
            return formulas;
        }

        /// <summary>
        /// A non-null list is stored by reference, not copied, so later changes by the caller show
        /// up here; null empties the current list instead.
        /// </summary>
        public void SetFormulas(List<int> list)
        {
            if (list == null)
            {
                m_formulas.Clear();
            }
            else
                m_formulas = list;
        }

        /// <summary>
        /// Returns true only when the id was not known before; the handlers pass this on to the
        /// award view as its "new formula" flag.
        /// </summary>
        public bool AddFormula(int formula)
        {
            if (HasFormula(formula))
            {
                return false;
            }
            m_formulas.Add(formula);
            return true;
        }

        public bool HasFormula(int formula)
        {
            if(m_formulas != null)
            {
                return m_formulas.Contains(formula);
            }
            return false;
        }

        /// <summary>
        /// Appends at the end, so the newest record is last; GetProduceRecord reverses that order.
        /// </summary>
        public void AddProduceRecord(ProduceRecordData data)
        {
            m_produceRecords.Add(data);
        }

        public void ClearProduceRecords()
        {
            m_produceRecords.Clear();
        }

        /// <summary>
        /// Walks the stored list from the end and stops after k_MaxRecord items, so the result is
        /// newest first. With 60 stored records it returns records 59 down to 10; with none it
        /// returns an empty list.
        /// </summary>
        public List<ProduceRecordData> GetProduceRecord()
        {
            List<ProduceRecordData> records = new List<ProduceRecordData>();
            int count = 0;
            if (m_produceRecords.Count > 0)
            {
                for (int i = m_produceRecords.Count - 1; i >= 0; --i)
                {
                    if (count >= k_MaxRecord)
                    {
                        break; 
                    }
                    count++;
                    records.Add(m_produceRecords[i]);
                }
            }
            return records;
        }

        /// <summary>
        /// Needs at least one friend; otherwise it shows a hint and changes nothing. Otherwise it
        /// builds the display and link strings from the formula config and formulaID, passes them
        /// to chat through CreateFormulaHyperlink, then opens the friend window.
        /// </summary>
        public void SharedFormula(int formulaID)
        {
            if (!FriendHotfixGameInterface.IsHaveFriend())
            {
                Super.ShowTextTipMessage(Global.GetLang("FormulaShareNoFriend"));
                return;
            }

            ProduceFormulaVO vo = ConfigVO<ProduceFormulaVO>.Instance.GetData(formulaID);

            m_sharedFormulaShowStr = TMTools.GetString(Global.GetLang("STR_101704"), vo.ProduceItemName, "》");
            m_sharedFormulaLinkStr = TMTools.GetString("｛", "Formula", "_", formulaID, "_｝", "｛-｝");

            CreateFormulaHyperlink();

            FriendHotfixGameInterface.OpenFriendMainUIView(0L);
        }

		/// <summary>
		/// Builds the chat hyperlink from the two strings set by SharedFormula, so that method must
		/// run first; the same param value is given as both link type arguments.
		/// </summary>
		public void CreateFormulaHyperlink()
		{
			string param = "ProduceFormulaShare";
			
			string showText = m_sharedFormulaShowStr;
			
			// The 【】 brackets in the display text are swapped for 『』 before the hyperlink is
			// built.
			showText = Global.StringReplaceAll(showText, "【", "『");
			showText = Global.StringReplaceAll(showText, "】", "』");
			
			string linkText = ChatModule.GetHyperlinkStr(m_sharedFormulaLinkStr, param, param, showText);
			ChatModule.Instance.SetSharedFormula(showText, linkText);
		}
        #endregion

        protected override void InternalClose()
        {
            base.InternalClose();
        }

        #region network callback

        /// <summary>
        /// Reply to a produce request sent without a formula (RequestNoneFormulaProduce). On
        /// success it logs the result, learns the formula, updates lucky value and level, then
        /// shows the award view.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA_NONE)]
        public static void HandleProduceMatNoneFormula(SocketConnectEventArgs e)
        {
            SCProcudeFormulaNone sce = Server.Tools.DataHelper.BytesToObject<SCProcudeFormulaNone>(e.bytesData, 0, e.bytesData.Length);

            if (sce.errorCode == 0)
            {

                ProduceModule module = ModuleManager.Instance.GetUILogic<ProduceModule>();

                // Same range test as in HandleProduceMatInfos: 500 gives true, while 100 and 1000
                // both give false.
                bool bError = sce.formulaId < 1000 && sce.formulaId > 100;


                ProduceRecordData data = new ProduceRecordData(bError, sce.produce_goodsId, sce.materialItem1, sce.materialItem2, sce.materialItem3);
                module.AddProduceRecord(data);

                // Must run before the award window opens, because the callback captures bNew to
                // mark a newly learned formula.
                bool bNew = module.AddFormula(sce.formulaId);
                module.Luckly = sce.currLuckyValue;

                // A reply without a level resets the level to 0/0, so currLevel keeps a value.
                if (sce.produceLevel == null)
                {
                    ProduceLevel level = new ProduceLevel();
                    level.exp = 0;
                    level.level = 0;
                    module.currLevel = level;
                }
                else
                {
                    module.currLevel = sce.produceLevel;
                }

                // The callback runs once the ProduceAward view is available; it passes the
                // formula, the produced and special goods and the first-activation flag from the
                // reply.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.ProduceAward, (viewT) =>
                {
                    ProduceAwardView awardView = viewT as ProduceAwardView;
                    if (awardView != null)
                    {
                        awardView.SetData(bNew, sce.formulaId, sce.produce_goodsId, sce.special_goodsId, sce.lifeFirstActive);
                    }
                },true);

                UIEventCenter.Instance.Execute(EventType.RefreshProducePanel);

                TMAudioManager.PlayCue2D("GetAward02", 1f);
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA_NONE, sce.errorCode);
            }
        }

        /// <summary>
        /// Reply to a formula-based produce request (RequestFormulaProduce). It adds one record per
        /// produced item and refreshes both the list and the panel.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA)]
        public static void HandleProduceMatFormula(SocketConnectEventArgs e)
        {
            SCProdudeFormula sce = Server.Tools.DataHelper.BytesToObject<SCProdudeFormula>(e.bytesData, 0, e.bytesData.Length);

            if (sce == null)
                return;

            if (sce.errorCode == 0)
            {
                ProduceModule module = ModuleManager.Instance.GetUILogic<ProduceModule>();
                // The reply carries no material ids, so each record takes the three materials from
                // the child formula config; if that config is missing, no records are added but
                // the level still updates.
                ProduceChildrenFormulaVO childVO = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetData(sce.childFormulaId);

                if (childVO != null)
                {
                    for (int i = 0; i < sce.produceItems.Count; ++i)
                    {
                        ProduceRecordData data = new ProduceRecordData(false, sce.produceItems[i].GoodsID, childVO.MaterialItemID1, childVO.MaterialItemID2, childVO.MaterialItemID3);
                        module.AddProduceRecord(data);
                    }
                }

                if (sce.produceLevel == null)
                {
                    ProduceLevel level = new ProduceLevel();
                    level.exp = 0;
                    level.level = 0;
                    module.currLevel = level;
                }
                else
                {
                    module.currLevel = sce.produceLevel;
                }

                UIEventCenter.Instance.Execute(EventType.RefreshProduceList);
                UIEventCenter.Instance.Execute(EventType.RefreshProducePanel);

                TMAudioManager.PlayCue2D("GetAward02", 1f);
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA, sce.errorCode);
            }
        }

        /// <summary>
        /// Reply to a formula activation request. On success it learns the formula, opens the award
        /// view with no goods, and shows a success tip naming the produced item.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA_ACTIVE)]
        public static void HandleProduceMatFormulaActive(SocketConnectEventArgs e)
        { 
            SCActiveFormula activeFormula = Server.Tools.DataHelper.BytesToObject<SCActiveFormula>(e.bytesData, 0, e.bytesData.Length);

            if (activeFormula != null)
            {
                if (activeFormula.errorCode == 0)
                {
                    ProduceModule module = ModuleManager.Instance.GetUILogic<ProduceModule>();
                    if (module != null)
                    {
                        bool bNew = module.AddFormula(activeFormula.formulaId);

                        UIViewManager.Instance.SafeOpenWindow(UIViewID.ProduceAward, (viewT) =>
                        {
                            ProduceAwardView awardView = viewT as ProduceAwardView;
                            if (awardView != null)
                            {
                                // Activation produces nothing, so the goods ids are 0 and the
                                // first-activation flag is false.
                                awardView.SetData(bNew, activeFormula.formulaId, 0, 0, false);
                            }
                        }, true);

                        ProduceFormulaVO formulaVO = ConfigVO<ProduceFormulaVO>.Instance.GetData(activeFormula.formulaId);
                        Super.ShowTextTipMessage(string.Format(Global.GetLang("ActivityFormulaSuccess"), formulaVO.ProduceItemName));

                        UIEventCenter.Instance.Execute(EventType.RefreshProducePanel);
                    }
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA_ACTIVE, activeFormula.errorCode);
                }
            }
        }

        /// <summary>
        /// Full state sync, requested from InternalOpen. On success it replaces lucky value,
        /// formulas, level and the record history; on an error or an empty reply it resets all of
        /// them to zero or empty.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_PRODUCE_MATERIAL_INFOS)]
        public static void HandleProduceMatInfos(SocketConnectEventArgs e)
        {
            SCBuildInfos sce = Server.Tools.DataHelper.BytesToObject<SCBuildInfos>(e.bytesData, 0, e.bytesData.Length);

            if (sce != null && sce.errorCode == 0)
            {
                ProduceModule module = ModuleManager.Instance.GetUILogic<ProduceModule>();

                if (module != null)
                {
                    module.Luckly = sce.currLuckyValue;

                    // The server's list is stored by reference; a null list clears the current
                    // one.
                    module.SetFormulas(sce.activeFormulaIds);

                    if (sce.produceLevel == null)
                    {
                        ProduceLevel level = new ProduceLevel();
                        level.exp = 0;
                        level.level = 0;
                        module.currLevel = level;
                    }
                    else
                    {
                        module.currLevel = sce.produceLevel;
                    }

                    // History is rebuilt from the server logs in their order, so the last log
                    // entry is shown first by GetProduceRecord.
                    module.ClearProduceRecords();

                    if (sce.produceLogs != null && sce.produceLogs.Count > 0)
                    { 
                        for(int i = 0; i < sce.produceLogs.Count; ++i)
                        {
							bool bError = sce.produceLogs [i].formulaId > 100 && sce.produceLogs [i].formulaId < 1000;
                            ProduceRecordData data = new ProduceRecordData(bError, sce.produceLogs[i].productGoodsId, sce.produceLogs[i].materialItem1, sce.produceLogs[i].materialItem2, sce.produceLogs[i].materialItem3);
                            module.AddProduceRecord(data);
                        }
                    }
                    UIEventCenter.Instance.Execute(EventType.RefreshProducePanel);
                }
            }
            else
            {
                ProduceModule module = ModuleManager.Instance.GetUILogic<ProduceModule>();
                module.Luckly = 0;
                module.SetFormulas(null);
                ProduceLevel level = new ProduceLevel();
                level.exp = 0;
                level.level = 0;
                module.currLevel = level;
                module.ClearProduceRecords();

                UIEventCenter.Instance.Execute(EventType.RefreshProducePanel);

                Debug.Log("CMD_PRODUCE_MATERIAL_INFOS Data is NUll");
            }
        }
        #endregion

        /// <summary>
        /// Sends the three material item ids for a produce without a formula; the reply comes back
        /// to HandleProduceMatNoneFormula.
        /// </summary>
        public static void RequestNoneFormulaProduce(long dbid1, long dbid2, long dbid3)
        {
            CSProduceFormulaNone CSPro = new CSProduceFormulaNone();
            CSPro.materialItem1 = dbid1;
            CSPro.materialItem2 = dbid2;
            CSPro.materialItem3 = dbid3;

            // Each Request method serializes its message and wraps it in a pooled TCPOutPacket
            // tagged with the command id that its handler is registered for.
            byte[] sendData = DataHelperEx.ObjectToBytes<CSProduceFormulaNone>(CSPro);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (int)TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA_NONE));
        }

        /// <summary>
        /// Asks for produceItemNum items of one child formula; the reply goes to
        /// HandleProduceMatFormula.
        /// </summary>
        public static void RequestFormulaProduce(int childFormulaId, int produceItemNum)
        {
            CSProduceFormula CSPro = new CSProduceFormula();
            CSPro.childFormulaId = childFormulaId;
            CSPro.produceNum = produceItemNum;

            byte[] sendData = DataHelperEx.ObjectToBytes<CSProduceFormula>(CSPro);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (int)TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA));
        }

        public static void RequestActiveProduce(int formulaId)
        {
            CSActiveFormula CSPro = new CSActiveFormula();
            CSPro.formulaId = formulaId;

            byte[] sendData = DataHelperEx.ObjectToBytes<CSActiveFormula>(CSPro);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (int)TCPGameServerCmds.CMD_PRODUCE_MATERIAL_FORMULA_ACTIVE));
        }

        /// <summary>
        /// symble is always sent as 1; the reply goes to HandleProduceMatInfos.
        /// </summary>
        public static void RequestProduceInfo()
        {
            CSBuildInfos csPro = new CSBuildInfos();
            csPro.symble = 1;
            byte[] sendData = DataHelperEx.ObjectToBytes<CSBuildInfos>(csPro);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (int)TCPGameServerCmds.CMD_PRODUCE_MATERIAL_INFOS));
        }

        /// <summary>
        /// Checks the role level first, then the production level, and shows a hint for the first
        /// check that fails. isClickProduceBtn picks the produce wording over the activate wording.
        /// Example: ActivityLv 30 and role level 25 shows the level hint with 30 and returns false.
        /// An unknown FormulaID returns false with no hint.
        /// </summary>
        public static bool CanActiveFormula(int FormulaID, int _roleLevel, int FormulaLevel, bool isClickProduceBtn = false)
        {
            ProduceFormulaVO vo = ConfigVO<ProduceFormulaVO>.Instance.GetData(FormulaID);
            if (vo != null)
            {
                int roleLevel = _roleLevel;
                if (roleLevel < vo.ActivityLv)
                {
                    string hintStr = isClickProduceBtn ? string.Format(Global.GetLang("Creat_LvLimitMessage"), vo.ActivityLv) : string.Format(Global.GetLang("Activate_LvLimitMessage"), vo.ActivityLv);
                    Super.HintMainText(hintStr);
                    return false;
                }

                int formulaLevel = FormulaLevel;
                if (formulaLevel < vo.ActivityCreateLv)
                {
                    string hintStr = isClickProduceBtn ? string.Format(Global.GetLang("Creat_CreatLvLimitMessage"), vo.ActivityCreateLv) : string.Format(Global.GetLang("Activate_CreatLvLimitMessage"), vo.ActivityCreateLv);
                    Super.HintMainText(hintStr);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps a child formula to its parent through config and applies the same checks; an
        /// unknown child id returns false with no hint.
        /// </summary>
        public static bool CanActiveFormulaByChildFormulaID(int m_chooseChildFormulaID,int roleLevel,int FormulaLevel, bool isClickProduceBtn = false)
        {
            ProduceChildrenFormulaVO childFormulaVO = ConfigVO<ProduceChildrenFormulaVO>.Instance.GetData(m_chooseChildFormulaID);

            if (childFormulaVO != null)
            {
                int formulaID = childFormulaVO.ParentFormulaID;

                return CanActiveFormula(formulaID, roleLevel, FormulaLevel, isClickProduceBtn);
                
            }

            return false;
        }
    }
}
