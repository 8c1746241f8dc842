/*
 * Wraps one buff progress row loaded from a UI prefab and fills it from BuffData and the buff's
 * config entry. A small static pool holds these rows: GetItem takes from it, and ReleaseItem
 * returns to it or destroys the widget when the pool is already full.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class SpecialBuffItem
    {
        public ProgressBar mTMProgressBar_104;
        public PrefabWidget mBuffIcon;
        public RichTextBlock mRichTextBlock_94;
        public RichTextBlock mRichTextBlock_Time;
        public BuffIconItem mIcon;
        public PrefabWidget mMainWidget;

        public float mDurTime = 0;
        /// <summary>
        /// Holds -100 until SetRemainTime is first assigned.
        /// </summary>
        public int mRemainTime = -100;

        public int mEndTime;
        public int mbuffID;
        public int mItemID;
        public BuffDurType mDurType;

        /// <summary>
        /// The pool cap checked when items are released; PreLoadUI also creates this many.
        /// </summary>
        public static int PoolSize = 5;
        static List<SpecialBuffItem> ItemPool = new List<SpecialBuffItem>();
        public static void PreLoadUI()
        {
            for (int i = 0; i < PoolSize; ++i)
                ItemPool.Add(new SpecialBuffItem());
        }
        public static SpecialBuffItem GetItem()
        {
            // Takes from the end of the pool and resets the entry. An entry whose MainWidget fails
            // its boolean test is dropped and the next is tried; a new item is built when none
            // remain.
            while (ItemPool.Count > 0)
            {
                var item = ItemPool[ItemPool.Count - 1];
                item.Reset();
                ItemPool.RemoveAt(ItemPool.Count - 1);
                if (item.MainWidget)
                    return item;
            }
            return new SpecialBuffItem();
        }
        public static void ReleaseItem(SpecialBuffItem item)
        {
            // Items without a live widget are never pooled, and once the pool holds PoolSize items
            // the widget is destroyed instead.
            if (item == null || !item.MainWidget)
                return;

            if (ItemPool.Count >= PoolSize)
            {
                item.MainWidget.Destroy();
                return;
            }
            ItemPool.Add(item);
        }

        public PrefabWidget MainWidget
        {
            get { return mMainWidget; }
        }

        public int EndTime
        {
            get { return mEndTime; }
        }

        public int BuffID
        {
            get { return mbuffID; }
        }

        public int ItemID
        {
            get { return mItemID; }
        }
        public float DurTime
        {
            get { return mDurTime; }
        }
        public BuffDurType DurType
        {
            get { return mDurType; }
        }

        public float SetValue
        {
            set
            {
                mTMProgressBar_104.SetValue(value);
            }
        }

        /// <summary>
        /// The setter also refreshes the time text, so the stored value and the label stay in step.
        /// </summary>
        public int SetRemainTime
        {
            set
            {
                mRemainTime = value;
                mRichTextBlock_Time.text = UIHelper.FormatSecsMSEnglish(value, "-");
            }
            get { return mRemainTime; }
        }
        /// <summary>
        /// Loads the prefab and finds each child widget by name; because the lookups use as, a
        /// child of the wrong type leaves its field null.
        /// </summary>
        public SpecialBuffItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/Buff/BuffProgress", false, true);
            mTMProgressBar_104 = mMainWidget.GetWidgetByName("_TMProgressBar_104") as ProgressBar;
            mBuffIcon = mMainWidget.GetWidgetByName("_BuffIcon") as PrefabWidget;
            mRichTextBlock_94 = mMainWidget.GetWidgetByName("_RichTextBlock_94") as RichTextBlock;
            mRichTextBlock_Time = mMainWidget.GetWidgetByName("_RichTextBlock_Time") as RichTextBlock;

            mIcon = new BuffIconItem(mBuffIcon);
        }

        /// <summary>
        /// Does nothing when no config entry exists for the buff, so a reused item keeps its
        /// previous values. The duration is stored one higher than the buff's, so a DurationTime of
        /// 10 gives 11, and the end time is cast from milliseconds to int. DurType and the icon are
        /// updated only when an icon path comes back.
        /// </summary>
        public void Init(BuffData bData)
        {
            BuffInfoVO data = ConfigBuffInfo.GetBuffInfo(bData);
            if (data != null)
            {
                mEndTime = (int)bData.EndMiliseconds;
                mDurTime = bData.DurationTime + 1;
                mbuffID = bData.BuffID;
                mItemID = bData.ItemID;
                mRichTextBlock_94.text = data.GetName_language();

                string iconPath;
                int iconType;
                long iconStartTime;
                BuffDurType durType;
                UIBuffModule.GetIconPath(bData, out iconPath, out iconType, out iconStartTime, out durType);
                if (!string.IsNullOrEmpty(iconPath))
                {
                    mDurType = durType;
                    mIcon.Init(iconPath, iconType, iconStartTime, durType);
                }
            }
        }

        /// <summary>
        /// Only the progress bar is cleared; times, IDs, text and icon stay until the next Init.
        /// </summary>
        public void Reset()
        {
            mTMProgressBar_104.SetValue(0);
        }
    }
}
