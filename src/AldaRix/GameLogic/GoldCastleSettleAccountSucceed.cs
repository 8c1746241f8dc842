/*
 * Shows the result screen after a gold castle dungeon run, with the currency earned, the rounds
 * cleared and an offer to double the reward. OnOpen loads the layout, fetches the
 * GoldCastleModule, binds every widget and plays the victory cue. InitUIDatas must be called after
 * that with the server result, since it writes into those widgets and reads the module. The
 * double-award button either sends the request to the module directly or after a confirmation box,
 * and the exit button runs an NPC script.
 */
using Server.Data;
using System;
using AldaRix.GameFramework;
using PELLAREX;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public class GoldCastleSettleAccountSucceed : UIView
    {
        #region 变量
        public CanvasPanel mGoldCastle_CanvasPanel;
        public TextBlock mCurrencyQuantity_Text;
        public RichTextBlock mStageNum_Text;
        public TMTextBlock mAchieveGoal_Text;
        public CanvasPanel mOtherAward_CanvasPanel;
        public TMTextBlock mExitCountDown_Text;
        public TMButton mExit_Btn;
        private TMImage mCurrencyIcon_Image;
        public CanvasPanel CP_DoubleAward;
        public TMButton Btn_DoubleAward;
        public TMImage Img_Cost;
        public TMTextBlock TB_CostNum;

        /// <summary>
        /// Filled in OnOpen; InitUIDatas and the double-award handler read it, so neither works
        /// before the view is opened.
        /// </summary>
        public GoldCastleModule mSysModule = null;
        public FuBenVO mVoForBattleDungeon = null;
        public float mUIInitTime = 0;

        public int mDurationTime = 0;

        public float mBattleStartTime = 0;
        #endregion

        #region override
        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);

            // The widget lookups in InitUIComponents read from this window, so it has to be loaded
            // first.
            mMainWindow = LoadUI(GetUIPath(), true, false);
            AddToViewport();
            mSysModule = ModuleManager.Instance.GetUILogic<GoldCastleModule>();
            InitUIComponents();
            TMAudioManager.PlayCue2D("VictoryEffect", 1f);
        }

        public override String GetUIPath()
        {
            return "/Game/UI/FuBen/FuBenJieSuanView";//通关界面，结算界面
        }

        protected override void OnClose()
        {
            // The window reuses the general dungeon settlement layout, so closing stops that
            // view's sequence.
            FuBenJieSuanView.StopPlaySequence(false);
        }
        protected override void OnUpdate()
        {

        }

        #endregion

        #region 界面数据加载

        //初始化UI组件(其实就是FindChildUI)
        public void InitUIComponents()
        {
            mGoldCastle_CanvasPanel = mMainWindow.GetWidgetByName("_GoldCastle_CanvasPanel") as CanvasPanel;
            mCurrencyQuantity_Text = mMainWindow.GetWidgetByName("_CurrencyQuantity_Text") as TextBlock;
            mStageNum_Text = mMainWindow.GetWidgetByName("_StageNum_Text") as RichTextBlock;
            mAchieveGoal_Text = mMainWindow.GetWidgetByName("_AchieveGoal_Text") as TMTextBlock;
            mOtherAward_CanvasPanel = mMainWindow.GetWidgetByName("Award") as CanvasPanel;
            mExitCountDown_Text = mMainWindow.GetWidgetByName("Text_TimeTic") as TMTextBlock;
            // The countdown label starts hidden, and the double-award panel just below starts
            // visible.
            mExitCountDown_Text.SetVisibility(false, false, false);
            mExit_Btn = mMainWindow.GetWidgetByName("TMButton_OK") as TMButton;
            mCurrencyIcon_Image = mMainWindow.GetWidgetByName("_CurrencyIcon_Image") as TMImage;
            CP_DoubleAward = mMainWindow.GetWidgetByName("CanvasPanel_ShuangBei") as CanvasPanel;
            CP_DoubleAward.SetVisibility(true, false, false);
            Btn_DoubleAward = mMainWindow.GetWidgetByName("TMButton_ShuangBei") as TMButton;
            Img_Cost = mMainWindow.GetWidgetByName("TMImage_2") as TMImage;
            TB_CostNum = mMainWindow.GetWidgetByName("ShuangBeiXiaoHao") as TMTextBlock;

            // The stage and goal labels start hidden, and InitUIDatas shows one of them. If the
            // dungeon data or the result is null, both labels stay hidden.
            mGoldCastle_CanvasPanel.SetVisibility(true, false, false);
            mOtherAward_CanvasPanel.SetVisibility(false, false, false);
            mStageNum_Text.SetVisibility(false, false, false);
            mAchieveGoal_Text.SetVisibility(false, false, false);

            mExit_Btn.OnClick = Leave_ClickEvt;
         }

        //给组件附上值
        public void InitUIDatas(SCGoldMapResult tSettleAccounts)
        {
            // These two lines run even when the result or the dungeon data is null. The quantity
            // comes from the module, not from the result passed in.
            mCurrencyQuantity_Text.text = Global.ToString_Region(mSysModule.GetGoldCoinQuantity);
            mCurrencyIcon_Image.SetSprite(Global.GetMoneyIconPathByType((MoneyTypes)GoldCastleModule.GoldCastCurrencyType), true, false, 1f);
            mVoForBattleDungeon = FuBenVO.GetFuBenVOById(mSysModule.BattleDungeonId);
            if (mVoForBattleDungeon != null && tSettleAccounts != null)
            {
                TB_CostNum.text = Global.ToString_Region(mVoForBattleDungeon.NeedYuanBao);
                // The icon shows which currency would pay. For example, with NeedYuanBao 50 and 30
                // bound diamonds the golden diamond icon is shown, and with 60 bound diamonds the
                // bound diamond icon is shown.
                if (Global.GetMoneyByType(MoneyTypes.BindDiamond) < mVoForBattleDungeon.NeedYuanBao)
                {
                    Img_Cost.SetSprite(Global.GetMoneyIconPathByType(MoneyTypes.GoldenDiamond), true, false, 1f);
                }
                else
                {
                    Img_Cost.SetSprite(Global.GetMoneyIconPathByType(MoneyTypes.BindDiamond), true, false, 1f);
                }
                // Assigned only when both the dungeon data and the result exist. The panel is
                // hidden on every click, including when the funds check below stops the request.
                Btn_DoubleAward.OnClick = delegate()
                {
                    CP_DoubleAward.SetVisibility(false, false, false);
                    if (Global.GetMoneyByType(MoneyTypes.BindDiamond) < mVoForBattleDungeon.NeedYuanBao)
                    {
                        // Bound diamonds are short, so golden diamonds must cover the full cost.
                        // If they cannot, a hint is shown and nothing is sent.
                        if (Global.GetMoneyByType(MoneyTypes.GoldenDiamond) < mVoForBattleDungeon.NeedYuanBao)
                        {
                            Super.HintMainText("GoldCastle_1", false, false);
                            return ;
                        }
        
                        // Paying with golden diamonds goes through a confirmation box keyed to the
                        // gold castle double-award type. The request is sent only from its confirm
                        // callback.
                        MessageBoxView.ShowTodayCheckStateMessageBox(ToayNoHintType.GoldCastleDoubleAward, Global.GetLang("GoldCastle_2"), mVoForBattleDungeon.NeedYuanBao, delegate()
                        {
                            mSysModule.ReqDoubleAwardInDungeon(mVoForBattleDungeon.ID, 0);
                        },  Global.GetMoneyIconPathByType(MoneyTypes.GoldenDiamond), MessageBoxType.None, null);
                    }
                    else
                    {
                        mSysModule.ReqDoubleAwardInDungeon(mVoForBattleDungeon.ID, 0);
                    }    
                };
                
                // The result's settlement start time is copied into the view's field.
                mBattleStartTime = tSettleAccounts.jiesuanStartTime;
                // If the cleared rounds equal the dungeon's stage count, the goal label is shown.
                // Otherwise the format string gets both numbers, for example 7 and 10.
                if (tSettleAccounts.passRound == mVoForBattleDungeon.MonsterStageNum)
                {
                    mAchieveGoal_Text.SetVisibility(true, false, false);
                    mStageNum_Text.SetVisibility(false, false, false);
                }
                else
                {
                    mAchieveGoal_Text.SetVisibility(false, false, false);
                    mStageNum_Text.SetVisibility(true, false, false);
                    mStageNum_Text.text = String.Format(Global.GetLang("GoldCastle_StageDesc"), 
                        Global.ToString_Region(tSettleAccounts.passRound), Global.ToString_Region(mVoForBattleDungeon.MonsterStageNum));
                }
            }
           
        }

        #endregion


        #region 按钮～～事件～～响应

        //退出黄金
        public void Leave_ClickEvt()
        {
            // Leaving the dungeon runs a fixed NPC script with these arguments.
            GameInstance.Game.SpriteRunNPCScript(1000000, 10);
        }

        #endregion
        
    }

}
