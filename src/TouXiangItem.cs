/*
 * Drives a head portrait widget. The constructor loads or adopts the prefab, finds and resets its
 * parts, and wires the head button so that holding it until the one-second timer ticks runs
 * LongPressAction, while a shorter press lets ClickAction run. The Init overloads fill level text,
 * job icon and head image. RefreshFashion2D switches head and frame between a texture and an
 * effect prefab loaded into CanvasPanelEffect or CanvasPanelEffect_1. StartHeart, AlphaTimer_Tick
 * and StopHeart share _Timer, keeping at most one timer alive.
 */
using System;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SDKManagement;

public class TouXiangItem
{
    public PrefabWidget mMainWidget;//背景
    public TMButton mHeadImage;//头像
    public TMTextBlock mLevelText;//头像下方等级文本
    public TMImage mJobImage;//头像右下角        
    public TMImage mWidget;
    public CanvasPanel mJobPanel;
    public TMImage micon;
    public TMButton mWeiXinTeQuanBtn;
    public TMImage mMengYou_Image;
    private PELLAREX.CanvasPanel CanvasPanelEffect;
    private PELLAREX.CanvasPanel CanvasPanelEffect_1;

    public bool ShowLevel
    {
        set
        {
            mLevelText.SetVisibility(value);
        }
    }

    public bool ShowJobImage
    {
        set
        {
            mJobPanel.SetVisibility(value);
        }
    }

    public Widget HeadWidget
    {
        get
        {
            return mWidget;
        }
    }
    public string LevelTextColor
    {
        set
        {
            mLevelText.SetColor(value);
        }
    }
    public PrefabWidget GetmMainWidget()
    {

        return mMainWidget;
    }

    /// <summary>
    /// With no widget passed in, a fresh copy of the head prefab is loaded; otherwise the given
    /// widget is reused, and the same children are looked up either way.
    /// </summary>
    public TouXiangItem(PrefabWidget InputmMainWidget = null)
    {
        if (InputmMainWidget == null)
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/Friend/TouXiang", false, false);
        }
        else
        {
            mMainWidget = InputmMainWidget;
        }
        mWidget = mMainWidget.GetWidgetByName("Widget") as TMImage;
        mJobPanel = mMainWidget.GetWidgetByName("CanvasPanel_Job") as CanvasPanel;
        mLevelText = mMainWidget.GetWidgetByName("_Level") as TMTextBlock;
        mHeadImage = mMainWidget.GetWidgetByName("_Head") as TMButton;
        mJobImage = mMainWidget.GetWidgetByName("TMImage_Job") as TMImage;
        micon = mMainWidget.GetWidgetByName("_Icon") as TMImage;
        CanvasPanelEffect = mMainWidget.GetWidgetByName("CanvasPanelEffect") as CanvasPanel;
        CanvasPanelEffect_1 = mMainWidget.GetWidgetByName("CanvasPanelEffect_1") as CanvasPanel;
        mWeiXinTeQuanBtn = mMainWidget.GetWidgetByName("TeQuanBtn") as TMButton;
        if(mWeiXinTeQuanBtn!=null){
            // The privilege button and MengYou image start hidden; afterwards only Init with
            // platform 1 and SetZhanMengId touch them.
            mWeiXinTeQuanBtn.SetVisibility(false, false);
        }
        mMengYou_Image = mMainWidget.GetWidgetByName("MengYou_Image") as TMImage;
        mMengYou_Image.SetVisibility(false);
        mHeadImage.Visibility = UIVisibility.Visible;
        // Both effect panels are emptied so a reused widget drops any effect prefab it held.
        CanvasPanelEffect.ClearChildren();
        micon.Visibility = UIVisibility.HitTestInvisible;
        CanvasPanelEffect_1.ClearChildren();


        mHeadImage.OnClick = delegate()
        {
            // The timer tick sets mLongPress, so a click that ends a held press is dropped; the
            // next press clears the flag.
            if (!mLongPress)
            {
                if (this.ClickAction != null)
                {
                    this.ClickAction();
                }
            }
        };

