/*
 * Shows an integer as a row of per-digit items in a grid and rolls it toward new targets over
 * several frames. UpdataNumber only queues a target; OnUpdate, which the owner must call every
 * frame, starts the roll through PlayAnimation and ResetTarNum and, while rolling, queues one
 * PlayParam step per frame. PlayAnimation takes one step at a time, writes its from and to digits
 * into each item's CurNum and NextNum, and lists the digit positions that change. SetPostion then
 * slides those items down over mItemDur, and mPlayNext lets the next step start only after they
 * arrive.
 */
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class RollNumberView
    {
        /// <summary>
        /// One item per digit slot in left-to-right order; SetNumber adds items but nothing here
        /// removes them, so there can be more slots than the current number has digits.
        /// </summary>
        public List<RollNumberItemBase> mTextList = new List<RollNumberItemBase>();
        public PELLAREX.TMGridCanvasPanel mGrid;
        /// <summary>
        /// Digit indices sliding in the current step; while it is non-empty, PlayAnimation starts
        /// no other step.
        /// </summary>
        public List<int> mPlayAnimations = new List<int>();
        /// <summary>
        /// Targets queued by UpdataNumber; ResetTarNum uses only the last one and discards the
        /// rest.
        /// </summary>
        public List<int> mWaitPlayerPool = new List<int>();

        /// <summary>
        /// Steps queued by OnUpdate during a roll and taken oldest first by PlayAnimation.
        /// </summary>
        public List<PlayParam> mPlayerPool = new List<PlayParam>();
        public Action EndOfPlayAnimation;
        public bool mIsForward = true;
        public bool mIsStart = false;

        public int mOriginNum = 0;
        public int mCurNum = 0;
        public int mTargetNum = 0;

        public float mDuration = 3;
        public float mTimer = 0f;
        public float mItemTimer = 0f;
        public float mItemDur = 0.1f;
        public float mSpeed = 20;
        /// <summary>
        /// Cleared when a step starts and set again by SetPostion once an item reaches its end
        /// offset; OnUpdate clears mPlayAnimations only while it is true.
        /// </summary>
        public bool mPlayNext = true;

        public ItemStyle style;

        public string TextColor = string.Empty;

        private int CurConstOffY = 0;//实际偏移量

        public RollNumberView(PELLAREX.TMGridCanvasPanel grid, int curNum,ItemStyle style)
        {
            mGrid = grid;
            this.style = style;
            grid.ClearChildren();
            // One slot per character of the starting number, so 1234 creates four items; a
            // negative number also gets a slot for its minus sign.
            for (int i = 0; i < curNum.ToString().Length; i++)
            {
                RollNumberItemBase item = CreateItem(style);
                grid.AddChildToReposition(item.MainWidget, true);
                mTextList.Add(item);
            }

            mTargetNum = curNum;
            mOriginNum = curNum;
            mCurNum = curNum;
            SetNumber(mOriginNum, NumType.Cur);
        }

        /// <summary>
        /// Normal and XueSe share one item type; QiangHua items take the TextColor value current at
        /// creation, and any other style yields null.
        /// </summary>
        public RollNumberItemBase CreateItem(ItemStyle style)
        {
            switch (style)
            {
                case ItemStyle.Normal:
                case ItemStyle.XueSe:
                    return new RollNumberItem();
                case ItemStyle.TodayMaxExp:
                   return new TodayMaxExpRollNumberItem();
                case ItemStyle.ZhanLiUp:
                case ItemStyle.ZhanLiDown:
                   return new ZhanLiUpRollNumberItem(style);
                case ItemStyle.QiangHua:
                   return new QiangHuaRollNumberItem(TextColor);
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// The roll starts later, when PlayAnimation finds no step pending and calls ResetTarNum.
        /// </summary>
        public void UpdataNumber(int tarNum)
        {
            mWaitPlayerPool.Add(tarNum);
        }

        /// <summary>
        /// Expects every item to be a QiangHuaRollNumberItem and recolors only the items that exist
        /// now; items added later get TextColor through CreateItem.
        /// </summary>
        public void QiangHuaUpdataNumber(string vColor)
        {
            for (int i = 0; i < mTextList.Count; i++)
            {
                QiangHuaRollNumberItem vTextItem = mTextList[i] as QiangHuaRollNumberItem;
                vTextItem.SetTextColor(vColor);
            }
        }

        /// <summary>
        /// Jumps to the value with no roll: origin, current and target all become it, and both
        /// digit texts show it; the long is cast to int first.
        /// </summary>
        public void SetQiangHuaNum(long number)
        {
            int vNum = (int)number;
            mTargetNum = vNum;
            mOriginNum = vNum;
            mCurNum = vNum;
            SetNumber(vNum, NumType.Cur);
            SetNumber(vNum, NumType.Next);
        }

        public enum ItemStyle
        {
            Normal,
            TodayMaxExp,
            ZhanLiUp,
            ZhanLiDown,
            XueSe,
            QiangHua
        }

        public enum NumType { Cur, Next }

        public static RollNumberView AddRollNumber(PELLAREX.TMGridCanvasPanel grid, int curNum, ItemStyle style = ItemStyle.Normal)
        {
            RollNumberView view = new RollNumberView(grid, curNum, style);

            return view;
        }

        public void OnUpdate()
        {
            if (mIsStart)//开始滚动
            {
                // Reaching the target ends the roll and makes it the origin for the next target;
                // the return skips the step and slide handling for this frame.
                if (mCurNum == mTargetNum)
                {
                    mOriginNum = mTargetNum;
                    mIsStart = false;
                    return;
                }
                mTimer += Time.deltaTime;
                // The factor reaches 1 after mDuration / mSpeed seconds; with 3 and 20 that is
                // 0.15 s, and at 0.05 s a roll from 100 to 1100 gives 0.333 and a step value of
                // (int)(100 + 1000 * 0.333) = 433.
                float vTimeFactor = 1 / mDuration * mTimer * mSpeed;
                int vNextNum = (int)Mathf.Lerp(mOriginNum, mTargetNum, vTimeFactor);
                PlayParam param = new PlayParam();
                param.CurNum = mCurNum;
                param.TarNum = vNextNum;
                mCurNum = vNextNum;
                mPlayerPool.Add(param);
            }

            PlayAnimation();

            // PlayAnimation resets mItemTimer to 0 when it starts a step, so it measures the
            // current slide.
            mItemTimer += Time.deltaTime;

            for (int i = 0; i < mPlayAnimations.Count; i++)
            {
                SetPostion(mItemTimer, mPlayAnimations[i]);
            }

            // The indices are dropped only after a slide finishes, which lets the next
            // PlayAnimation call take the next step.
            if (mPlayNext)
            {
                mPlayAnimations.Clear();
            }

            //相应的播放动画
            if (mPlayerPool.Count <= 0 && mPlayAnimations.Count <= 0 && CurConstOffY != 0)
            {
                // With no step queued or sliding, every slot is pinned at the last end offset;
                // CurConstOffY stays 0 until the first slide, so this is skipped before any roll.
                for (int i = 0; i < mTextList.Count; i++)
                {
                    RollNumberItemBase next = mTextList[i];

                    next.MainWidget.slotPosition = new Vector2((int)next.MainWidget.slotPosition.x, CurConstOffY);
                }
            }
        }

        public void SetNumber(long number, NumType type)
        {
            string numberStr = number.ToString();
            int itemCount = mGrid.GetChildCount();
            // Slots are added only when the number has more characters than the grid has children;
            // for example, showing 100 after 99 in two slots adds one.
            int deltaItemCount = numberStr.Length - itemCount;
            if (deltaItemCount > 0)
            {
                for (int i = 0; i < deltaItemCount; i++)
                {
                    RollNumberItemBase item = CreateItem(style);
                    mGrid.AddChildToReposition(item.MainWidget, true);
                    mTextList.Add(item);
                }
            }
            if (style == ItemStyle.XueSe)
                mGrid.Reposition();
            // Digits fill the slots from the left, and extra slots get empty text: with four
            // slots, 57 sets "5", "7", "", "".
            for (int i = 0; i < mTextList.Count; i++)
            {
                RollNumberItemBase item = mTextList[i];
                if (i < numberStr.Length)
                {
                    SetText(numberStr[i].ToString(), item, type);
                }
                else
                {
                    SetText("", item, type);
                }
            }
        }

        void SetText(string num, RollNumberItemBase item, NumType type)
        {
            switch (type)
            {
                case NumType.Cur:
                    item.CurNum = num;
                    break;
                case NumType.Next:
                    item.NextNum = num;
                    break;
            }
        }

        public void PlayAnimation()
        {
            if (mPlayAnimations.Count > 0)
            {
                return;
            }

            PlayParam param = null;

            if (mPlayerPool.Count > 0)
            {
                param = mPlayerPool[0];
                if (param == null)
                {
                    return;
                }
            }
            else
            {
                // New targets are taken only when the step queue is empty, so a target queued
                // during a roll waits until that roll's steps have played.
                if (mWaitPlayerPool.Count > 0)
                {
                    ResetTarNum();
                    return;
                }
                
                return;
            }

            // Resetting mItemTimer and mPlayNext starts a new slide that SetPostion drives from
            // offset 0.
            mItemTimer = 0;
            mPlayNext = false;
            mPlayerPool.Remove(param);

            SetNumber(param.CurNum, NumType.Cur);
            SetNumber(param.TarNum, NumType.Next);

            #region NumberAnimationEffect

            string curNumberStr = param.CurNum.ToString();
            string nextNumberStr = param.TarNum.ToString();

            int minLength = Mathf.Min(curNumberStr.Length, nextNumberStr.Length);
            int maxLength = Mathf.Max(curNumberStr.Length, nextNumberStr.Length);

            // Digits are compared left-aligned: 120 to 125 marks index 2 only, 199 to 205 marks 0,
            // 1 and 2, and 99 to 100 marks 0 and 1 as changed and 2 as new.
            for (int i = 0; i < maxLength; i++)
            {
                if (i < minLength)
                {
                    //数字各个位对比
                    if (curNumberStr[i] != nextNumberStr[i])
                    {
                        mPlayAnimations.Add(i);
                    }
                }
                else
                {
                    mPlayAnimations.Add(i);
                }
            }

            #endregion


            // Fires whenever taking a step empties the queue, so it can fire more than once during
            // one roll.
            if (mPlayerPool.Count == 0)
            {
                if(EndOfPlayAnimation!=null)
                {
                    EndOfPlayAnimation();
                }
            }
        }

        public void SetPostion(float timer, int index)
        {
            CurConstOffY = -36;
            if (style == ItemStyle.TodayMaxExp)
            {
                CurConstOffY = -84;
            }
            if (style == ItemStyle.ZhanLiUp || style == ItemStyle.ZhanLiDown)
            {
                CurConstOffY = -56;
            }

            // The item moves from y 0 toward the end offset over mItemDur seconds; with the
            // default offset and mItemDur 0.1, a timer of 0.05 gives a factor of 0.5 and y = -18.
            float vTimeFactor = 1 / mItemDur * timer;
            int childLocalPosY = (int)Mathf.Lerp(0, CurConstOffY, vTimeFactor);

            RollNumberItemBase item = mTextList[index];
            item.MainWidget.slotPosition = new Vector2(item.MainWidget.slotPosition.x, childLocalPosY);

            // Reaching or passing the offset ends the slide; all indices share one timer, so they
            // arrive together.
            if (item.MainWidget.slotPosition.y <= CurConstOffY)
            {
                mPlayNext = true;
            }
        }

        /// <summary>
        /// Starts a roll toward the last queued target; mOriginNum is left as is, and OnUpdate
        /// moves it to the target only when the roll completes.
        /// </summary>
        public void ResetTarNum()
        {
            mTargetNum = mWaitPlayerPool[mWaitPlayerPool.Count - 1];
            mPlayNext = true;
            mIsStart = true;
            mTimer = 0;
            mItemTimer = 0;
            mPlayerPool.Clear();
            mPlayAnimations.Clear();

            //根据原来的数和当前目标数之间的差距来确定增加数字的速度
            int deltaNum = Mathf.Abs(mTargetNum - mOriginNum);
            // A bigger gap means a lower speed and so a longer roll at mDuration 3: 500 gives 30
            // (0.1 s), 1000 gives 20 (0.15 s) and 2000 gives 10 (0.3 s); exactly 700 takes the
            // first branch.
            if (deltaNum <= 700)
            {
                mSpeed = 30;
            }
            else if (deltaNum >= 700 && deltaNum <= 1500)
            {
                mSpeed = 20;
            }
            else
            {
                mSpeed = 10;
            }
            mWaitPlayerPool.Clear();
        }
    }
}
