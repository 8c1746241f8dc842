/*
 * Runs the leave menu shown inside an instance. The constructor finds the widgets, registers
 * itself as MultiLangModule's current menu, and reads the FuBenUIVO entry for the current map
 * code. That entry decides whether the leave button shows and whether time goes to the centre
 * panel or the top-right panel. SetUIData starts a countdown in seconds from a deadline. OnUpdate,
 * called each frame, steps it down once per elapsed second, and when it runs out either hides the
 * menu or runs a supplied action. SetTimeSec and UpdateMillSec form a separate path: once the
 * remaining seconds drop to the configured SuperTime, they switch to a quick countdown showing
 * hundredths of a second.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
/// <summary>
/// 副本离开菜单
/// </summary>
public class FuBenLeaveMenu
{
    /// <summary>
    /// The prefab passed to the constructor; SetUIData shows it and an expired countdown with no
    /// over action hides it.
    /// </summary>
    public PrefabWidget MainWidget
    {
        get { return MainPrefabWidget; }
    }
    //倒计时
    private long m_CountdonwTime = 0;
    //计时计数
    private float m_StartTime = 0f;

    /// <summary>
    /// 是否开始倒计时？
    /// </summary>
    private bool m_StartCountdown = false;

    /// <summary>
    /// 计时器为0时要做什么，传进来的方法？
    /// </summary>
    private Action m_CountdownOverAction = null;

    /// <summary>
    /// 倒计时回调，不过初始为null;
    /// </summary>
    public Action<float> OnCountdown = null;

    /// <summary>
    /// Root widget of the menu; all other widgets are looked up from it by name.
    /// </summary>
    private PrefabWidget MainPrefabWidget;
    /// <summary>
    /// 计时面板
    /// </summary>
    private CanvasPanel Canvas_TimeInfo;
    /// <summary>
    /// 阶段开启面板
    /// </summary>
    private CanvasPanel Canvas_JieDuan;
    /// <summary>
    /// 离开 按钮　画布面板？
    /// </summary>
    private CanvasPanel mCanvasPanel_LeaveRight;
    /// <summary>
    /// 离开
    /// </summary>
    public TMButton TMButton_Leave;
    /// <summary>
    /// 计时文本   PrefabWidget里面的计时器。
    /// </summary>
    public TextBlock Text_Time;
    /// <summary>
    /// 进度文本
    /// </summary>
    public TextBlock Text_JieDuan;
    /// <summary>
    /// 离开时间文本，右上角显示的
    /// </summary>
    public TextBlock Text_LeaveTime;

    //快速倒计时
    public CanvasPanel mQuickTimeCanvasPanel   ;
    /// <summary>
    /// Label of the quick countdown, set by SetIsEnableQuickTime.
    /// </summary>
    public TMTextBlock mQuickTimeKey;
    /// <summary>
    /// Quick countdown text, written by setQuickTimeStr from UpdateMillSec.
    /// </summary>
    public TMTextBlock mQuickTime;
    /// <summary>
    /// From the map's FuBenUIVO. The quick countdown starts only when SuperCount is true and
    /// SetTimeSec receives a value at or below SuperTime.
    /// </summary>
    public bool SuperCount = false;
    public int SuperTime = 0;
    /// <summary>
    /// Seconds shown in quick mode. -1 means quick mode has not started, and UpdateMillSec returns
    /// without drawing.
    /// </summary>
    private int MaxSec = -1;
    /// <summary>
    /// Millisecond time one second after the latest quick-mode SetTimeSec call; UpdateMillSec
    /// counts the fraction down toward it.
    /// </summary>
    long EndMill = 0;
    /// <summary>
    /// Mirrors the Show flag last passed to SetIsEnableQuickTime.
    /// </summary>
    public bool Quick = false;//是否是快速倒计时

    public FuBenLeaveMenu(PrefabWidget prefab)
    {
        MainPrefabWidget = prefab;
        MultiLangModule.Instance.CurrentFuBenLeaveMenu = this;
        this.Canvas_TimeInfo = prefab.GetWidgetByName("TimeInfo") as CanvasPanel;
        this.Canvas_JieDuan = prefab.GetWidgetByName("CanvasPanel_WenZi") as CanvasPanel;
        this.TMButton_Leave = prefab.GetWidgetByName("TMButton_Leave") as TMButton;
        this.Text_JieDuan = prefab.GetWidgetByName("Text_KaiQi") as TextBlock;
        this.Text_LeaveTime = prefab.GetWidgetByName("Text_TimeTic_1") as TextBlock;
        this.mCanvasPanel_LeaveRight = prefab.GetWidgetByName("CanvasPanel_LeaveRight") as CanvasPanel;
        // Looks up the same "TimeInfo" widget as Canvas_TimeInfo; its visibility is set from the
        // Timer setting below.
        var tempCanvasPanel = prefab.GetWidgetByName("TimeInfo") as CanvasPanel;

        HideJieDuan();

        TMButton_Leave.OnClick = this.OnClickLeave;

        // Defaults used when the map has no FuBenUIVO entry: leave button shown and the centre
        // timer layout.
        int ExitButton = 1;
        int Timer = 1;

        var d = ConfigVO<FuBenUIVO>.Instance.GetData(Global.Data.roleData.MapCode);
        if (d != null)
        {
            ExitButton = d.ExitButton;
            Timer = d.Timer;
            SuperCount = d.SuperCount;
            SuperTime = d.SuperTime;
        }
        else
        {
            Debug.LogError("策划同学请检查-FuBenUI.xml--缺少副本ID:" + Global.Data.roleData.MapCode);
        }
        // ExitButton > 0 shows the leave button. Timer 1 uses the centre panel's text and Timer 2
        // the right panel's text. Any other value shows neither panel and leaves Text_Time null,
        // so SetTimeText writes nothing.
        TMButton_Leave.SetVisibility(ExitButton > 0, false, true);
        tempCanvasPanel.SetVisibility(Timer == 1);
        this.mCanvasPanel_LeaveRight.SetVisibility(Timer == 2);
        if (Timer == 1)
        {
            this.Text_Time = prefab.GetWidgetByName("Text_TimeTic") as TextBlock;
        }
        else if (Timer == 2)
        {
            this.Text_Time = Text_LeaveTime;
        }

        // The quick countdown panel starts hidden; the first quick-range SetTimeSec call shows it.
        this.mQuickTimeCanvasPanel = prefab.GetWidgetByName("CanvasPanel_DaoJiShi") as CanvasPanel;
        if (mQuickTimeCanvasPanel)
        {
            mQuickTimeCanvasPanel.SetVisibility(false);
        }
        this.mQuickTimeKey = prefab.GetWidgetByName("TMTextBlock_Text") as TMTextBlock;
        this.mQuickTime = prefab.GetWidgetByName("TMText_PingJi") as TMTextBlock;
    }
    /// <summary>
    /// Treats m_CountdownTime as an absolute deadline in milliseconds, converted to whole seconds
    /// left with truncation. For example, 5999 ms ahead of corrected local time gives 5. A value of
    /// 0 or less leaves the menu unchanged. A supplied leave action replaces OnClickLeave on the
    /// button.
    /// </summary>
    public void SetUIData(CommonLeaveData vCommonLeaveData)
    {
        if (vCommonLeaveData.m_CountdownTime > 0)
        {
            m_StartTime = Time.secondSinceStartup;
            m_CountdonwTime = (vCommonLeaveData.m_CountdownTime - TimeManager.GetCorrectLocalTime()) / 1000;
            m_CountdownOverAction = vCommonLeaveData.m_CountdownOverAction;
            Canvas_JieDuan.SetVisibility(vCommonLeaveData.m_ShowMiddleText);
            Text_JieDuan.text = vCommonLeaveData.m_MiddleText;
            m_StartTime = Time.secondSinceStartup;
            if (vCommonLeaveData.m_LeaveAction != null)
            {
                TMButton_Leave.OnClick = vCommonLeaveData.m_LeaveAction;
            }
            m_StartCountdown = true;
            this.MainPrefabWidget.SetVisibility(true);
        }

    }
    /// <summary>
    /// Each step needs one full second since m_StartTime. It shows the current value, notifies
    /// OnCountdown, then decrements. Starting from 3, the texts 3, 2, 1 and 0 appear at seconds 1
    /// to 4, and the next frame ends the countdown. m_StartTime advances by exactly 1, so after a
    /// long frame the missed seconds are worked off one per frame.
    /// </summary>
    public void OnUpdate()
    {

        if (m_StartCountdown)
        {
            if (m_CountdonwTime >= 0)
            {
                if (Time.secondSinceStartup - m_StartTime >= 1f)
                {
                    SetTimeText(UIHelper.FormatSecs5(m_CountdonwTime, "-"));

                    if (OnCountdown != null)
                    {
                        Global.SafeRunAction(OnCountdown, m_CountdonwTime);
                    }
                    m_StartTime += 1f;
                    m_CountdonwTime--;
                }
            }
            else
            {
                // With no over action the menu just hides; the over branch runs once and then
                // stops the countdown until SetUIData starts a new one.
                m_StartCountdown = false;
                if (m_CountdownOverAction == null)
                {
                    MainPrefabWidget.SetVisibility(false);
                }
                else
                {
                    m_CountdownOverAction();
                }
                if (OnCountdown != null)
                {
                    // The callback is dropped when the countdown ends, so a caller must set it
                    // again for the next SetUIData.
                    OnCountdown = null;
                }
            }
        }
    }

    /// <summary>
    /// Seconds still to be shown; -1 once the countdown has ended.
    /// </summary>
    public float GetCoutdownValue()
    {
        return m_CountdonwTime;
    }

    public void SetLeaveBtnVisibility(bool bVisible)
    {
        if (this.TMButton_Leave != null)
        {
            this.TMButton_Leave.SetVisibility(bVisible, false, true);
        }
    }

    public void SetTimeText(string text)
    {
        if (this.Text_Time != null)
        {
            this.Text_Time.text = text;
        }
    }

    /// <summary>
    /// The first call at or below SuperTime (while MaxSec is -1) hides the normal time panel and
    /// shows the labelled quick panel. Every quick-range call then shows Sec - 1 and sets the
    /// fraction to run out one second later. For example, Sec 10 gives MaxSec 9, drawn from about
    /// 9:99 down to 9:00. Above the threshold, Sec is written to Text_Time in minute:second form.
    /// </summary>
    public void SetTimeSec(int Sec)
    {
        //判断Sec是否小于等于SuperTime
        if (Sec <= SuperTime && SuperCount)
        {
            if (MaxSec < 0)
            {
                HideTimePanel();
                SetIsEnableQuickTime(true, Global.GetLang("ShiLuoZhiTa_Quick"));
            }
            MaxSec = Sec - 1;
            EndMill = Time.milliseconds + 1000;
        }
        else
        {
            if (this.Text_Time != null)
            {
                this.Text_Time.text = UIHelper.FormatSecsMS(Sec, "-");
            }
        }
    }

    /// <summary>
    /// 快速倒计时显示[每帧更新]
    /// </summary>
    public void UpdateMillSec()
    {
        if (MaxSec < 0)
        {
            return;
        }
        // Milliseconds left until EndMill. Dividing by 10 gives hundredths, and past the end it
        // shows 0; for example, 430 ms left appends ":43".
        long EndTime = EndMill - Time.milliseconds;
        setQuickTimeStr(string.Format("{0}:{1:00}", UIHelper.FormatSecsMS(MaxSec, "-"), EndTime < 0 ? 0 : EndTime / 10));
    }
    public void SetCanvas_JieDuanVisible(bool Visible)
    {
        Canvas_JieDuan.SetVisibility(Visible);
    }

    /// <summary>
    /// Reports the centre stage panel's isVisibility flag.
    /// </summary>
    public bool GetCanvas_JieDuanVisible()
    {
        return Canvas_JieDuan.isVisibility;
    }

    /// <summary>
    /// Writing the stage text also makes its panel visible.
    /// </summary>
    public void SetJieDuanText(string text)
    {
        this.Canvas_JieDuan.SetVisibility(true);
        this.Text_JieDuan.text = text;
    }

    public void HideTimePanel()
    {
        Canvas_TimeInfo.SetVisibility(false);
    }

    public void HideJieDuan()
    {
        Canvas_JieDuan.SetVisibility(false);
    }

    /// <summary>
    /// Shows or hides the centre timer and stage panels together.
    /// </summary>
    public void SetIsVisibleCenterWidget(bool isVisible)
    {
        this.Canvas_TimeInfo.SetVisibility(isVisible);
        this.Canvas_JieDuan.SetVisibility(isVisible);
    }
    /// <summary>
    /// 离开-点击离开按钮回调
    /// </summary>
    public void OnClickLeave()
    {
        // Asks for confirmation before leaving. The first callback only closes the box; the second
        // runs NPC script 1000000 with 14 and then closes the box.
        MessageBoxView.ShowMessageBox(Global.GetLang("Demondgoaltips5"), Global.GetLang("Demondgoaltips6"), (MessageBoxView messageBoxView) =>
        {
            messageBoxView.CloseWindow();

        }, Global.GetLang("Demondgoaltips7"), (MessageBoxView messageBoxView) =>
        {
            GameInstance.Game.SpriteRunNPCScript(1000000, 14);
            messageBoxView.CloseWindow();
        }, true, -1, null, MessageBoxType.None);

    }


    /// <summary>
    /// Shows the top-right panel and writes the text when that widget was found.
    /// </summary>
    public void ShowLeaveTime(string text)
    {
        this.mCanvasPanel_LeaveRight.SetVisibility(true);
        if (this.Text_LeaveTime != null) this.Text_LeaveTime.text = text;
    }



    /// <summary>
    /// Sets Quick and the quick panel's visibility; the label is only replaced when showing.
    /// </summary>
    public void SetIsEnableQuickTime(bool Show, string Name = "")
    {
        Quick = Show;
        mQuickTimeCanvasPanel.SetVisibility(Show);
        if (Show)
        {
            mQuickTimeKey.text = Name;
        }
    }
    public void setQuickTimeStr(string Time)
    {
        mQuickTime.text = Time;

    }
}
/// <summary>
/// Input for SetUIData. It reads the deadline, the middle-text flag and text, and the two actions.
/// </summary>
public class CommonLeaveData
{
    /// <summary>
    /// 倒计时，毫秒
    /// </summary>
    public long m_CountdownTime;
    /// <summary>
    /// 显示中间的时间
    /// </summary>
    public bool m_ShowMiddleTime = true;
    /// <summary>
    /// 显示右边的时间
    /// </summary>
    public bool m_ShowRightTime = false;
    /// <summary>
    /// 是否显示中间上边的文本或者标题
    /// </summary>
    public bool m_ShowMiddleText = false;
    /// <summary>
    /// 离开执行方法
    /// </summary>
    public Action m_LeaveAction = null;
    /// <summary>
    /// 倒计时 倒计时为0执行此方法，默认关闭页面
    /// </summary>
    public Action m_CountdownOverAction = null;
    /// <summary>
    /// 中间上边的文本或者标题
    /// </summary>
    public string m_MiddleText = string.Empty;
}
}