        mHeadImage.OnPressed = delegate(bool s)
        {
            if (s)
            {
                this.mLongPress = false;

                // The timer starts only when a long-press action exists, so without one every
                // press ends as a normal click.
                if (this.LongPressAction != null)
                {
                    StartHeart();
                }

            }

            if (!s)
            {
                // Releasing before the tick stops the timer, so LongPressAction does not run for a
                // short press.
                StopHeart();

            }
        };

    }
    public bool mLongPress = false;
    public Action LongPressAction = null;
    public Action ClickAction = null;
    public DispatcherTimer _Timer = null;

    public PrefabWidget Init(int sex, int isStartUpVip, int schoolId, int level, int occ, string headURL, bool isTexture = false, int sdkLoginPlatfrom = 0, Fashion2DRoleData fashion2DData = null)
    {
        mLevelText.text = Global.GetShowLevel2(schoolId, level, occ);
        // Without fashion data a non-empty headURL wins over the occupation's default head; with
        // fashion data and HeadIcon of 0 or less the same choice is made first, then
        // RefreshFashion2D changes only parts that have a config entry.
        if (fashion2DData == null)
        {
            mHeadImage.SetSprite(String.IsNullOrEmpty(headURL) ? OccupationVO.GetHeadIcon(occ, sex) : headURL, false, isTexture);
        }
        else
        {
            if (fashion2DData.HeadIcon <= 0)
            {
                mHeadImage.SetSprite(String.IsNullOrEmpty(headURL) ? OccupationVO.GetHeadIcon(occ, sex) : headURL, false, isTexture);
            }
            RefreshFashion2D(fashion2DData, sex);
        }

        mJobImage.SetSprite(Global.GetOccupationIcon(occ));
        // The start-up VIP icon is set only for login platform 1; otherwise the button stays as
        // the constructor left it.
        if (sdkLoginPlatfrom == 1)
        {
            MSDKHub.SetStartUpVIPIcon(mWeiXinTeQuanBtn, isStartUpVip, sdkLoginPlatfrom);
        }
        
        return mMainWidget;
    }
    
    /// <summary>
    /// 设置行会成员, 用于显示同行会标识
    /// </summary>
    public void SetZhanMengId(long roleId, long zmId)
    {
        if (this.mMengYou_Image != null)
        {
            this.mMengYou_Image.SetVisibility(Global.IsSameZhanMeng(roleId, zmId));
        }
    }

    /// <summary>
    /// 此重载主要为离线邮件显示头像时 发送者是假人 没有配置2D表现信息，和玩家动态拼头像的逻辑
    /// </summary>
    public PrefabWidget Init(int schoolId, int level, int occ, Fashion2DRoleData fashion2DData, int sex)
    {
        // fashion2DData is read with no null check, so it must be supplied; unlike
        // RefreshFashion2D this always writes a texture and leaves head color and effect panels
        // alone.
        mLevelText.text = Global.GetShowLevel2(schoolId, level, occ);
        mJobImage.SetSprite(Global.GetOccupationIcon(occ));

        // The head and frame come from the fashion2DData argument; a head with no config entry
        // shows the occupation's, and a frame with none leaves the frame as it is.
        Fashion2DVO HeadIconData = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DData.HeadIcon);
        mHeadImage.textureName = HeadIconData == null || string.IsNullOrEmpty(HeadIconData.GetResourcePath(sex)) ? OccupationVO.GetHeadIcon(occ, sex) : HeadIconData.GetResourcePath(sex);

        Fashion2DVO HeadBackData = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DData.HeadBack);
        if (HeadBackData != null)
            micon.textureName = HeadBackData.GetResourcePath(sex);

        return mMainWidget;
    }
    
    public PrefabWidget RefreshFashion2D(Fashion2DRoleData fashion2DData, int sex)
    {
        if (fashion2DData == null)
        {
            return mMainWidget;
        }

        Fashion2DVO HeadIconData = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DData.HeadIcon);
        // A head with no config entry keeps its current look.
        if (HeadIconData != null)
        {
            // ResourceType 1 gives the head the texture and color FFFFFFFF and clears the effect;
            // any other type sets color 00000000 and loads the path as a prefab into
            // CanvasPanelEffect, clearing it first so only one effect stays.
            if (HeadIconData.ResourceType == 1)
            {
                mHeadImage.textureName = HeadIconData.GetResourcePath(sex);
                mHeadImage.SetColorWitha("FFFFFFFF");
                CanvasPanelEffect.ClearChildren();
            }
            else
            {
                mHeadImage.SetColorWitha("00000000");
                CanvasPanelEffect.ClearChildren();
                CanvasPanelEffect.AddChild(PrefabWidget.LoadUI(HeadIconData.GetResourcePath(sex), false, false));
            }
        }

        Fashion2DVO HeadBackData = ConfigVO<Fashion2DVO>.Instance.GetData(fashion2DData.HeadBack);
        if (HeadBackData != null)
        {
            // The frame follows the same rule: micon gets the texture for ResourceType 1,
            // otherwise micon is hidden and the prefab goes into CanvasPanelEffect_1.
            if (HeadBackData.ResourceType == 1)
            {
                micon.textureName = HeadBackData.GetResourcePath(sex);
                micon.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
                CanvasPanelEffect_1.ClearChildren();
            }
            else
            {
                micon.Visibility = PELLAREX.UIVisibility.Hidden;
                CanvasPanelEffect_1.ClearChildren();
                CanvasPanelEffect_1.AddChild(PrefabWidget.LoadUI(HeadBackData.GetResourcePath(sex), false, false));
            }
        }



        return mMainWidget;
    }
    /// <summary>
    /// 开始定时器
    /// </summary>
    public void StartHeart()
    {
        // A timer left from an earlier press is stopped first, so each new press waits the full
        // second.
        if (_Timer != null)
        {
            StopHeart();
            _Timer = null;
        }

        if (_Timer == null)
        {
            _Timer = new DispatcherTimer("AlphaTimer");
            _Timer.IntervalSeconds = 1;
            _Timer.Tick = new DispatcherTimerEventHandler(this.AlphaTimer_Tick);

            _Timer.Start();

        }
    }

    /// <summary>
    /// Fires once: after running LongPressAction and marking the press long it stops its own timer,
    /// so holding longer does not repeat the action.
    /// </summary>
    public void AlphaTimer_Tick(object sender, EventArgs e)
    {
        if (this.LongPressAction != null)
        {
            this.LongPressAction();
            this.mLongPress = true;
        }
        StopHeart();
    }
    public void StopHeart()
    {
        // Returns at once when no timer is running, so release and repeated calls need no checks.
        if (_Timer == null)
            return;
        _Timer.Dispose();
        _Timer.Tick = null;
        _Timer = null;
    }

}
