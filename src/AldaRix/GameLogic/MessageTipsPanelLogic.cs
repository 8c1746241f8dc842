/*
 * Drives one drop or tip row that shows either a rich-text message or an item picture with its
 * name and count. It fades in and out by changing the opacity of whichever overlay is active.
 * SetData picks that overlay and fills it, and InitParams resets the fade to transparent. Update,
 * called each frame with the elapsed time, then walks a fade-in, hold and fade-out timeline.
 * SetAlpha sets the opacity by hand and stops Update from changing it until InitParams runs again.
 */
using System;
using AldaRix.GameData;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic {
	/// <summary>
	/// 掉落提示界面
	/// </summary>
	public class MessageTipsPanelItem
{
	}
    /// <summary>
    /// 掉落提示界面的掉落信息
    /// </summary>
    public class MessageTipItem
    {
        public MsgTipData MsgData;
        public PrefabWidget MainWidget;
        //文字，用来展示其他提示用
        public Overlay mTextParentOverlay;
        public RichTextBlock mContentRichTextBlock0;
        //图片，用来展示领取物品提示用
        public Overlay mImageParentOverlay;
        public RichTextBlock mLeftRichTextBlock0;
        public TMImage mItemImage;
        public TMImage mItemMaskImage;
        public TextBlock mRightTextBlock0;

        //alpha动画相关配置
        //上一个时间点的百分比位置，渐入时间，保持时间，渐出时间
        //上一个动画结束已经过去的时间，总共持续的时间
        //作用在blade虽然是比较合适的，但是这样在3个面板中确实都需要有这个功能，与其如此我还不如直接操作overlay算了
        public static readonly float FadeInTime   = 0.3f;
        public static readonly float ShowTime     = 3.0f;
        public static readonly float FadeOutTime  = 0.3f;
        /// <summary>
        /// 0.3 + 3.0 + 0.3 = 3.6 seconds; Update leaves opacity alone after that.
        /// </summary>
        public static readonly float TotalTime    = FadeInTime + ShowTime + FadeOutTime;

        /// <summary>
        /// Set by SetData; Update and SetAlpha need it set first.
        /// </summary>
        public Overlay mCurrentOverlay;
        public float mCurrentAlpha;
        public float mElapsedTime;
        public float ElapsedTime
        {
            get { return mElapsedTime; }
            set { mElapsedTime = value; }
        }
        //自定义alpha控制，用于控制转盘处的面板，以临时隐藏的效果，我实在不想再搞一遍布局了
        public bool mIsManualControlAlpha = false;
        /// <summary>
        /// Static and writable, so a change here applies to every row.
        /// </summary>
        public static float StartAlpha    = 1.0f;
        public static float EndAlpha      = 0.0f;

        /// <summary>
        /// Anchors the widget at top centre and starts both overlays fully transparent and ignoring
        /// hits, so nothing shows until data is set and a fade begins.
        /// </summary>
        public MessageTipItem(PrefabWidget prefabWidget)
        {
            MainWidget = prefabWidget;
            MainWidget.autoSize = true;
            MainWidget.Alignment = new Vector2(0.5f, 0.0f);
            MainWidget.SetAnchor(new Vector2(0.5f, 0.0f), new Vector2(0.5f,0.0f));
            mTextParentOverlay = MainWidget.GetWidgetByName("TextParentOverlay") as Overlay;
            mContentRichTextBlock0 = MainWidget.GetWidgetByName("ContentRichTextBlock0") as RichTextBlock;
            mImageParentOverlay = MainWidget.GetWidgetByName("ImageParentOverlay") as Overlay;
            mLeftRichTextBlock0 = MainWidget.GetWidgetByName("LeftRichTextBlock0") as RichTextBlock;
            mItemImage = MainWidget.GetWidgetByName("ItemImage") as TMImage;
            mItemMaskImage = MainWidget.GetWidgetByName("ItemMaskImage") as TMImage;
            if(mItemMaskImage != null)
                mItemMaskImage.SetVisibility(false);
            mRightTextBlock0 = MainWidget.GetWidgetByName("RightTextBlock0") as TextBlock;
            mTextParentOverlay.renderOpacity = EndAlpha;
            mImageParentOverlay.renderOpacity = EndAlpha;
            mTextParentOverlay.Visibility = UIVisibility.HitTestInvisible;
            mImageParentOverlay.Visibility = UIVisibility.HitTestInvisible;
            MainWidget.Visibility = UIVisibility.HitTestInvisible;
        }

        public void SetData(MsgTipData msgData)
        {
            MsgData = msgData;
            // Text tips show only the text overlay; any other type shows the picture overlay and
            // collapses the text one.
            if (msgData.messageDataType == MsgTipDataType.Text)
            {
                mTextParentOverlay.Visibility = UIVisibility.HitTestInvisible;
                mImageParentOverlay.Visibility = UIVisibility.Collapsed;
                mCurrentOverlay = mTextParentOverlay;
                mContentRichTextBlock0.text = msgData.contentText;
            }
            else
            {
                mImageParentOverlay.Visibility = UIVisibility.HitTestInvisible;
                mTextParentOverlay.Visibility = UIVisibility.Collapsed;
                mCurrentOverlay = mImageParentOverlay;
                string content = msgData.contentText;
                if (String.IsNullOrEmpty(content))
                    content = Global.GetLang("Drop_CommonMessage1");
                mLeftRichTextBlock0.text = content;
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(msgData.itemId);
                // With no goods record, the picture, colour and right text keep whatever the
                // previous SetData left there.
                if (goodVO != null)
                {
                    int type = goodVO.GoodsQuality;
                    DropColorVO dropColorVO = null;
                    string fontColor = String.Empty;
                    // Quality -1 reads colour row 0; any other quality reads its own row. A
                    // missing row leaves the colour as an empty string.
                    if (type == -1)
                        dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(0);
                    else
                        dropColorVO = ConfigVO<DropColorVO>.Instance.GetData(type);
                    if (dropColorVO != null)
                        fontColor = dropColorVO.FontColor;

                    // The mask image is used only when requested and present in the prefab;
                    // otherwise the plain image shows the icon. Both load from /Game/UI/Icon/ plus
                    // the goods icon code.
                    if (msgData.isMaskImage && mItemMaskImage != null)
                    {
                        mItemMaskImage.SetVisibility(true);
                        mItemImage.SetVisibility(false);
                        mItemMaskImage.SetMaterialTexture(String.Format("/Game/UI/Icon/{0}", goodVO.IconCodeNew));
                    }
                    else
                    {
                        if (mItemMaskImage != null)
                        {
                            mItemMaskImage.SetVisibility(false);
                        }
                        mItemImage.SetVisibility(true);
                        mItemImage.SetSprite(String.Format("/Game/UI/Icon/{0}", goodVO.IconCodeNew));
                    }
                    mRightTextBlock0.text = string.Format(Global.GetLang("Drop_CommonMessage2"), goodVO.Title_Language, Global.ToString_Region(msgData.itemCount));
                    mRightTextBlock0.SetColor(fontColor);
                }
            }
        }

        /// <summary>
        /// Restarts the timeline at zero opacity and gives back automatic control. It also undoes
        /// HideWidget's collapse, so call it after SetData each time the row is shown.
        /// </summary>
        public void InitParams()
        {
            MainWidget.Visibility = UIVisibility.SelfHitTestInvisible;
            mElapsedTime          = 0;
            mCurrentAlpha         = EndAlpha;
            mIsManualControlAlpha = false;
            if(mCurrentOverlay != null)
                mCurrentOverlay.renderOpacity = mCurrentAlpha;
        }

        /// <summary>
        /// Elapsed time keeps growing while alpha is under manual control. At 0.15 s, alpha is
        /// 0.15/0.3 = 0.5 and rising; between 0.3 and 3.3 s it is 1; at 3.45 s it is 1 - (3.45 -
        /// 3.3)/0.3 = 0.5 and falling.
        /// </summary>
        public void Update(float deltatime)
        {
            mElapsedTime += deltatime;
            if (mIsManualControlAlpha || mElapsedTime > TotalTime)
                return;
            if (mElapsedTime > (FadeInTime + ShowTime))
            {
                mCurrentAlpha = Mathf.Lerp(StartAlpha, EndAlpha, (mElapsedTime - (FadeInTime + ShowTime)) / FadeOutTime );
                mCurrentOverlay.renderOpacity = mCurrentAlpha;
            }
            else if(mElapsedTime > FadeInTime)
            {
                mCurrentAlpha = StartAlpha;
                mCurrentOverlay.renderOpacity = mCurrentAlpha;
            }
            else
            {
                mCurrentAlpha = Mathf.Lerp(EndAlpha, StartAlpha, mElapsedTime / FadeInTime);
                mCurrentOverlay.renderOpacity = mCurrentAlpha;
            }
        }

		/// <summary>
		/// 手动控制alpha插值，供不方便使用动画进行控制的界面使用
		/// 完全交由动画控制的话，需要制作一堆关键帧区控制，实在是不方便
		/// </summary>
		/// <param name="deltatime"></param>
        public void SetAlpha(float deltatime)
        {
            mCurrentOverlay.renderOpacity = Mathf.Lerp(StartAlpha, EndAlpha, deltatime);
            mIsManualControlAlpha = true;
        }

        /// <summary>
        /// Collapses the whole row; InitParams makes it visible again.
        /// </summary>
        public void HideWidget()
        {
            MainWidget.Visibility = UIVisibility.Collapsed;
        }
    }

}
