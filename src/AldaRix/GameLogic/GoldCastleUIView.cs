/*
 * Shows the gold castle dungeon screen: a left column lists every dungeon whose fuben use is 5,
 * and a right panel shows the selected dungeon's cost, power requirement, rewards and boss model.
 * OnOpen wires the module's data delegate to InitUIDatas and asks for progress. When the data
 * arrives, SetLeftDungeonListUI builds one row per dungeon through SetPerDungeonItemUI. Each row
 * click, the initial pick and each sweep event go through SelecteOneDungeon_ClickEvt, which
 * refills the right panel and starts an async boss model load. The enter button checks free
 * entries, goods, cleared layers, team state, entry limits and combat power in that order before
 * it enters or sweeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;
using Object = ZalbeRia.Object;

namespace AldaRix.GameLogic
{
    public class GoldCastleUIView : UIView
    {
        public GoldCastleModule mSysModule = null;

        public List<FuBenVO> mListForAllDungeon = null;

        /// <summary>
        /// The highlight image and selected-name text of the row that is shown as selected, kept so
        /// the next click can hide them before showing its own.
        /// </summary>
        public TMImage mLastSelected_Image = null;
        public TMTextBlock mLastSelected_Text = null;
        public FuBenVO mSelectedDungeonVo = null;
        public QuadGoodsIcon mEnterDungeonCostGoodsIcon;

        public TMTextBlock mDungeonName_Text;
        public TMTextBlock mDungeonExplain_Text;
        public TMTextBlock mCombatPower_Text;
        public TMTextBlock mAchieveGoal_Text;
        public PrefabWidget mCostGoods_Prefab;
        public TMTextBlock mCostGoodsQuantity_Text;
        public TMTextBlock mGoodsExplain_Text;
        public HorizontalBox mAwardList_HorizontalBox;
        public TMButton mEnter_Btn;

        public ScrollBox mInstanceDungeon_ScrollBox;
        public VerticalBox mInstanceDungeon_VerticalBox;
        public TMTextBlock mRemainTime_Text;
        TMTextBlock mRemainRemind_Text;
        CanvasPanel mRemain_Canvas;

        /// <summary>
        /// CurrentIndex is the 1-based list position of the selected dungeon, compared with
        /// passLayer; MaxIndex is the number of listed dungeons.
        /// </summary>
        public int CurrentIndex = 0;
        public int MaxIndex = 0;

        public TMTextBlock TMText_CostTitle;                    //消耗标题
        public TMTextBlock TMText_BtnEnter;                     //进入按钮标题
        public TMImage TMImage_PassHint;                        //通关标题
        public TMTextBlock TMText_PassHint;                     //通关标题
        public TMTextBlock TMText_AwardHint;                    //奖励提示

        public CanvasPanel CP_DoubleQuickPass;                  //双倍扫荡界面
        public TMButton Btn_DoubleQuickPass;                    //扫荡按钮
        public TMImage Img_DoubleQPCost;                        //双倍消耗图标
        public TMTextBlock TB_DoubleQPCostValue;                //双倍消耗数目

        /// <summary>
        /// Attach point on the loaded scene model that each boss model snaps to; it stays null if
        /// that model failed to load.
        /// </summary>
        public Transform mTargetTransform;
        public GameObject mTreasureMapNpc;
        public GameObject mMonsterModelObj;
        /// <summary>
        /// Path of the most recently requested boss prefab, read again by LoadComplete when loading
        /// finishes.
        /// </summary>
        public string mMonsterModelPath;


        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            mMainWindow = LoadUI("/Game/UI/GoldChengBao/GoldChengBao", true);

            AddToViewport();

            mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();

            // Loaded before InitUIComponents, which takes the boss attach point from this model.
            mTreasureMapNpc = LoadModel("/Game/Prefabs/Model/Actorview_GoldCastle.Actorview_GoldCastle_C", true);


            // InitUIDatas reads the widgets found by InitUIComponents, so the delegate must not
            // fire before that lookup has run.
            mSysModule.SetGoldCastleData_Dgt = InitUIDatas;

            mSysModule.RequestDungeonProgress_UpMsg();

            InitUIComponents();

            // After a sweep, the event redraws the right panel so counts, costs and hints match
            // the new server data.
            RegisterUIEvent(EventType.GoldCastleSaoDang, GoldCastleSaoDangRepond);
        }

        protected override void OnClose()
        {
            // Cleared so server data arriving after close no longer rebuilds this view's widgets.
            mSysModule.SetGoldCastleData_Dgt = null;
            if (mMonsterModelObj != null)
            {
                mMonsterModelObj.Destroy();
                mMonsterModelObj = null;
            }
        }

        protected override void OnUpdate()
        {
        }

        public void InitUIComponents()
        {
            //====================右方滚动数据显示部分
            mDungeonName_Text = mMainWindow.GetWidgetByName("_DungeonName_Text") as TMTextBlock;
            mDungeonExplain_Text = mMainWindow.GetWidgetByName("_DungeonExplain_Text") as TMTextBlock;
            mCombatPower_Text = mMainWindow.GetWidgetByName("_CombatPower_Text") as TMTextBlock;
            mAchieveGoal_Text = mMainWindow.GetWidgetByName("_AchieveGoal_Text") as TMTextBlock;
            mCostGoods_Prefab = mMainWindow.GetWidgetByName("_CostGoods_Prefab") as PrefabWidget;
            mCostGoodsQuantity_Text = mMainWindow.GetWidgetByName("_CostGoodsQuantity_Text") as TMTextBlock;
            mGoodsExplain_Text = mMainWindow.GetWidgetByName("_GoodsExplain_Text") as TMTextBlock;
            mAwardList_HorizontalBox = mMainWindow.GetWidgetByName("_AwardList_HorizontalBox") as HorizontalBox;
            mEnter_Btn = mMainWindow.GetWidgetByName("_Enter_Btn") as TMButton;

            //====================左方滚动列表部分
            mInstanceDungeon_ScrollBox = mMainWindow.GetWidgetByName("_InstanceDungeon_ScrollBox") as ScrollBox;
            mInstanceDungeon_VerticalBox = mMainWindow.GetWidgetByName("_InstanceDungeon_VerticalBox") as VerticalBox;
            mRemainTime_Text = mMainWindow.GetWidgetByName("_RemainTime_Text") as TMTextBlock;
            mRemainRemind_Text = mMainWindow.GetWidgetByName("TMTextBlock_0") as TMTextBlock;
            mRemain_Canvas = mMainWindow.GetWidgetByName("_Remain_Canvas") as CanvasPanel;

            TMText_CostTitle = mMainWindow.GetWidgetByName("TMText_CostTitle") as TMTextBlock;
            TMText_BtnEnter = mMainWindow.GetWidgetByName("TMText_BtnEnter") as TMTextBlock;
            TMImage_PassHint = mMainWindow.GetWidgetByName("TMImage_PassHint") as TMImage;
            TMText_PassHint = mMainWindow.GetWidgetByName("TMText_PassHint") as TMTextBlock;
            TMText_AwardHint = mMainWindow.GetWidgetByName("JinBiShu") as TMTextBlock;

            CP_DoubleQuickPass = mMainWindow.GetWidgetByName("CanvasPanel_ShuangBei") as CanvasPanel;
            // The double-sweep panel stays hidden until a dungeon that is already cleared gets
            // selected.
            CP_DoubleQuickPass.SetVisibility(false);
            Btn_DoubleQuickPass = mMainWindow.GetWidgetByName("_Enter_Btn_1") as TMButton;
            Img_DoubleQPCost = mMainWindow.GetWidgetByName("TMImage_2") as TMImage;
            TB_DoubleQPCostValue = mMainWindow.GetWidgetByName("ShuangBeiXiaoHao") as TMTextBlock;

            mCostGoods_Prefab.SetVisibility(false);


            // With no scene model there is no attach point, and mTargetTransform stays null.
            if (mTreasureMapNpc != null)
            {
                mTargetTransform = mTreasureMapNpc.GetComponentByName<Transform>("BossHangPoint");
            }

            //创建进入副本按钮事件。
            mEnter_Btn.OnClick = EnterDungeon_ClickEvt;

            // Double sweep pays NeedYuanBao, using bound diamonds first; it sends flag 1, while
            // the enter button's sweep sends 0.
            Btn_DoubleQuickPass.OnClick = () =>
            {
                if (mSelectedDungeonVo != null)
                {
                    if (Global.GetMoneyByType(MoneyTypes.BindDiamond) >= mSelectedDungeonVo.NeedYuanBao)
                    {
                        mSysModule.SaoDangDungeon_UpMsg(mSelectedDungeonVo.ID,1);
                    }
                    else if (Global.GetMoneyByType(MoneyTypes.GoldenDiamond) >= mSelectedDungeonVo.NeedYuanBao)
                    {
                        // Paying with golden diamonds asks for confirmation first, through a
                        // message box that can be silenced for the day.
                        MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.GoldCastleDoubleAward, Global.GetLang("GoldCastle_2"), mSelectedDungeonVo.NeedYuanBao,
                            () => 
                            {
                                mSysModule.SaoDangDungeon_UpMsg(mSelectedDungeonVo.ID, 1);
                            }, Global.GetMoneyIconPathByType(MoneyTypes.GoldenDiamond));
                    }
                    else
                    {
                        // Neither currency covers NeedYuanBao, so only a hint is shown and nothing
                        // is sent.
                        Super.HintMainText("GoldCastle_1");
                    }
                }
            };

            // Rows are added only after the server data arrives.
            mInstanceDungeon_VerticalBox.ClearChildren();
        }

        public void InitUIDatas()
        {
            mListForAllDungeon = FuBenVO.GetFuBenVOLstByFuBenUse(5);
            // With no dungeon rows, the left list and right panel keep their previous content.
            if (mListForAllDungeon == null || mListForAllDungeon.Count == 0) return;

            SetLeftDungeonListUI();
        }

        public void SetLeftDungeonListUI()
        {
            mInstanceDungeon_VerticalBox.ClearChildren();
            // Set before the rows are built because SelecteOneDungeon_ClickEvt, called while
            // building, reads MaxIndex for the pass hint.
            MaxIndex = mListForAllDungeon.Count;
            PrefabWidget recommend = null;
            for (int i = 0; i < mListForAllDungeon.Count; i++)
            {
                var prefab = PrefabWidget.LoadUI("/Game/UI/GoldChengBao/GoldChengBaoList");
                SetPerDungeonItemUI(prefab, mListForAllDungeon[i],i+1);

                // If several rows match the recommended id, the last one is scrolled into view.
                if (mSysModule.RecommendDungeonId == mListForAllDungeon[i].ID)
                    recommend = prefab;

                mInstanceDungeon_VerticalBox.AddChild(prefab);
            }
           if(recommend != null)
            {
                mInstanceDungeon_ScrollBox.ScrollWidgetIntoView(recommend);
            }
        }

        public void SetPerDungeonItemUI(PrefabWidget vDungeonItemUI, FuBenVO vFubenVo,int nIndex)
        {
            // Row indexes are 1-based: row i of the list gets i+1.
            if (vDungeonItemUI == null || vFubenVo == null) return;
            TMImage mDungeon_Image = vDungeonItemUI.GetWidgetByName("_Dungeon_Image") as TMImage;
            TMTextBlock mDungeonName_Text = vDungeonItemUI.GetWidgetByName("_DungeonName_Text") as TMTextBlock;
            var mSelectedDungeonName_Text = vDungeonItemUI.GetWidgetByName("TMTextBlock_0") as TMTextBlock;
            var mSelected_Image = vDungeonItemUI.GetWidgetByName("_Selected_Image") as TMImage;
            TMButton mDungeon_Btn = vDungeonItemUI.GetWidgetByName("_Dungeon_Btn") as TMButton;
            CanvasPanel mRecommend_FuBen_CanvasPanel = vDungeonItemUI.GetWidgetByName("_Recommend_CanvasPanel") as CanvasPanel;
            var mCanvasPanel_WeiKai = vDungeonItemUI.GetWidgetByName("CanvasPanel_WeiKai") as CanvasPanel;
            mCanvasPanel_WeiKai.SetVisibility(false);
            mDungeon_Image.SetSprite(vFubenVo.Preview2);
            mDungeonName_Text.text = vFubenVo.GetCopyName_Language(); //副本名字
            mSelectedDungeonName_Text.text = vFubenVo.GetCopyName_Language();
            mSelectedDungeonName_Text.SetVisibility(false);
            mSelected_Image.SetVisibility(false); //默认左方列表选中框是否显示为false
            mRecommend_FuBen_CanvasPanel.SetVisibility(mSysModule.RecommendDungeonId == vFubenVo.ID); //推荐副本

            // A row is unlocked when passLayer is at least nIndex-1. For example, with passLayer
            // 2, rows 1 to 3 are open and row 4 is grayed out under the lock panel.
            var locked = mSysModule.GoldCastleServerData.passLayer < nIndex - 1;
            mCanvasPanel_WeiKai.SetVisibility(locked); //屏蔽的地方
            mDungeon_Image.SetIsGray(locked);

            // On click, the row hides the previous row's highlight and name, shows its own and
            // stores them as the last selected pair before it fills the right panel.
            mDungeon_Btn.OnClick = () =>
            {
                if (mLastSelected_Image != null)
                {
                    mLastSelected_Image.SetVisibility(false);
                }

                if (mLastSelected_Text != null)
                {
                    mLastSelected_Text.SetVisibility(false);
                }

                mSelected_Image.SetVisibility(true);
                mSelectedDungeonName_Text.SetVisibility(true);

                mLastSelected_Text = mSelectedDungeonName_Text;
                mLastSelected_Image = mSelected_Image;
                SelecteOneDungeon_ClickEvt(vFubenVo,nIndex);
            };

            // On the first build nothing is selected yet, so row 1 becomes selected. Later rows
            // skip this branch because this call sets mSelectedDungeonVo.
            if (mSelectedDungeonVo == null)
            {
                if (mLastSelected_Image != null) mLastSelected_Image.SetVisibility(false);
                mSelected_Image.SetVisibility(true); //左方列表选中框是否显示
                mLastSelected_Image = mSelected_Image;
                SelecteOneDungeon_ClickEvt(vFubenVo,nIndex);
            }

            // The recommended row is handled after the default, so it takes over the selection
            // when it is built later in the loop.
            if (mSysModule.RecommendDungeonId == vFubenVo.ID)
            {
                if (mLastSelected_Image != null) mLastSelected_Image.SetVisibility(false);
                mSelected_Image.SetVisibility(true); //左方列表选中框是否显示
                mLastSelected_Image = mSelected_Image;
                SelecteOneDungeon_ClickEvt(vFubenVo,nIndex);
            }
        }

        public void SelecteOneDungeon_ClickEvt(FuBenVO vFubenVo,int nIndex)
        {
            mSelectedDungeonVo = vFubenVo;
            CurrentIndex = nIndex;
            // A null dungeon still resets the index but leaves the right panel as it was.
            if (mSelectedDungeonVo == null) return;

            // The dungeon counts as cleared when passLayer reaches its index. With passLayer 2,
            // rows 1 and 2 switch to sweep mode.
            var todayHadComplete = mSysModule.GoldCastleServerData.passLayer >= nIndex;
            
            mDungeonName_Text.text = mSelectedDungeonVo.GetCopyName_Language();
            mDungeonExplain_Text.text = mSelectedDungeonVo.Context_Language;
            TMText_AwardHint.text = mSelectedDungeonVo.GetDescribe_Language();

            // One color means the player's combat force meets ZhanLi, the other means it doesn't;
            // the short case wraps the value in a localized format.
            if(Global.Data.roleData.CombatForce >= mSelectedDungeonVo.ZhanLi)
            {
                mCombatPower_Text.text = Global.ToString_Region(mSelectedDungeonVo.ZhanLi);
                mCombatPower_Text.SetColor("6BC587FF");
            }
            else
            {
                mCombatPower_Text.text = string.Format( Global.GetLang("STR_101680"), Global.ToString_Region(mSelectedDungeonVo.ZhanLi));
                mCombatPower_Text.SetColor("DB3B3BFF");
            }

            // Same unlock rule as the row lock: the enter button works for cleared rows and for
            // the next one.
            var enable = mSysModule.GoldCastleServerData.passLayer >= nIndex -1;
            mEnter_Btn.enabled = enable;
            if (todayHadComplete)
            {
                mAchieveGoal_Text.text = Global.GetLang("ShiLuoZhiTa_YiTongGuan");
                mAchieveGoal_Text.SetColor("6BC587FF");

                TMText_CostTitle.text = Global.GetLang("GoldCastle_SaoDangCost");
                TMText_BtnEnter.text = Global.GetLang("GoldCastle_BtnSaoDang");

                CP_DoubleQuickPass.SetVisibility(true);
                TB_DoubleQPCostValue.text = Global.ToString_Region(mSelectedDungeonVo.NeedYuanBao);
                // The cost icon shows bound diamonds when they cover the cost, otherwise golden
                // diamonds. The value turns to the warning color only when golden diamonds also
                // fall short.
                if(Global.GetMoneyByType(MoneyTypes.BindDiamond) >= mSelectedDungeonVo.NeedYuanBao)
                {
                    Img_DoubleQPCost.SetSprite(Global.GetMoneyIconPathByType(MoneyTypes.BindDiamond));
                }
                else
                {
                    Img_DoubleQPCost.SetSprite(Global.GetMoneyIconPathByType(MoneyTypes.GoldenDiamond));
                    if(Global.GetMoneyByType(MoneyTypes.GoldenDiamond) >= mSelectedDungeonVo.NeedYuanBao)
                    {
                        TB_DoubleQPCostValue.SetColor("FFFFFFFF");
                    }
                    else
                    {
                        TB_DoubleQPCostValue.SetColor("DB3B3BFF");
                    }
                }
            }
            else
            {
                CP_DoubleQuickPass.SetVisibility(false);
                TMText_CostTitle.text = Global.GetLang("GoldCastle_EnterCost");
                TMText_BtnEnter.text = Global.GetLang("GoldCastle_BtnEnter");

                // Locked rows show 0 out of MonsterStageNum; the open row shows the server's
                // passRound as progress.
                if(!enable)
                {
                    mAchieveGoal_Text.text = string.Format("{0}/{1}", "0", Global.ToString_Region(mSelectedDungeonVo.MonsterStageNum));
                }
                else 
                {
                    if(mSysModule.GoldCastleServerData !=null)
                        mAchieveGoal_Text.text = string.Format("{0}/{1}", Global.ToString_Region(mSysModule.GoldCastleServerData.passRound), Global.ToString_Region(mSelectedDungeonVo.MonsterStageNum));
                }
                mAchieveGoal_Text.SetColor("DB3B3BFF");
            }

            // True only when passLayer equals nIndex and the row is not the last. For example,
            // with passLayer 2 and 5 rows, only row 2 shows the pass hint.
            if (todayHadComplete && nIndex < MaxIndex && mSysModule.GoldCastleServerData.passLayer < nIndex +1)  
            {
                TMImage_PassHint.SetVisibility(true);
                TMText_PassHint.SetVisibility(true);
                TMText_PassHint.text = Global.GetLang("GoldCastle_PassHint");
            }
            else
            {
                TMImage_PassHint.SetVisibility(false);
                TMText_PassHint.SetVisibility(false);
            }

            // A new icon wrapper is made on each selection over the same cost widget, set to the
            // dungeon's entry goods and needed count.
            mEnterDungeonCostGoodsIcon = new QuadGoodsIcon(mCostGoods_Prefab, null);
            mCostGoods_Prefab.SetVisibility(true);
            mEnterDungeonCostGoodsIcon.AddGoodsTipEvent();
            mEnterDungeonCostGoodsIcon.SetGoodsId(mSelectedDungeonVo.EnterGoods);
            mEnterDungeonCostGoodsIcon.NeedGoodsCount = mSelectedDungeonVo.GoodsNumber;
            mEnterDungeonCostGoodsIcon.SetGoodsCountTextVisibility(UIVisibility.Collapsed);

            // Total owned count of the entry goods, compared with GoodsNumber to pick the color
            // and the owned-count line.
            var found = GoodsManager.GetTotalGoodsCountByID(mSelectedDungeonVo.EnterGoods);

            mCostGoodsQuantity_Text.text = string.Format("{0}x1",mEnterDungeonCostGoodsIcon.GoodVO.Title_Language);
            // The owned-count line is filled only when enough goods are held; otherwise it is
            // emptied.
            if (found >= mSelectedDungeonVo.GoodsNumber)
            {
                mGoodsExplain_Text.text = string.Format(Global.GetLang("STR_101628"), Global.ToString_Region(found));
                mCostGoodsQuantity_Text.SetColor("6BC587FF");
                mGoodsExplain_Text.SetColor("6BC587FF");
            }
            else
            {
                mCostGoodsQuantity_Text.SetColor("DB3B3BFF");
                mGoodsExplain_Text.SetColor("DB3B3BFF");
                mGoodsExplain_Text.text = string.Empty;
            }
            //显示奖励
            mAwardList_HorizontalBox.ClearChildren();

            // The reward list is rebuilt from RewardGoods on each selection; if it parses to null
            // or empty, the box stays empty.
            var balist = GoodsManager.ParseGoodsDataList(mSelectedDungeonVo.RewardGoods);
            if (balist != null && balist.Count > 0)
            {
                for (int i = 0; i < balist.Count; i++)
                {
                    QuadGoodsIcon icon = new QuadGoodsIcon(balist[i]);
					if(icon != null) {
                        icon.AddGoodsTipEvent();
                        mAwardList_HorizontalBox.AddChild(icon.MainWidget);
                    }
                    
                }
            }
            //显示剩余次数
            if(mSysModule.GoldCastleServerData != null) { 
                mRemain_Canvas.SetVisibility(true);
                // Free entries take priority; the module's FreeTimes is the denominator.
                if(mSysModule.GoldCastleServerData.lastFreeTimes > 0)
                {
                    mRemainRemind_Text.text = Global.GetLang("GoldCastle_GoldMapFreeTimes");
                    mRemainTime_Text.text = string.Format("{0}/{1}", Global.ToString_Region(mSysModule.GoldCastleServerData.lastFreeTimes), Global.ToString_Region(mSysModule.FreeTimes));

                    var isActive = mSysModule.GoldCastleServerData.lastFreeTimes > 0;
                    if (isActive)
                        mRemainTime_Text.SetColor("6BC587FF");
                }
                else if (mSelectedDungeonVo.EnterNumber > 0)
                {
                    mRemainRemind_Text.text = Global.GetLang("GoldCastle_EnterNumber");
                    // Shows EnterNumber minus canAttendTimes out of EnterNumber. For example,
                    // EnterNumber 3 and canAttendTimes 1 give "2/3", drawn in the available color
                    // because canAttendTimes is above zero.
                    mRemainTime_Text.text = string.Format("{0}/{1}", Global.ToString_Region(mSelectedDungeonVo.EnterNumber - mSysModule.GoldCastleServerData.canAttendTimes),
                        Global.ToString_Region(mSelectedDungeonVo.EnterNumber));
                    var isActive = mSysModule.GoldCastleServerData.canAttendTimes > 0; 
                    if (isActive)
                        mRemainTime_Text.SetColor("6BC587FF");
                    else
                        mRemainTime_Text.SetColor("DB3B3BFF");
                }
                else
                {
                    // Without free entries or an entry limit, the remaining-count area is hidden.
                    mRemain_Canvas.SetVisibility(false);
                }
            }


            //显示模型
            int id = mSelectedDungeonVo.BossID;

            // Each selection starts a new boss model load; the previous model is replaced only
            // when a load finishes.
            LoadMonsterModel(id);

        }

        public void LoadMonsterModel(int nMonsterId)
        {
            // An unknown boss id loads nothing and leaves the current model in place.
            MonsterVO monsterResVO = FlatBufferVO<MonsterVO>.Instance.GetData(nMonsterId);
            if (monsterResVO != null)
            {
                // Builds the prefab class path from ResName as
                // "/Game/Prefabs/Monsters/<ResName>.<ResName>_C".
                mMonsterModelPath = new StringBuilder("/Game/Prefabs/Monsters/").Append(monsterResVO.ResName).Append('.').Append(monsterResVO.ResName).Append("_C").ToString();

                LoadReeID = AssetManager.LoadAssetAsync( mMonsterModelPath, LoadComplete);
            }
        }

        private long LoadReeID = -1; //资源加载 否则资源没加载完立刻切换职业会导到显示NULL
        private void LoadComplete(bool success )
        {
            // The previous model is destroyed even when the load failed, so a failed load leaves
            // no boss shown.
            LoadReeID = 0;
            if (mMonsterModelObj != null)
            {
                mMonsterModelObj.Destroy();
                mMonsterModelObj = null;
            }

            if (!success) return;
            // Uses mMonsterModelPath as it stands when the load finishes, so if loads overlap,
            // each completion creates the latest requested boss.
            mMonsterModelObj =  GameObject.InstantiatePrefab(mMonsterModelPath);
            mMonsterModelObj.cachedTransform.AttachTo(mTargetTransform, EAttachMethod.SnapToTarget);
            var animation = mMonsterModelObj.GetComponent<Animation>();
            animation.PlayWithoutBlend("stand", true);
            // Scale and shader come from the boss of the dungeon selected at completion time, not
            // at request time.
            if (mSelectedDungeonVo != null)
            {
                var monsterVo = FlatBufferVO<MonsterVO>.Instance.GetData(mSelectedDungeonVo.BossID);
                if (monsterVo != null) {
                    // MonsterVO.Scale multiplies the prefab's own local scale after the model is
                    // snapped to the attach point.
                    mMonsterModelObj.cachedTransform.localScale = mMonsterModelObj.cachedTransform.localScale * monsterVo.Scale;
                    UtilityFunctions.SetSpriteShader(mMonsterModelObj, monsterVo.ShaderID);
                }
            }
        }

        public void EnterDungeon_ClickEvt()
        {
            if (mSelectedDungeonVo == null) return;
            // A free entry skips every other check, even the goods and cleared-layer checks.
            if (mSysModule.GoldCastleServerData != null && mSysModule.GoldCastleServerData.lastFreeTimes > 0)
            {
                mSysModule.EnterDungeon_UpMsg(mSelectedDungeonVo.ID);
                return;
            }
            //
            if (GoodsManager.GetTotalGoodsCountByID(mSelectedDungeonVo.EnterGoods) < mSelectedDungeonVo.GoodsNumber)
            {
                // Entry goods are checked before sweeping, so a cleared dungeon also needs
                // GoodsNumber of EnterGoods.
                Super.HintMainText("CanInGoldNoGood");
                return;
            }
            //
            if(CurrentIndex >0 && mSysModule.GoldCastleServerData !=null && mSysModule.GoldCastleServerData.passLayer >= CurrentIndex)
            {
                // A cleared layer, where passLayer reaches CurrentIndex, is swept with flag 0
                // instead of entered. CurrentIndex 0 means nothing was selected through the list.
                mSysModule.SaoDangDungeon_UpMsg(mSelectedDungeonVo.ID,0);
                return;
            }
             // Only a real entry is refused while in a team; sweeping happens above this check.
             if (TeamHotfixGameInterface.IsHasTeam())
            {
                Super.HintMainText("GoldCastle_InTheTeam");
                return;
            }

            if(mSelectedDungeonVo.EnterNumber > 0)
            {
                // canAttendTimes of 0 blocks entry only for dungeons with a positive EnterNumber.
                if(mSysModule.GoldCastleServerData != null && mSysModule.GoldCastleServerData.canAttendTimes == 0)
                {
                    Super.HintMainText("GoldCastle_AchieveEnterLimit");
                    return;
                }
            }
                //战力条件
            if (Global.Data.roleData.CombatForce < mSelectedDungeonVo.ZhanLi)
            {
                // Low combat power doesn't block entry: the confirm button still enters, and the
                // cancel button only closes the box.
                MessageBoxView.ShowMessageBox(Global.GetLang("GoldCastle_DontEnoughCombatPower"), Global.GetLang("STR_101243"),
                (messageBoxView) =>
                {
                    //取消按钮
                   messageBoxView.CloseWindow();
                },
                Global.GetLang("STR_101244"),
                (messageBoxView) =>
                {
                    mSysModule.EnterDungeon_UpMsg(mSelectedDungeonVo.ID);
                    messageBoxView.CloseWindow();
                });
            }
            else
            {
                mSysModule.EnterDungeon_UpMsg(mSelectedDungeonVo.ID);
            }
        }

        private void GoldCastleSaoDangRepond(EventObject eventObject)
        {
            // Reuses the stored selection and index so the panel shows the server data after the
            // sweep.
            SelecteOneDungeon_ClickEvt(mSelectedDungeonVo, CurrentIndex);
        }
    }
}
