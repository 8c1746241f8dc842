/*
 * Represents one reward chest placed along a progress bar. Its x position is its required points
 * as a fraction of the top tier's points, multiplied by the bar length. Its icon, text colour,
 * received sign, badge, shake animation and arrow follow its claim state from
 * ActivityPointAwardModule. The constructor must bind widgets in InitVariable before InitPos,
 * RefreshState and AddGoodsIcon use them. A click claims the chest when enough points are held,
 * toggles a reward preview panel listing its goods when not, and shows a tip when the chest is
 * already claimed.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class ActivityTreaureBox
    {
        private PrefabWidget mMainWindow;
        private TMTextBlock m_textValue;
        private TMButton m_btnGetAWD;
        private TMImage m_imgStateIcon;
        private PrefabWidget mReceivedSign;

        private TMImage TMImage_HD;
        private PrefabWidget A_BaoXiangDouDong;
        private PrefabWidget WanChengEffect;
        private PrefabWidget Common_baoxiangtubiao2;

        private CanvasPanel RewardPanel;
        private HorizontalBox HorizontalBox;
        private TMButton TMButton_Close;

        private TMImage mArrowImg;

        /// <summary>
        /// Effect panel that RefreshState shows only for the last chest while it still lacks
        /// points.
        /// </summary>
        private PELLAREX.CanvasPanel mZuiHouBaoXiangEffectPanel;

        /// <summary>
        /// Preview toggle flag; ShowAward flips the panel from this flag, not from the panel's own
        /// visibility.
        /// </summary>
        public bool isShowReward = false;

        public ActivityPointAwardState state;
        public ActivityPointAwardVO mActivityPointAwardVO;

        /// <summary>
        /// Bar length, y position and top-tier points used by InitPos; the points are stored as
        /// float so the ratio is not integer division.
        /// </summary>
        public float mMaxBarLen;
        public float mPosY;
        public float mMaxPoint;

        public ActivityTreaureBox(PELLAREX.PrefabWidget inSetWidget, ActivityPointAwardVO inVo, float inMaxBarLen, float inPosY, int inMaxPoint)
        {
            mMainWindow = inSetWidget;
            mActivityPointAwardVO = inVo;
            mMaxBarLen = inMaxBarLen;
            mPosY = inPosY;
            mMaxPoint = inMaxPoint;
            // InitVariable runs first because the other steps use the widgets it binds.
            InitVariable();
            InitPos();
            // The first refresh passes false, so the last-chest effect stays hidden until a caller
            // passes true.
            RefreshState(false);
            AddGoodsIcon();
        }

        public void InitVariable()
        {
            m_textValue = mMainWindow.GetWidgetByName("_TMText") as PELLAREX.TMTextBlock;
            m_btnGetAWD = mMainWindow.GetWidgetByName("TMButton_GetRwd") as PELLAREX.TMButton;
            m_imgStateIcon = mMainWindow.GetWidgetByName("TMImage_StateIcon") as PELLAREX.TMImage;
            m_btnGetAWD.OnClick = OnGetAwdClick;

            mReceivedSign = mMainWindow.GetWidgetByName("ReceivedSign") as PELLAREX.PrefabWidget;
            mReceivedSign.SetVisibility(false);

            TMImage_HD = mMainWindow.GetWidgetByName("TMImage_HD") as PELLAREX.TMImage;
            TMImage_HD.SetVisibility(false);

            A_BaoXiangDouDong = mMainWindow.GetWidgetByName("A_BaoXiangDouDong") as PELLAREX.PrefabWidget;
            WanChengEffect = mMainWindow.GetWidgetByName("WanChengEffect") as PELLAREX.PrefabWidget;

            Common_baoxiangtubiao2 = mMainWindow.GetWidgetByName("Common_baoxiangtubiao2") as PELLAREX.PrefabWidget;

            RewardPanel = mMainWindow.GetWidgetByName("RewardPanel") as PELLAREX.CanvasPanel;
            RewardPanel.SetVisibility(false);

            HorizontalBox = mMainWindow.GetWidgetByName("HorizontalBox") as PELLAREX.HorizontalBox;
            TMButton_Close = mMainWindow.GetWidgetByName("TMButton_Close") as PELLAREX.TMButton;

            mArrowImg = mMainWindow.GetWidgetByName("ArrowImg") as PELLAREX.TMImage;

            TMButton_Close.OnClick = () =>
            {
                ShowAward();
            };

            mZuiHouBaoXiangEffectPanel = mMainWindow.GetWidgetByName("ZuiHouBaoXiangEffectPanel") as PELLAREX.CanvasPanel;
        }

        public void InitPos()
        {
            if (mActivityPointAwardVO == null)
            {
                return;
            }
            // With zero top-tier points the division is skipped and the widget keeps its layout
            // position.
            if (Math.Abs(mMaxPoint) < float.Epsilon)
            {
                return;
            }

            // Example: 60 points out of 120 on a bar 500 long gives x = 250.
            float fPosX = (1.0f*mActivityPointAwardVO.GetActivityPoint()) / mMaxPoint * mMaxBarLen;
            mMainWindow.slotPosition = new ZalbeRia.Vector2(fPosX, mPosY);
        }

        public void AddGoodsIcon()
        {
            // Cleared first so repeated calls do not duplicate icons; unresolved goods codes are
            // skipped.
            HorizontalBox.ClearChildren();
            List<KeyValuePair<int, int>> goodsList = ParseAwdGoodsList(mActivityPointAwardVO);
            for(int i = 0; i < goodsList.Count; ++i)
            {
                GoodsData goods = GoodsManager.Parse(goodsList[i].Key);
                if (goods == null)
                {
                    continue;
                }
                goods.GCount = goodsList[i].Value;

                QuadGoodsIcon mQuadGoodsIcon = new QuadGoodsIcon(goods);
                mQuadGoodsIcon.AddGoodsTipEvent(false, UIViewID.None, false);

                HorizontalBox.AddChild(mQuadGoodsIcon.MainWidget);
            }
        }

        /// <summary>
        /// Same code,count|code,count format as the row view: empty segments are skipped, segments
        /// without exactly two fields are dropped, and non-numeric fields throw in int.Parse.
        /// </summary>
        public List<KeyValuePair<int, int>> ParseAwdGoodsList(ActivityPointAwardVO m_vo)
        {
            List<KeyValuePair<int, int>> goodsList = new List<KeyValuePair<int,int>>();
            string strGoods = m_vo.GetGoods();
            if (strGoods != string.Empty)
            {
                string[] goodsArray = strGoods.Split(new char[] { '|' });
                if (goodsArray.Length > 0)
                {
                    for (int i = 0; i < goodsArray.Length; i++)
                    {
                        string strGoodsInfo = goodsArray[i];

                        if (strGoodsInfo == string.Empty)
                        {
                            continue;
                        }
                        string[] goodsInfo = strGoodsInfo.Split(new char[] { ',' });
                        if (goodsInfo.Length == 2)
                        {
                            int goodsCode = int.Parse(goodsInfo[0]);
                            int count = int.Parse(goodsInfo[1]);
                            KeyValuePair<int, int> pair = new KeyValuePair<int, int>(goodsCode, count);
                            goodsList.Add(pair);
                        }
                    }
                }
            }
            return goodsList;
        }

        /// <summary>
        /// The last-chest panel is hidden before the switch and shown again only in the NotEnough
        /// case when inIsLast is true.
        /// </summary>
        public void RefreshState(bool inIsLast)
        {
            state = GetState();
            string spritePath = "";
            string textColor = "FFFFFF";
            bool isGrayImg = false;

            mZuiHouBaoXiangEffectPanel.SetVisibility(false);

            switch (state)
            {
                case ActivityPointAwardState.NotEnough:
                    spritePath = mActivityPointAwardVO.AwardIcon2;
                    textColor = "FFFFFF";
                    mReceivedSign.SetVisibility(false);
                    TMImage_HD.SetVisibility(false);
                    Common_baoxiangtubiao2.SetVisibility(false);
                    // Stopping the shake here and in Recived means only a claimable chest keeps
                    // shaking.
                    A_BaoXiangDouDong.PrefabStopUMGAnimationByName("DouDongAnim");

                    // The arrow is hidden only while points are lacking, and shown for both Enough
                    // and Recived.
                    mArrowImg.SetVisibility(false);

                    if (inIsLast == true)
                    {
                        mZuiHouBaoXiangEffectPanel.SetVisibility(true);
                    }

                    break;
                case ActivityPointAwardState.Enough:
                    spritePath = mActivityPointAwardVO.AwardIcon2;
                    textColor = "7CF2BF";
                    mReceivedSign.SetVisibility(false);
                    TMImage_HD.SetVisibility(true);
                    Common_baoxiangtubiao2.SetVisibility(true);
                    A_BaoXiangDouDong.PlayUMGAnimationByName("DouDongAnim", 0.0f, 0, 0, 1.0f, false);

                    mArrowImg.SetVisibility(true);

                    break;
                case ActivityPointAwardState.Recived:
                    spritePath = mActivityPointAwardVO.AwardIcon2;
                    textColor = "ABB8BE";
                    // Recived gets the gray colour and the received sign, but isGrayImg is not
                    // applied to the icon in this method.
                    isGrayImg = true;
                    mReceivedSign.SetVisibility(true);
                    TMImage_HD.SetVisibility(false);
                    Common_baoxiangtubiao2.SetVisibility(false);
                    A_BaoXiangDouDong.PrefabStopUMGAnimationByName("DouDongAnim");

                    mArrowImg.SetVisibility(true);

                    break;
            }

            // Unlike the row view, the text shows only the required points, for example "60".
            m_textValue.text = Global.ToString_Region(mActivityPointAwardVO.GetActivityPoint());
            m_textValue.SetColor(textColor);
            // Icon sprite loaded synchronously from the path chosen above.
            m_imgStateIcon.SetSpriteSync(spritePath, true, 1.0f);
        }

        public void ShowRecived()
        {
            WanChengEffect.PlayUMGAnimationByName("LingQuAinm", 0.0f, 1, 0, 1.0f, false);
        }

        /// <summary>
        /// Toggles the reward preview; the close button and a click while points are lacking both
        /// call it.
        /// </summary>
        public void ShowAward()
        {
            RewardPanel.SetVisibility( !isShowReward );
            isShowReward = !isShowReward;
        }

        /// <summary>
        /// Reads the panel's actual visibility, not isShowReward.
        /// </summary>
        public bool IsShowAward()
        {
            return RewardPanel.isVisibility;
        }

        public void OnGetAwdClick()
        {
            // Only a claimable chest sends the claim request; the state field is not changed here.
            if (ActivityPointAwardState.Enough == state)
            {
                ActivityPointAwardModule.RequestGetAward(mActivityPointAwardVO.ID);
                //下面这一行是为了更新左侧按钮的显示
                UIEventCenter.Instance.Execute(EventType.RefreshActivityPointAwardClickBox);
            }
            else if (state == ActivityPointAwardState.NotEnough) {
                // Without enough points the click opens or closes the goods preview instead of
                // showing a tip.
                ShowAward();
            }
            else if (ActivityPointAwardState.Recived == state)
            {
                Super.ShowTextTipMessage(Global.GetLang("ActivityPoint_Tips1"), false);
            }
        }

        /// <summary>
        /// A claimed tier is Recived; otherwise it is NotEnough below its required points and
        /// Enough at or above them.
        /// </summary>
        public ActivityPointAwardState GetState()
        {
            ActivityPointAwardModule module = ModuleManager.Instance.GetUILogic<ActivityPointAwardModule>();
            bool recived = module.IsRecived(mActivityPointAwardVO.ID);
            if (recived == true)
            {
                return ActivityPointAwardState.Recived;
            }
            int totalPoint = module.GetActivityPoint();
            if (totalPoint < mActivityPointAwardVO.GetActivityPoint())
            {
                return ActivityPointAwardState.NotEnough;
            }

            return ActivityPointAwardState.Enough;
        }
    }
}
