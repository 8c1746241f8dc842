/*
 * Lets the player spend role experience on QianNeng, the money read through MoneyTypes.QianNeng,
 * at a configured rate of Scale experience per unit. OnOpen binds the widgets and handlers, seeds
 * the amount from an optional step parameter and reads the rate. Init then works out the
 * affordable maximum and a level-up hint from the current experience. The plus, minus and
 * number-keyboard controls all edit CurrentValue and call ResetExp to redraw the amount and its
 * experience cost. Exchange sends CurrentValue through SkillUIModule, and a successful
 * ExchangeRespond re-runs Init so the maximum and hint are recomputed from the role data.
 */
using AldaRix.GameFramework;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public class ExchangeQianNengView : UIView
    {
        TextBlock Text_Title;
        TMTextBlock TMText_QianNeng;
        TMTextBlock TMText_TotalExp;
        TMTextBlock TMText_CostExp;
        TMButton Button_CloseBtn;
        TMButton Button_Number;
        TMButton Button_Exchange;
        TMButton Button_Add;
        TMButton Button_Red;
        PrefabWidget  Prefab_Number;
        RichTextBlock RichText_Hint;
        protected internal override void OnOpen(params object[] parameters)
        {
            mMainWindow = LoadUI("/Game/UI/Skill/ExchangeQianNengView");
            AddToViewport();

            Text_Title = mMainWindow.GetWidgetByName("Text_Title") as TextBlock;
            TMText_QianNeng = mMainWindow.GetWidgetByName("TMText_Diamond") as TMTextBlock;
            TMText_TotalExp = mMainWindow.GetWidgetByName("TMText_TotalExp") as TMTextBlock;
            TMText_CostExp = mMainWindow.GetWidgetByName("TMText_CostExp") as TMTextBlock;
            Button_CloseBtn = mMainWindow.GetWidgetByName("Button_CloseBtn") as TMButton;
            Button_Number = mMainWindow.GetWidgetByName("Button_Number") as TMButton;
            Button_Exchange = mMainWindow.GetWidgetByName("Button_Exchange") as TMButton;
            Button_Add = mMainWindow.GetWidgetByName("Button_Add") as TMButton;
            Button_Red = mMainWindow.GetWidgetByName("Button_Red") as TMButton;

            RichText_Hint = mMainWindow.GetWidgetByName("RichText_Hint") as RichTextBlock;

            Prefab_Number = mMainWindow.GetWidgetByName("NumberKeyBoard") as PrefabWidget;
            // The keyboard stays hidden until OpenNumberWindow shows it.
            Prefab_Number.SetVisibility(false);

            Button_CloseBtn.OnClick = () =>
            {
                CloseWindow();
            };

            Button_Exchange.OnClick = () =>
            {
                OnExchange();
            };

            Button_Add.OnClick = () =>
            {
                AddQianNeng();
            };
            Button_Red.OnClick = () =>
            {
                RedQianNeng();
            };

            Button_Number.OnClick = () =>
            {
                OpenNumberWindow();
            };

            // ExchangeRespond handles the reply to the request that OnExchange sends.
            RegisterUIEvent(EventType.ExchangeQianNeng, ExchangeRespond);

            // parameters[0] must be a boxed int or the cast throws. It becomes the step for the
            // plus and minus buttons, and the first amount is the shortfall needed to reach it:
            // with Fator 50 and 20 QianNeng held, CurrentValue starts at 30; with 80 held, it
            // starts at 50. Without parameters, CurrentValue stays 0 and Fator stays 1, and Init
            // raises the amount to 1.
            if (parameters != null && parameters.Length > 0)
            {
                Fator = (int)parameters[0];
                long qn = Global.GetMoneyByType(MoneyTypes.QianNeng);
                if (Fator > qn)
                    CurrentValue = Fator - (int)qn;
                else
                    CurrentValue = Fator;
            }

            // Must run before Init, which divides experience by Scale; the field default of 100
            // applies only until this overwrites it.
            Scale = UnifiedConfig.SpecialPara.GetIntData("ExpExchangeQianNeng");

            Init();
        }
        int Scale = 100;
        int CurrentValue = 0;
        int Fator = 1;
        int MaxValue = 0;
        /// <summary>
        /// RealMaxValue is the true number of units the experience covers. MaxValue is that figure
        /// clamped into int range and raised to at least 1, so the controls always allow one unit.
        /// </summary>
        long RealMaxValue = 0;
        public void Init()
        {
            long totalExp = Global.Data.roleData.Experience;
            TMText_TotalExp.text = Global.ToString_Region(totalExp);
            // Integer division: 12345 experience at Scale 100 gives 123 units.
            RealMaxValue = Global.Data.roleData.Experience / Scale;
            MaxValue = RealMaxValue > int.MaxValue ? int.MaxValue : (int)RealMaxValue;
            // With less than Scale experience, RealMaxValue is 0 but MaxValue becomes 1, and
            // ResetExp then colours the cost red because CurrentValue exceeds RealMaxValue.
            if (MaxValue < 1)
                MaxValue = 1;
            // Clamps the seeded or previous amount into the range 1 to MaxValue before drawing it.
            if (CurrentValue > MaxValue)
                CurrentValue = MaxValue;
            if (CurrentValue == 0)
                CurrentValue = 1;
            ResetExp();
            // cur.Value is the experience needed to leave the current level; holding more than
            // that means the experience alone would raise the level, so the hint is shown.
            var cur = ConfigVO<LevelUpVO>.Instance.GetData(Global.Data.roleData.Level);
            if (totalExp > cur.Value)// 升级了
            {
                RichText_Hint.SetVisibility(true);
                // Walks the level table, subtracting each level's requirement while a positive
                // remainder is left, and stops at zero or below or when the table has no entry for
                // the next level. Example: at level 205 needing 1000, then 1200, then 500, with
                // 2500 experience the remainder goes 1500, 300, -200, so i ends at 207.
                int i = Global.Data.roleData.Level;
                while (true)
                {
                    if (cur == null)
                    {
                        break;
                    }
                    totalExp -= cur.Value;
                    if (totalExp > 0)
                    {
                        i++;
                        cur = ConfigVO<LevelUpVO>.Instance.GetData(i);
                    }
                    else
                    {
                        break;
                    }
                }
                // The reached level is passed as two numbers, i / 100 and i % 100, so 207 becomes
                // 2 and 7.
                RichText_Hint.text = string.Format(Global.GetLang("Skill_QNExpToLevel"), Global.ToString_Region(i / 100), Global.ToString_Region(i % 100));
            }
            else
            {
                RichText_Hint.SetVisibility(false);
            }
        }

        public void AddQianNeng()
        {
            // Steps by Fator and clamps at MaxValue with a hint; RedQianNeng mirrors this with a
            // floor of 1.
            CurrentValue += Fator;
            if(CurrentValue > MaxValue)
            {
                CurrentValue = MaxValue;
                Super.HintMainText("QianNengExchangeMax");
            }
            ResetExp();
        }
        public void RedQianNeng()
        {
            CurrentValue -= Fator;
            if (CurrentValue < 1)
            {
                CurrentValue = 1;
                Super.HintMainText("QianNengExchangeMin");
            }
            ResetExp();
        }

        public void ResetExp()
        {
            TMText_QianNeng.text = Global.ToString_Region(CurrentValue);
            // The cost is CurrentValue times Scale, computed in int arithmetic.
            TMText_CostExp.text = Global.ToString_Region(CurrentValue * Scale);
            // The red colour marks an amount the current experience cannot cover.
            if (CurrentValue > RealMaxValue)
                TMText_CostExp.SetColor("DB3B3BFF");
        }

        #region 数字键盘
        string numberValue = "";
        public void OpenNumberWindow()
        {
            // The typed string starts from the current amount, so new digits are appended to it.
            numberValue = Global.ToString_Region(CurrentValue);
            Prefab_Number.SetVisibility(true);

            for (int i = 0; i < 10; i++)
            {
                // button is declared inside the loop, so each handler captures its own button and
                // reports that button's tag, 0 to 9. Handlers are assigned rather than added, so
                // reopening the keyboard replaces them.
                TMButton button = Prefab_Number.GetWidgetByName("NumberButton" + i) as TMButton;
                if (button)
                {
                    button.tag = i;
                    button.OnClick = () =>
                    {
                        OnClickNum(button.tag);
                    };
                }
            }

            var Button_Back = Prefab_Number.GetWidgetByName("BackTMButton") as TMButton;
            if(Button_Back)
            {
                Button_Back.OnClick = delegate()
                {
                    // Removing the last digit re-parses what is left; confirm and the close image
                    // later restore a floor of 1 if the amount ends at 0 or below.
                    if (string.IsNullOrEmpty(numberValue))
                        return;
                    if (numberValue.Length > 1)
                        numberValue = numberValue.Remove(numberValue.Length - 1, 1);
                    else
                        numberValue = "";
                    CurrentValue = numberValue.SafeConvertToInt32();
                    ResetExp();
                };
            }

            var Button_Confirm = Prefab_Number.GetWidgetByName("QueRengTMButton") as TMButton;
            if (Button_Confirm)
            {
                Button_Confirm.OnClick = delegate()
                {
                    // Both the confirm button and the close image hide the keyboard and raise an
                    // amount of 0 or below back to 1.
                    Prefab_Number.SetVisibility(false);
                    if(CurrentValue <= 0)
                    {
                        CurrentValue = 1;
                        ResetExp();
                    }
                };
            }

            var Image_Confirm = Prefab_Number.GetWidgetByName("TMImage_Close") as TMImage;
            if (Image_Confirm)
            {
                Image_Confirm.OnClick = delegate(Widget s)
                {
                    Prefab_Number.SetVisibility(false);
                    if (CurrentValue <= 0)
                    {
                        CurrentValue = 1;
                        ResetExp();
                    }
                };
            }
        }
        public void OnClickNum(int num)
        {
            // A leading zero is ignored. A digit that would push the value past MaxValue snaps
            // both the amount and the typed text to MaxValue: with MaxValue 123 and "15" typed,
            // pressing 7 gives 157, so the amount becomes 123 and the text "123".
            if (string.IsNullOrEmpty(numberValue) && num == 0)
                return;
            string v = numberValue + num;

            int c = v.SafeConvertToInt32();
            if (c > MaxValue)
            {
                CurrentValue = MaxValue;
                numberValue = MaxValue.ToString();
            }
            else
            {
                CurrentValue = c;
                numberValue = v;
            }
            ResetExp();
        }
        #endregion
        #region 兑换
        public void OnExchange()
        {
            // Amounts above MaxValue are refused with a not-enough-experience hint instead of
            // being sent.
            if (CurrentValue > MaxValue)
            {
                Super.HintMainText("QianNengExpBuZu");
                return;
            }
            SkillUIModule.Send_ExchangeQianNeng(CurrentValue);
        }

        public void ExchangeRespond(EventObject obj)
        {
            DefaultEventObject callobj = obj as DefaultEventObject;
            // Replies without a payload are ignored; Param[0] is expected to be an
            // SCExchangePotency.
            if (callobj == null || callobj.Param == null || callobj.Param.Length == 0)
                return;

            SCExchangePotency result = callobj.Param[0] as SCExchangePotency;
            // A non-zero ErrCode is turned into message text using the exchange command id.
            if (result.ErrCode != 0)
            {
                Super.HintMainText(Global.GetErrorCodeMessage((int)AldaRix.Network.TCPGameServerCmds.CMD_SPR_EXCHANGE_POTENCY, result.ErrCode));
            }
            else
            {
                TMAudioManager.PlayCue2D("GetAward02");
                // Init recalculates the maximum, clamps CurrentValue and refreshes the hint and
                // cost before the success animation plays.
                Init();
                mMainWindow.PlayUMGAnimationByName("JiHuoAnimation");
            }
        }

        #endregion

        protected override void OnClose()
        {
            base.OnClose();

            // 刷新主界面潜能
            UIEventCenter.Instance.Execute(EventType.RefreshUIAction, false, 0);
            // 设置技能升级红点
            var module = ModuleManager.Instance.GetUILogic<SkillUIModule>();
            module.CheckHongDianForUpgrade();
            module.CheckHongDianForQianNengExchange();
        }

    }
}
