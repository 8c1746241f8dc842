/*
 * Keeps a small static pool of buff icon rows and fills each row with an icon, a stack count and
 * timing data. Callers take rows with GetItem and hand them back with ReleaseItem, and PreLoadUI
 * can fill the pool beforehand. A pooled row keeps its previous content, so Init must run after
 * GetItem. Init also stops the flash animation so that PlayFlash can start it again.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

    public class BuffIconItem
    {
        /// <summary>
        /// Upper bound on rows that ReleaseItem keeps. PreLoadUI adds this many rows on every call
        /// without checking the current count.
        /// </summary>
        public static int PoolSize = 5;
        static List<BuffIconItem> ItemPool = new List<BuffIconItem>();

        public static void PreLoadUI()
        {
            for (int i = 0; i < PoolSize; i++)
            {
                ItemPool.Add(new BuffIconItem());
            }
        }
        public static BuffIconItem GetItem()
        {
            // Pops from the end of the list. A row whose MainWidget tests false is dropped instead
            // of returned, and a fresh row is loaded once the pool is empty.
            while (ItemPool.Count > 0)
            {
                BuffIconItem item = ItemPool[ItemPool.Count - 1];
                ItemPool.RemoveAt(ItemPool.Count - 1);
                if (item.MainWidget)
                    return item;
            }

            return new BuffIconItem();
        }
        public static void ReleaseItem(BuffIconItem item)
        {
            if (item == null || !item.MainWidget)
                return;

            // With PoolSize 5 and five rows already pooled, a sixth release destroys that row's
            // widget instead of keeping it.
            if (ItemPool.Count >= PoolSize)
            {
                item.MainWidget.Destroy();
            }
            else
            {
                ItemPool.Add(item);
            }
        }

        public TMImage mTMImage_BuffIcon;
        public TMTextBlock mTMText;
        public TMButton mIconBtn; //还不支持获得按钮，退而求其次使用TMButton
        public PrefabWidget mMainWidget;
        public Action OnClick;
        public Action OnLoseBuff;

        public PrefabWidget MainWidget
        {
            get => mMainWidget; 
        }
        public bool mPlaying = false;
        public long mEndTime;

        public long EndTime
        {
            get => mEndTime;
        }
        public BuffDurType mDurType;
        public BuffDurType DurType
        {
            get => mDurType;
        }

        public BuffIconItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/Buff/MainUIBuffIcon");
            mTMImage_BuffIcon = mMainWidget.GetWidgetByName("_TMImage_BuffIcon") as TMImage;
            mTMText = mMainWidget.GetWidgetByName("_TMText") as TMTextBlock;
            mIconBtn = mMainWidget.GetWidgetByName("TMButton_Icon") as TMButton;

            mIconBtn.OnClick = () => {
                    OnClick?.Invoke();
            };
        }

        /// <summary>
        /// Wraps an existing widget instead of loading the prefab, and assigns no click handler to
        /// mIconBtn.
        /// </summary>
        public BuffIconItem(PrefabWidget ItemWidget)
        {
            mMainWidget = ItemWidget;

            mTMImage_BuffIcon = mMainWidget.GetWidgetByName("_TMImage_BuffIcon") as TMImage;
            mTMText = mMainWidget.GetWidgetByName("_TMText") as TMTextBlock;
            mIconBtn = mMainWidget.GetWidgetByName("TMButton_Icon") as TMButton;
        }

        //初始化Buff
        public void Init(string iconPath, int count, long endTime, BuffDurType durType)
        {
            mMainWidget.PrefabStopUMGAnimationByName("FlashAni");
            mPlaying = false;
            mTMImage_BuffIcon.SetSprite(iconPath, true);
            // A count of 3 shows the region-formatted 3; a count of 1, 0 or less hides the text.
            if (count > 1)
            {
                mTMText.SetVisibility(true);
                mTMText.text = string.Format("{0}", AldaRix.GameFramework.Global.ToString_Region(count));
            }
            else
            {
                mTMText.SetVisibility(false);
            }

            mEndTime = endTime;
            mDurType = durType;
        }

        //播放闪烁
        public void PlayFlash(bool isPlay)
        {

            // mPlaying keeps repeated calls from restarting the animation. Only Init stops the
            // animation and clears the flag.
            if (isPlay && !mPlaying)
            {
                mMainWidget.PlayUMGAnimationByName("FlashAni");
                mPlaying = true;
            }

        }
    }
