/*
 * Shows a reward window that reveals a list of goods one at a time and scrolls sideways when there
 * are more than five. OnOpen takes the goods list and a config. It builds one hidden pooled item
 * view per good inside a horizontal box and primes the first reveal timer. OnUpdate then shows the
 * next item each time the timer runs out, reading the next delay from ItemsApperaTime, and scrolls
 * while the reveal index is between startMoveIndex and endMoveIndex. OnClose returns the item
 * views to the pool and fires a close event.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;
    using PELLAREX;

    public class AuctionGoodsView : UIView
    {
        public ScrollBox mScrollBox;
        public TextBlock mTipText;
        public HorizontalBox mhorizontalBox;
        public List<GoodsData> mGoodsData;
        public AwardShowConfigVO mVO;
        public const float iconSize = 100f;
        public const int startMoveIndex = 3;
        public int endMoveIndex;
        public float mMoveSpeed;
        public float mOffset = 0;

        public int mItemIndex = 0;
        /// <summary>
        /// Delay before each reveal, indexed by item position. Positions from 10 on reuse the last
        /// entry, so reveals speed up and then hold steady.
        /// </summary>
        public static float[] ItemsApperaTime = new float[] { 0.21f, 0.17f, 0.14f, 0.1f, 0.07f, 0.07f, 0.07f, 0.07f, 0.04f, 0.02f };
        public float mItemAppearTime;
        public bool m_bItemStartAppear = true;
        public bool openUIIsTriggerGuide = false;

        public List<AwardGoodsItemView> mItemViews = new List<AwardGoodsItemView>();
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI(GetUIPath(), false);
            mScrollBox = mMainWindow.GetWidgetByName("mScrollBox") as ScrollBox;
            mTipText = mMainWindow.GetWidgetByName("TextBlock") as TextBlock;
            mhorizontalBox = mMainWindow.GetWidgetByName("Horizontal_Box") as HorizontalBox;
            var anim = mMainWindow.GetWidgetByName("CommonWindows9") as PrefabWidget;       
            anim.PlayUMGAnimationByName("JinJiAnim", 0, 1, 0, 1.0f, false);
          
            var close = mMainWindow.GetWidgetByName("Close") as TMButton;

            // The list of goods and the config must both be passed; with fewer parameters the
            // window opens empty and OnUpdate has no list to reveal.
            if (parameters.Length > 1)
            {
                mGoodsData = parameters[0] as List<GoodsData>;
                if (mGoodsData.Count > 5)
                {
                    // Five icons fit without scrolling. For 8 goods, endMoveIndex is 3+8-5 = 6,
                    // the summed delay for positions 3 to 5 is 0.1+0.07+0.07 = 0.24 s, and the
                    // speed is 100*3/0.24 = 1250 per second, about three icon widths over that
                    // span.
                    endMoveIndex = startMoveIndex + mGoodsData.Count - 5;
                    mMoveSpeed = iconSize * (mGoodsData.Count - 5) / caculateMoveTime(startMoveIndex, endMoveIndex);
                }

                // With up to five goods the scroll box sizes itself; beyond that it keeps a fixed
                // size and OnUpdate scrolls it.
                mScrollBox.autoSize = mGoodsData.Count > 5 ? false : true;
                mhorizontalBox.ClearChildren();
                for (int i = 0; i < mGoodsData.Count; i++)
                {
                    var data = mGoodsData[i];
                    var item = AwardGoodsItemView.GetItem();
                    item.SetData(data);
                    // Items start hidden so that OnUpdate can make them visible in order.
                    item.SetVisibility(false);
                    mItemViews.Add(item);
                    mhorizontalBox.AddChild(item.mMainWindow);
                }
                m_bItemStartAppear =true;
                // mItemIndex is still 0 here, so the first item appears after 0.21 s.
                mItemAppearTime = ItemsApperaTime[mItemIndex];

                mVO = parameters[1] as AwardShowConfigVO;
                if (mVO != null)
                {
                    mTipText.text = mVO.awardText;
                }                     
            }
            if (mMainWindow != null)
            {
                AddToViewport();
                Audio.TMAudioManager.PlayCue2D("GetAward", 1);
            }
            close.OnClick = () =>
            {                
                CloseWindow();
            };
        }

        public override string GetUIPath()
        {
            return "/Game/UI/ZhanQu/ZQ_ZYZD/HAJT_JieSuan";
        }

        public float caculateMoveTime(int startIndex, int endIndex)
        {
            float timeInterval = 0;
            // Sums the reveal delays for positions from startMoveIndex up to but not including
            // endMoveIndex, with positions from 10 on clamped to the last table entry. OnOpen
            // divides the scroll distance by this sum to get a speed.
            for (int i = startMoveIndex; i < endMoveIndex; i++)
            {
                timeInterval += i >= 10 ? ItemsApperaTime[9] : ItemsApperaTime[i];
            }
            return timeInterval;
        }

        protected override void OnUpdate()
        {
            // Nothing runs once every item is shown, or when no goods list was passed.
            if (m_bItemStartAppear == false || mGoodsData == null)
                return;
            if (mGoodsData.Count > 5)
            {

                // Scrolling only runs while the reveal index is inside the move window, so the
                // first three reveals happen in place.
                if (mItemIndex >= startMoveIndex && mItemIndex < endMoveIndex)
                {
                    mOffset += mMoveSpeed * Time.deltaTime;
                    mScrollBox.SetScrollOffset(mOffset);
                }
            }

            if (mItemAppearTime <= 0)
            {
                // When the timer expires after the last item has been shown, the sequence ends and
                // further updates do nothing.
                if (mItemIndex >= mItemViews.Count)
                {                   
                    m_bItemStartAppear = false;
                    return;
                }
            
                // The delay loaded here belongs to the item about to be shown, and it counts down
                // before the following item appears.
                mItemAppearTime = mItemIndex >= 10 ? ItemsApperaTime[9] : ItemsApperaTime[mItemIndex];
                mItemViews[mItemIndex].SetVisibility(true);
                mItemViews[mItemIndex].PlayEffect();
                mItemIndex++;
            }
            else
            {
                mItemAppearTime -= Time.deltaTime;
            }
        }
        protected override void OnClose()
        {
            // Each item came from AwardGoodsItemView.GetItem, so it is handed back with
            // ReleaseItem before the list and the box are emptied.
            for (int i = 0; i < mItemViews.Count; i++)
            {
                AwardGoodsItemView.ReleaseItem(mItemViews[i]);
            }
            mItemViews.Clear();
            mhorizontalBox.ClearChildren();

            UIEventCenter.Instance.Execute(EventType.LockViewUIClose);
        }
    }
}
