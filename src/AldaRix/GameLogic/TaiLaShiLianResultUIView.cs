/*
 * Result screen shown after a match. OnOpen loads the prefab, takes the SCSceneJieSuan from the
 * first parameter, binds widgets in InitComopent, then fills them in InitUI. InitUI shows the
 * score breakdown and rank, and builds reward icons from the first-win and scene awards. It maps
 * today's total score onto the AwardPoints thresholds to get a chest index, which drives the
 * progress bar, the score marker and which chests show as opened. OnUpdate closes the window once
 * a deadline set in InitComopent passes, and closing runs an NPC script after the window is gone.
 */
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class TaiLaShiLianResultUIView : UIView
    {
        public TaiLaShiLianModule module;

        public TMTextBlock mTMTextBlockCurrentTotalSorce;
        public TMTextBlock mTMTextBlockResultName;
        public TMTextBlock mTMTextBlockResultSorce;
        public TMTextBlock mTMTextBlockThisSorce;
        public TMTextBlock mTMTextBlockThisSceneSorce;
        public TMTextBlock mTMTextBlockMVPSorce;
        public TMTextBlock mTMTextBlockTodayTotalSorce;
        public TMImage mTMImage_Rank;
        public TMTextBlock mTMTextBlockRank;
        public PrefabWidget mVictory_Effect2;


        public HorizontalBox mHorizontalBoxAward;

        public TMButton m_TMBtn_Close;

        public TMGridCanvasPanel mTMGridCanvasPanelBox;

        public ProgressBar progressBarBox;

        public CanvasPanel mCanvasPanel_JinRi;


        public bool isTimer;
        public int autoCloseTime;


        protected internal override void OnOpen(params object[] parameters)
        {
            base.OnOpen(parameters);
            mMainWindow = LoadUI("/Game/UI/TaiLa/TaiLaJieSuan", true, false);
            AddToViewport();

            module = TaiLaShiLianModule.Instance;

            SCSceneJieSuan rsp = null;
            if (parameters != null && parameters.Length > 0)
            {

                // The as cast yields null when the first parameter is not an SCSceneJieSuan.
                rsp = parameters[0] as SCSceneJieSuan;
            }

            InitComopent();

            InitUI(rsp);
        }

        /// <summary>
        /// Replaces whatever rsp held with a fixed loss at rank 2. With these numbers the displayed
        /// current total would be 20 + 3 + 10 = 33.
        /// </summary>
        public void test(ref SCSceneJieSuan rsp)
        {
            rsp = new SCSceneJieSuan();

            SCSceneJieSuanAward tmp0 = new SCSceneJieSuanAward();
            tmp0.mMoneyItems = new Dictionary<int, long>();
            tmp0.mMoneyItems[(int)MoneyTypes.eCoin] = 1000;
            tmp0.mMoneyItems[(int)MoneyTypes.eHYBCoin] = 2000;
            tmp0.mGoodsDatas = new List<GoodsData>();
            for (int i = 0; i < 2; i++)
            {
                GoodsData goods = new GoodsData();
                goods.GoodsID = 2000 + i;
                tmp0.mGoodsDatas.Add(goods);
            }
            rsp.FirstAward = tmp0;

            SCSceneJieSuanAward tmp1 = new SCSceneJieSuanAward();
            tmp1.mMoneyItems = new Dictionary<int, long>();
            tmp1.mMoneyItems[(int)MoneyTypes.eHYBCoin] =2000;
            tmp1.mGoodsDatas = new List<GoodsData>();
            for (int i = 0; i < 2; i++)
            {
                GoodsData goods = new GoodsData();
                goods.GoodsID = 3000 + i;
                tmp1.mGoodsDatas.Add(goods);
            }
            rsp.SceneAward = tmp1;

            rsp.IsWin = false;
            rsp.Rank = 2;
            rsp.RankAdd = 10;
            rsp.WinLoseAdd = 20;
            rsp.MvpAdd = 3;
            rsp.RoleScore = 988;
            rsp.TotalScore = 350;
        }

        /// <summary>
        /// 关闭按钮绑定事件
        /// </summary>
        public void OnClickCloseBtn()
        {
            TaiLaShiLianModule mm = module;
            this.CloseWindow();
            //一定要在把界面关闭后再执行，lua脚本有可能会自动马上打开其它界面的
            GameInstance.Game.SpriteRunNPCScript(1000000, 13);
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        public void InitComopent()
        {
            m_TMBtn_Close = mMainWindow.GetWidgetByName("TMButton_Close") as TMButton;
            // The close button and the auto-close timer both end in OnClickCloseBtn.
            m_TMBtn_Close.OnClick = OnClickCloseBtn;

            mTMTextBlockCurrentTotalSorce = mMainWindow.GetWidgetByName("TMTextBlock_1") as TMTextBlock;
            mTMTextBlockResultName = mMainWindow.GetWidgetByName("TMTextBlock_3") as TMTextBlock;
            mTMTextBlockResultSorce = mMainWindow.GetWidgetByName("TMTextBlock_4") as TMTextBlock;
            mTMTextBlockThisSorce = mMainWindow.GetWidgetByName("TMTextBlock_6") as TMTextBlock;
            mTMTextBlockThisSceneSorce = mMainWindow.GetWidgetByName("TMTextBlock_7") as TMTextBlock;
            mTMTextBlockMVPSorce = mMainWindow.GetWidgetByName("TMTextBlock_12") as TMTextBlock;
            mTMTextBlockTodayTotalSorce = mMainWindow.GetWidgetByName("TMTextBlock_11") as TMTextBlock;
            mTMImage_Rank = mMainWindow.GetWidgetByName("TMImage_Rank1") as TMImage;
            mTMTextBlockRank = mMainWindow.GetWidgetByName("TMTextBlock_2") as TMTextBlock;

            mVictory_Effect2 = mMainWindow.GetWidgetByName("Victory_Effect2") as PrefabWidget;
            // The effect is made visible here; InitUI picks its win or lose animation.
            mVictory_Effect2.SetVisibility(true);

            mHorizontalBoxAward = mMainWindow.GetWidgetByName("HorizontalBox_160") as HorizontalBox;
            // Both containers are emptied so InitUI can rebuild their children from the response.
            mHorizontalBoxAward.ClearChildren();

            mTMGridCanvasPanelBox = mMainWindow.GetWidgetByName("TMGridCanvasPanel_154") as TMGridCanvasPanel;
            mTMGridCanvasPanelBox.ClearChildren();

            int[] awardPoints = TaraTrialVOData.Data.AwardPoints;
            int widthLen = awardPoints != null ? awardPoints.Length - 1 : 0;
            progressBarBox = mMainWindow.GetWidgetByName("_ProgressBar_JinDu1") as ProgressBar;

            mCanvasPanel_JinRi = mMainWindow.GetWidgetByName("CanvasPanel_JinRi") as CanvasPanel;

            isTimer = true;
            // An absolute deadline in milliseconds, e.g. EndTime 10 gives now + 10000, which
            // OnUpdate polls.
            autoCloseTime = Time.milliseconds + TaraTrialVOData.Data.EndTime * 1000;

        }

        public void InitUI(SCSceneJieSuan rsp)
        {
            //当前总计积分
            mTMTextBlockCurrentTotalSorce.text = string.Format("{0}", Global.ToString_Region(rsp.WinLoseAdd + rsp.MvpAdd + rsp.RankAdd));
            //胜负标题
            mTMTextBlockResultName.text = rsp.IsWin ? Global.GetLang("TrialVictoryText") : Global.GetLang("TrialfailedText");
            //根据胜负归类的积分
            mTMTextBlockResultSorce.text = string.Format(Global.GetLang("TrialGetfraction"), Global.ToString_Region(rsp.WinLoseAdd));
            //本次获得积分
            mTMTextBlockThisSorce.text = string.Format(Global.GetLang("TrialGetfraction"), Global.ToString_Region(rsp.RankAdd));
            //本局积分
            mTMTextBlockThisSceneSorce.text = string.Format("{0}", Global.ToString_Region(rsp.RoleScore));
            //MVP积分
            mTMTextBlockMVPSorce.text = string.Format(Global.GetLang("TrialGetfraction"), Global.ToString_Region(rsp.MvpAdd));
            //今日累计积分
            mTMTextBlockTodayTotalSorce.text = string.Format("{0}", Global.ToString_Region(rsp.TotalScore));
            // Ranks 1 to 3 show a sprite, e.g. rank 2 uses Friend_PaiHang2_png. Any other rank
            // shows its number as text.
            if (rsp.Rank >= 1 && rsp.Rank <= 3)
            {
                mTMTextBlockRank.SetVisibility(false);
                mTMImage_Rank.SetVisibility(true);
                mTMImage_Rank.SetSprite(string.Format("/Game/UI/Atlas/0_20/Friend/Frames/Friend_PaiHang{0}_png", rsp.Rank));
            }
            else
            {
                mTMTextBlockRank.SetVisibility(true);
                mTMTextBlockRank.text = string.Format("{0}", Global.ToString_Region(rsp.Rank));
                mTMImage_Rank.SetVisibility(false);
            }

            if (rsp.IsWin)
            {
                mVictory_Effect2.PlayUMGAnimationByName("ShengLiAnim");
            }
            else
            {
                mVictory_Effect2.PlayUMGAnimationByName("ShiBaiAnim");
            }


            // Cleared again so repeated InitUI calls do not stack icons.
            mHorizontalBoxAward.ClearChildren();

            // First-win money entries come first, each turned into a goods via CoinVO. Their long
            // amounts are cast to int, so values beyond int range do not carry over. Item goods
            // follow, and every icon here gets the first-win tag.
            if (rsp.FirstAward != null)
            {
                List<GoodsData> awardGoods = new List<GoodsData>();

                if (rsp.FirstAward.mMoneyItems != null && rsp.FirstAward.mMoneyItems.Count > 0)
                {
                    Dictionary<int, long> aa = rsp.FirstAward.mMoneyItems;
                    foreach (var ab in aa)
                    {
                        int key = ab.Key;
                        long value = ab.Value;
                        GoodsData gd = new GoodsData();
                        gd.GoodsID = CoinVO.GetGoodsIdByMoneyType((MoneyTypes)key);
                        gd.GCount = (int)value;
                        awardGoods.Add(gd);
                    }
                }

                if (rsp.FirstAward.mGoodsDatas != null && rsp.FirstAward.mGoodsDatas.Count > 0)
                {
                    awardGoods.AddRange(rsp.FirstAward.mGoodsDatas);
                }

                for (int i = 0; i < awardGoods.Count; ++i)
                {
                    QuadGoodsIcon goodsIcon = new QuadGoodsIcon(awardGoods[i]);

                    goodsIcon.AddGoodsTipEvent();
                    //更能改为第一次胜利显示背景图片
                    goodsIcon.SetIsShowFirstWinTag(true);
                    mHorizontalBoxAward.AddChild(goodsIcon.MainWidget);
                }
            }

            // Scene rewards are built the same way without the tag and appended after the
            // first-win icons.
            if (rsp.SceneAward != null)
            {
                List<GoodsData> awardGoods = new List<GoodsData>();

                if (rsp.SceneAward.mMoneyItems != null && rsp.SceneAward.mMoneyItems.Count > 0)
                {
                    Dictionary<int, long> aa = rsp.SceneAward.mMoneyItems;
                    foreach (var ab in aa)
                    {
                        int key = ab.Key;
                        long value = ab.Value;
                        GoodsData gd = new GoodsData();
                        gd.GoodsID = CoinVO.GetGoodsIdByMoneyType((MoneyTypes)key);
                        gd.GCount = (int)value;
                        awardGoods.Add(gd);
                    }
                }

                if (rsp.SceneAward.mGoodsDatas != null && rsp.SceneAward.mGoodsDatas.Count > 0)
                {
                    awardGoods.AddRange(rsp.SceneAward.mGoodsDatas);
                }

                for (int i = 0; i < awardGoods.Count; ++i)
                {
                    QuadGoodsIcon goodsIcon = new QuadGoodsIcon(awardGoods[i]);

                    goodsIcon.AddGoodsTipEvent();
                    mHorizontalBoxAward.AddChild(goodsIcon.MainWidget);
                }
            }

            // An index of -1 means today's total is below the first threshold; min and max bound
            // the segment the score sits in.
            int curBoxIndex = -1;
            float curMinNumber = 0;
            float curMaxNumber = 0;

            //设置开始式点火数
            int[] awardPoints = TaraTrialVOData.Data.AwardPoints;
            if (awardPoints != null && awardPoints.Length > 0)
            {
                //因为服务器是按下标从1开始获得，所以这里-1处理
                for (int i = 0; i < awardPoints.Length; ++i)
                {
                    // With thresholds [100,300,600,1000], a score of 450 breaks at i=2, giving
                    // index 1, min 300 and max 600. A score of 50 breaks at i=0, giving index -1,
                    // min 0 and max 100.
                    if (rsp.TotalScore < awardPoints[i])
                    {
                        curBoxIndex = i - 1;
                        if (i - 1 >= 0)
                        {
                            curMinNumber = awardPoints[curBoxIndex];
                        }
                        curMaxNumber = awardPoints[i];
                        break;
                    }
                }

                // A score at or above the last threshold never breaks the loop, so min and max
                // stay 0 and the index becomes the last one, e.g. 1200 gives 3.
                if (rsp.TotalScore >= awardPoints[awardPoints.Length - 1])
                {
                    curBoxIndex = awardPoints.Length - 1;
                }
            }

            //进度条当前界面显示【临时皇极界面几何图形（进度指示）】的进度
            float curProgress = 0;
            // Zero score shows an empty bar, even before the index checks.
            if (rsp.TotalScore == 0)
            {
                progressBarBox.value = 0;
            }
            else if (awardPoints != null && curBoxIndex == awardPoints.Length - 1)
            {
                // All thresholds reached fills the bar.
                progressBarBox.value = 1;
            }
            else if (curBoxIndex >= 0)
            {
                // For 450 the fraction is (450-300)/(600-300) = 0.5, and the bar value is 0.18 +
                // 1*0.195 + 0.2*0.5 = 0.475.
                curProgress = (rsp.TotalScore - curMinNumber) / (curMaxNumber - curMinNumber);
                //进度条1表示100%，0表示0%
                progressBarBox.value = 0.18f + curBoxIndex * 0.195f + (0.20f) * curProgress;

                Debug.LogError("curProgress:" + curProgress + " progressBarBox.value:" + progressBarBox.value);
            }
            else
            {
                curProgress = (rsp.TotalScore - curMinNumber) / (curMaxNumber - curMinNumber);
                // Below the first threshold the bar stays within 0.08, e.g. 50 of 100 gives
                // min(0.5*0.08 + 0.02, 0.08) = 0.06.
                progressBarBox.value = Mathf.Min(curProgress * 0.08f + 0.02f, 0.08f);
                Debug.LogError("curProgress:" + curProgress + " progressBarBox.value:" + progressBarBox.value);
            }

            // Only x is recomputed; the marker keeps its current y.
            Vector2 cp = mCanvasPanel_JinRi.slotPosition;

            //界面显示【静电屏障盘（积分指示）】的进度
            if (curBoxIndex >= 0)
            {
                // The marker steps 151 units per chest from 69, e.g. index 1 at 0.5 gives 69 + 151
                // + 75.5 = 295.5. At the last index curProgress is 0, so index 3 sits at 522.
                mCanvasPanel_JinRi.slotPosition = new Vector2(69 + 151 * curBoxIndex + curProgress * 151, cp.y);
            }
            else
            {
                if (rsp.TotalScore == 0)
                {
                    mCanvasPanel_JinRi.slotPosition = new Vector2(-51f, cp.y);
                }
                else
                {
                    // Below the first threshold the marker moves over a 41.4-unit span from -50.1,
                    // e.g. 0.5 gives -29.4.
                    mCanvasPanel_JinRi.slotPosition = new Vector2(-50.1f + curProgress * 41.4f, cp.y);
                }
            }

            //这里有可能出现null的情况，这样可能是lua完全复制TaraMilitaryRank表格到flatzc文件中，但有时候旧数据里有null数据

            mTMGridCanvasPanelBox.ClearChildren();

            List<MilitaryRankVO> rankVOs = MilitaryRankVO.GetAllRewardVO();
            if (rankVOs != null && rankVOs.Count > 0)
            {
                // A length mismatch is logged but boxes are still built, one per rank entry;
                // entries beyond AwardPoints show a threshold of 0.
                if (awardPoints == null || rankVOs.Count != awardPoints.Length)
                {
                    Debug.LogError("策划配置数组长度不一样 MilitaryRank有物品的length!=TaraTrialData.AwardPoints的length");
                }
                for (int i = 0; i < rankVOs.Count; ++i)
                {
                    TaiLaShiLianResultBoxItem resultBox = new TaiLaShiLianResultBoxItem();
                    int goodsId = 0;

                    // Chests up to the current index show their opened goods and the marker image,
                    // e.g. index 1 marks the first two.
                    if (i <= curBoxIndex)
                    {
                        goodsId = rankVOs[i].OpenedGetGoodsId;
                    }
                    else
                    {
                        goodsId = rankVOs[i].NoOpenRwardGoodsId;
                    }
                    int targetStore = 0;
                    if (awardPoints != null && i < awardPoints.Length)
                    {
                        targetStore = awardPoints[i];
                    }

                    resultBox.SetGoodsId(goodsId, targetStore, i <= curBoxIndex);
                    mTMGridCanvasPanelBox.AddChildToReposition(resultBox.MainWindow, true);
                }
            }
        }

        protected override void OnUpdate()
        {
            //如果界面被关闭了就不用处理
            if (!isTimer)
                return;

            // Once the deadline passes the window closes, and isTimer is cleared so the close runs
            // only once.
            if (Time.milliseconds >= autoCloseTime)
            {
                OnClickCloseBtn();

                isTimer = false;
            }
        }

        protected override void OnClose()
        {
            // Drops the module reference before the base close runs.
            module = null;
            base.OnClose();
        }
    }
}
