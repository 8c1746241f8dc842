/*
 * Drives one stat row of a point-allocation panel, with a slider, a progress bar, add and reduce
 * buttons and a number keyboard. Each control turns input into a call of ClickCallBack(kind,
 * value, changeType) rather than setting the final value itself. SetProVal is the path that stores
 * a value from outside: it sets CurrVal, clears FromUser and moves the bar and slider, adding the
 * role's current stat for this row when type1 is non-zero. MaxVal turns every count into a 0–1
 * fraction; it stays 30 until AddDel reads the level-up points and hooks the slider drag. ShowPro,
 * RefreshSlider, HideButton and ShowAddBtn switch which controls are visible.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameLogic;
using AldaRix.GameFramework;

public class AddPointItem
{
    public TextBlock _Name = null;
    public TextBlock _BarJinDu = null;
    public TextBlock _AddNumber = null;
    public ProgressBar _ProgressBar = null;
    public TMButton _AddBtn = null;
    public TMButton _ReduceBtn = null;
    public TMImage _BakBag = null;
    public TMImage _Icon = null;
    public TMSlider _CurrPro = null;
    public TextBlock yaoNum = null;
    public TMButton JianPan = null;
    public TMButton ClickTips = null;
    public VerticalBox PropertyList = null;
    public NumberKeyboardView mNumberKeyboardView = null;
    public TMTextBlock Tips = null;
    public CanvasPanel tipsCanvasPanel = null;
    /// <summary>
    /// Picked by the constructor's id, so id must be 0 to 3 or the lookup throws; the constructor
    /// puts the chosen name twice into the asset path, as in Frames/X.X.
    /// </summary>
    public static string[] images = new string[] { "ShuXing_Icon_png", "ShuXing_Icon3_png", "ShuXing_Icon1_png", "ShuXing_Icon2_png" };
    /// <summary>
    /// Arguments are a kind flag (0 only from ProChange, 1 from every other caller), the requested
    /// point count, and a change type: 1 from AddPro and OnDragFinish, -1 from ReducePro, 0 from
    /// ProChange and 2 only from the keyboard.
    /// </summary>
    public Action<int, int, int> ClickCallBack;
    public int type;//属性值
    /// <summary>
    /// True while IsShowProView is set or the reduce button is showing, so a row that SetProVal
    /// gave points still counts as shown after ShowPro cleared the flag.
    /// </summary>
    public bool isShowProView
    {
        get
        {
            return IsShowProView || _ReduceBtn.Visibility == UIVisibility.Visible;
        }
    }


    public bool ReducePressed = false;

    public bool IsShowProView = true;
    /// <summary>
    /// Denominator for every bar and slider fraction; when it is 0 the fraction code falls back to
    /// the raw number.
    /// </summary>
    public int MaxVal = 30;

    public int CurrVal = 0;

    /// <summary>
    /// SetProVal sets this to false so that ProChange skips one report; ProChange then sets it back
    /// to true.
    /// </summary>
    public bool FromUser = true;

    public int preVal = -1;

    //增加减少通知
    //ChangeType类型 0 更改滑块值 1 增加点数 -1减少点数
    public AddPointItem(PrefabWidget widget0, int id, PrefabWidget Keyboard)
    {
        PrefabWidget Qian = widget0.GetWidgetByName("Role_point_DownCell") as PrefabWidget;
        PrefabWidget mNewTips = widget0.GetWidgetByName("NewWidgetBlueprint") as PrefabWidget;
        PrefabWidget mNumberKeyboard = widget0.GetWidgetByName("JiaDianNumberKeyBoard") as PrefabWidget;

        _Name = Qian.GetWidgetByName("Name") as TextBlock;
        _BarJinDu = Qian.GetWidgetByName("Value") as TextBlock;
        _ProgressBar = Qian.GetWidgetByName("Progress") as ProgressBar;
        _AddBtn = Qian.GetWidgetByName("Add") as TMButton;
        _ReduceBtn = Qian.GetWidgetByName("Reduce") as TMButton;
        _BakBag = Qian.GetWidgetByName("Get") as TMImage;
        _CurrPro = Qian.GetWidgetByName("Slider") as TMSlider;
        _AddNumber = Qian.GetWidgetByName("addNumber") as TextBlock;
        _Icon = Qian.GetWidgetByName("Icon") as TMImage;
        JianPan = Qian.GetWidgetByName("JianPan") as TMButton;
        ClickTips = Qian.GetWidgetByName("TMButton_64") as TMButton;
        PropertyList = mNewTips.GetWidgetByName("VerticalBox_142") as VerticalBox;
        mNumberKeyboardView = new NumberKeyboardView(Keyboard);
        mNumberKeyboardView.OnValueChangedEvent = this.OnNumberKeyboardChanged;
        mNumberKeyboardView.SetVisibility(UIVisibility.Hidden);
        tipsCanvasPanel = widget0.GetWidgetByName("CanvasPanel_140") as CanvasPanel;
        string bakIconPath = string.Format("/Game/UI/Atlas/0_20/Role/Frames/{0}.{0}", images[id]);
        _Icon.SetSprite(bakIconPath, true);

        // Init ends with ShowPro(false), which gets past its early return because IsShowProView
        // starts true, hides the reduce button and zeroes CurrVal; RefreshSlider(true) then hides
        // the bar and leaves the slider showing.
        Init();
        RefreshSlider(true);
    }

    /// <summary>
    /// Only caps at MaxVal and stores the result before the callback, e.g. 45 with MaxVal 30 stores
    /// and reports 30.
    /// </summary>
    public void OnNumberKeyboardChanged(int number)
    {
        if (number > ProMaxVal)
        {
            number = ProMaxVal;
        }
        ProCurrVal = number;
        if (ClickCallBack != null)
        {
            ClickCallBack(1, this.CurrVal, 2);
        }
    }

    public int ProMaxVal
    {
        get { return MaxVal; }
    }

    public int ProCurrVal
    {
        get { return this.CurrVal; }
        set { CurrVal = value; }
    }

    /// <summary>
    /// Has to run before drags are handled, since it both hooks OnDragFinish to the slider and sets
    /// the MaxVal that OnDragFinish scales by; the keyboard gets the same cap.
    /// </summary>
    public void AddDel()
    {
        this._CurrPro.OnValue = this.OnDragFinish;
        MaxVal = Global.Data.CurrentPropData.PointsByLevelUp;
        mNumberKeyboardView.MaxValue = MaxVal;
    }


    /// <summary>
    /// 刷新滑块和进度条的值
    /// </summary>
    public void SetProcess(float value)
    {
        this._ProgressBar.value = value;
        this._CurrPro.value = value;
    }

    public void RefreshSlider(bool show)
    {
        if (_ProgressBar != null)
        {
            this._ProgressBar.SetVisibility(!show);
            this._CurrPro.Visibility = show ? UIVisibility.Visible : UIVisibility.Hidden;
        }
    }

    public void HideButton(bool show)
    {
        if (_AddBtn != null)
        {
            this._AddBtn.Visibility = show ? UIVisibility.Visible : UIVisibility.Hidden;
        }
        this._ReduceBtn.Visibility = show ? UIVisibility.Visible : UIVisibility.Hidden;
        this.JianPan.Visibility = show ? UIVisibility.Visible : UIVisibility.Hidden;
    }
	
    private void Init()
    {
        if (_AddBtn != null)
        {
            _AddBtn.OnClick = delegate()
            {
                this.AddPro();
            };
        }
        if (_ReduceBtn != null)
        {
            _ReduceBtn.OnClick = delegate()
            {
                this.ReducePro();
            };
        }

        this.ShowPro(false);
    }

    /// <summary>
    /// CurrVal is not changed here, so repeated clicks with no SetProVal in between all request the
    /// same CurrVal + 1.
    /// </summary>
    public void AddPro()
    {
        if (ClickCallBack != null)
        {
            ClickCallBack(1, this.CurrVal + 1, 1);
        }
    }

    public void ReducePro()
    {
        if (ClickCallBack != null)
        {
            // Clamps the request at zero: with CurrVal 1 or 0 the callback gets 0.
            if (this.CurrVal <= 1)
            {
                ClickCallBack(1, 0, -1);
            }
            else
            {
                ClickCallBack(1, this.CurrVal - 1, -1);
            }
        }
    }

    public void ProChange()
    {
        if (ClickCallBack != null)
        {
            // Truncates bar fraction times MaxVal, e.g. 0.55 × 30 = 16.5 gives 16; Max keeps it at
            // 0 or above.
            this.CurrVal = Mathf.Max(0, (int)(this._ProgressBar.value * this.MaxVal));
            // A false FromUser means the last bar move came from SetProVal, so that one change is
            // swallowed; with no ClickCallBack the flag is left unchanged.
            if (this.FromUser)
            {
                ClickCallBack(0, this.CurrVal, 0);
            }
            else
            {
                this.FromUser = true;
            }
        }
    }

    public void OnDragFinish(float value)
    {
        if (ClickCallBack != null)
        {
            // SetProVal places the slider at base stat plus added points, so the base is taken
            // off: value 0.6, MaxVal 30 and base 10 give 18 − 10 = 8; a drag below the base gives
            // 0.
            float t = (value * this.MaxVal) - (int)Global.GetCurrentRolePropOutGuoShi(Global.BOOL_TRUE, type);
            if (Mathf.RoundToInt(t) > 0)
                this.CurrVal = Mathf.RoundToInt(t);
            else this.CurrVal = 0;

            ClickCallBack(1, CurrVal, 1);
        }
    }

    /// <summary>
    /// The parameter type hides the field of the same name, so the field is not read here; type1 of
    /// 0 leaves the base stat out, and a type outside 0–3 adds nothing.
    /// </summary>
    public void SetProVal(int value, bool Change = true,int type = -1,int type1=0)
    {
        this.CurrVal = value;
        int barValue = this.CurrVal  ;

        if (Mathf.Abs(type1) != 0)
        {
            switch (type)
            {
                case 0://力量
                    barValue += (int)Global.GetCurrentRolePropOutGuoShi(Global.BOOL_TRUE, 0);
                    break;
                case 1://智力
                    barValue += (int)Global.GetCurrentRolePropOutGuoShi(Global.BOOL_TRUE, 1);
                    break;
                case 2://耐力
                    barValue += (int)Global.GetCurrentRolePropOutGuoShi(Global.BOOL_TRUE, 2);

                    break;
                case 3://敏捷
                    barValue += (int)Global.GetCurrentRolePropOutGuoShi(Global.BOOL_TRUE, 3);
                    break;

            }
        } 

        _ReduceBtn.SetVisibility(CurrVal > 0);

        if (this._ProgressBar != null & Change)
        {
            this.FromUser = false;
            // Zero points with type1 0 still show the base stat: base 12 with MaxVal 30 sets 0.4,
            // while value 5, type1 1 and base 10 give barValue 15 and 0.5.
            if (barValue <= 0)
            {
                float per1 = (float)Global.GetCurrentRolePropOutGuoShi(Global.BOOL_TRUE, type);
                float prop1 = MaxVal > 0 ? per1 / MaxVal : per1;
                this.SetProcess(prop1);
            }
            else
            {
                float prop = MaxVal > 0 ? barValue * 1.0f / MaxVal : barValue;
                this.SetProcess(prop);
            }
        }

        // Only a type1 of 2 brings the slider back and hides the bar.
        if (type1 == 2)
        {
            this.RefreshSlider(true);
        }

    }

    /// <summary>
    /// 滑动块显示
    /// </summary>
    public void ShowPro(bool show, int readyValue = -1)
    {
        // A true show with readyValue of 0 or less stores false below, so a following
        // ShowPro(true) is not skipped by this check.
        if (this.IsShowProView == show) return;
        this.IsShowProView = show;
        if (this._ReduceBtn != null && !ReducePressed)
        {
            this._ReduceBtn.SetVisibility(show);
        }
        if (this.IsShowProView)
        {
            this.IsShowProView = readyValue > 0;
        }
        if (this._ProgressBar != null)
        {
            this._ProgressBar.SetVisibility(true);
        }
        if (this._CurrPro != null)
        {
            // The slider's visibility is the opposite of show, while the bar is made visible
            // either way.
            this._CurrPro.Visibility = show ? UIVisibility.Hidden : UIVisibility.Visible;
        }

        // Hiding drops any pending points without calling ClickCallBack.
        if (!show) CurrVal = 0;
    }

    public void ShowAddBtn(bool show)
    {
        // Unlike HideButton, this leaves the reduce button alone.
        if (_AddBtn)
        {
            this._AddBtn.SetVisibility(show);
        }
        this.JianPan.SetVisibility(show);
    }
    /// <summary>
    /// 加点实时显示
    /// </summary>
    public int AddProgress
    {
        set {
            // Adds rather than sets and moves only the bar, not the slider: CurrVal 3 plus 2 with
            // MaxVal 10 gives 0.5.
            CurrVal += value;
            if (this._ProgressBar != null) this._ProgressBar.value = MaxVal > 0 ? CurrVal * 1f / MaxVal : CurrVal; 
        }
    }
}
