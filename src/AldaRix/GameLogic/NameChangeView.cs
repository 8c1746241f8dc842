/*
 * Runs a rename dialog that costs an item. The player edits or randomizes a name, and OnClickOK
 * cleans it, checks it locally and hands it to GameInstance.Game.CheckInputIsOk. When a
 * CheckInPutTextOkUpdateUI event arrives, its handler either sends the player toward getting the
 * item or opens a cost confirmation. Confirming sends the rename at once when config NameOpen is
 * 1; otherwise it first asks the platform name service and sends only on a "true" reply. Scene
 * input stays disabled from OnOpen until OnClose, and the item id and whether the player holds any
 * are read once in OnOpen and reused by the later steps.
 */
namespace AldaRix.GameLogic
{
    using System;
    using AldaRix.GameFramework;
    using ZalbeRia;
    using PELLAREX;

    public class NameChangeView : UIView
    {
        /// <summary>
        /// Time of the last submit that passed all checks. OnClickOK refuses another submit that
        /// comes less than 500 after it on the TimeManager.GetCorrectLocalTime scale.
        /// </summary>
        public long m_LastTime = 0L;
        public NamedLogic m_Logic;
        public TMButton m_RandName_Button;
        public TMButton m_CreateRole_Button;
        public TMButton m_BtnClose;
        public TMButton m_GuideInput;
        public TMEditableTextBox m_Input;
        /// <summary>
        /// True when the player held at least one CONST_GOODSID item when the window opened. It is
        /// set only in OnOpen, so using or gaining the item while the dialog is open does not
        /// change it.
        /// </summary>
        public bool isEnough = true;
        public TMImage m_ImgIcon;
        public TextBlock m_TxtCount;
        /// <summary>
        /// Item id read from the special-parameter config in OnOpen, and 0 until then. It drives
        /// the icon, the count check and the ways-to-get link, and its held goods record supplies
        /// the Id sent with the rename.
        /// </summary>
        public int CONST_GOODSID = 0;

        protected internal override void OnOpen(params object[] parameters)
        {
            // Blocks scene input while the dialog is up; OnClose turns it back on.
            AldaRix.GameFramework.GameInstance.Game.GameScene.DisableInput = true;
            this.m_Logic = ModuleManager.Instance.GetUILogic<NamedLogic>();
            mMainWindow = LoadUI("/Game/UI/Naming/Naming_Bag", true);
            AddToViewport();
            // Widgets are looked up by name in the loaded layout, and each button is checked
            // before a handler is attached, so a missing button just gets no handler.
            this.m_RandName_Button = this.mMainWindow.GetWidgetByName("shaiziBtn") as TMButton;
            if (this.m_RandName_Button)
            {
                this.m_RandName_Button.OnClick = new Action(this.OnClickRandom);
            }
            this.m_CreateRole_Button = this.mMainWindow.GetWidgetByName("OkBtn") as TMButton;
            if (this.m_CreateRole_Button)
            {
                this.m_CreateRole_Button.OnClick = new Action(this.OnClickOK);
            }
            this.m_BtnClose = this.mMainWindow.GetWidgetByName("ebtn_close") as TMButton;
            if (this.m_BtnClose != null)
            {
                // The X button closes the NamedYPJ view, then this window, then resets NamedTask
                // to the Empty state.
                this.m_BtnClose.OnClick = () =>
                {
                    AldaRix.GameFramework.UIViewManager.Instance.CloseWindow(AldaRix.GameFramework.UIViewID.NamedYPJ);
                    this.CloseWindow();
                    NamedTask.TryChangeState(NameTaskStateType.Empty);
                };
            }
            this.m_Input = this.mMainWindow.GetWidgetByName("input") as TMEditableTextBox;
            if (this.m_Input != null)
            {
                // Committed text goes through SendChatMessage, which writes it back into the same
                // box.
                this.m_Input.OnTextCommitted = new Action<string>(this.SendChatMessage);
            }
            // Prefills the box with a random name from the logic module. Unlike the lines around
            // it, this one reads m_Input without a check, so the layout must contain "input".
            this.m_Input.text = this.m_Input.text = m_Logic.GetRandomCreatorRoleName();
            this.m_GuideInput = this.mMainWindow.GetWidgetByName("inputGuide") as TMButton;
            if (this.m_GuideInput != null)
            {
                // The guide button lies over the input. Its first click disables and hides it and
                // moves keyboard focus to the real text box.
                this.m_GuideInput.OnClick = () =>
                {
                    if (this.m_Input != null)
                    {
                        this.m_GuideInput.enabled = false;
                        this.m_GuideInput.SetVisibility(false, false, true);
                        this.m_Input.SetKeyboardFocus();
                    }
                };
            }
            this.m_TxtCount = this.mMainWindow.GetWidgetByName("GoldTextBlock") as TextBlock;
            m_ImgIcon = this.mMainWindow.GetWidgetByName("GoldImage") as TMImage;
            // While this view is registered, CheckInPutTextOkUpdateUI events go to
            // onCheckInPutTextOkUpdateUIEvent.
            this.RegisterUIEvent(EventType.CheckInPutTextOkUpdateUI, new Action<EventObject>(this.onCheckInPutTextOkUpdateUIEvent));
            CONST_GOODSID = UnifiedConfig.SpecialPara.GetIntData("GaiMingKa");
            var goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(CONST_GOODSID);
            // The icon path repeats IconCodeNew, so a code of 123 gives "/Game/UI/Icon/123.123".
            m_ImgIcon.SetSprite(string.Format("/Game/UI/Icon/{0}.{0}", goodsVo.IconCodeNew));
            isEnough = GoodsManager.GetTotalGoodsCountByID(CONST_GOODSID) > 0;
            // The count text uses the "ff929d" tint when the player holds none and stays white
            // otherwise.
            m_TxtCount.SetColor(isEnough ? "ffffff" : "ff929d");
        }

        public void onCheckInPutTextOkUpdateUIEvent(EventObject obj)
        {
            // Without the item, shows a hint built from the item's title, opens the ways-to-get
            // view for it and leaves the dialog as it is. With the item, hides the dialog and asks
            // for cost confirmation.
            if (!isEnough)
            {
                //弹出tips不够
                var goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(CONST_GOODSID);
                Super.HintMainText(string.Format(Global.GetLang("RenameText1"), goodsVo.Title_Language));

                //弹出商店
                Global.ShowGoodsWayView(CONST_GOODSID, (int)UIViewID.RoleAttributeView);
            }
            else
            {
                // Hidden rather than closed, so that cancelling the confirmation can show it
                // again.
                mMainWindow.SetVisibility(false, false, false);
                ShowCostContent();
            }
        }

        public void ShowCostContent()
        {
            // On a cross-server map the rename is refused with a hint and the dialog closes before
            // any cost box appears.
            if (AldaRix.GameFramework.Global.IsKuaFuMap())
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("CrossServer_ReNameMessage"));
                CloseWindow();
                return;
            }
            // The name is captured here, so both confirm paths send this value even if the box
            // changes later.
            var name = this.m_Input.text;
            // Cancel closes the box and shows the hidden dialog again.
            Action<MessageBoxView> cancel = delegate(MessageBoxView messageBoxView)
            {
                messageBoxView.CloseWindow();
                mMainWindow.SetVisibility(true, false, false);
            };

            // Confirm. With config NameOpen equal to 1, the rename is sent at once with the Id of
            // the held goods record for CONST_GOODSID, and the dialog closes.
            Action<MessageBoxView> cancel2 = delegate(MessageBoxView messageBoxView)
            {
                if (UnifiedConfig.SpecialPara.GetIntData("NameOpen") == 1)
                {
                    messageBoxView.CloseWindow();
                    m_Logic.CChangeRoleNameTask(name, GoodsManager.GetGoodsDataByID(CONST_GOODSID).Id);
                    this.CloseWindow();
                    return;
                }

                // Otherwise the name goes to the platform name service at its create-role request
                // URL, and the reply is handled as a comma-separated string.
                SDKManagement.PlatformGetName.Instance.GetCreateRoleName(name,
                    SDKManagement.PlatformGetName.Instance.GetCreateRoleRequestURL(), (string result) =>
                {
                    var resultList = result.Split(',');
                    // Fewer than three fields counts as a failed check: it shows a hint, closes
                    // the box and shows the dialog again. For example, "x,true" has only two
                    // fields and lands here.
                    if (resultList == null || resultList.Length < 3)
                    {

                        Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_116584"));
                        messageBoxView.CloseWindow();
                        mMainWindow.SetVisibility(true, false, false);
                        return;
                    }

                    // Field 1 equal to "true" accepts the name. Anything else shows an error hint
                    // under code 9000001 with field 2 converted to an int and returns to the
                    // dialog; for example, "a,false,17" passes 17.
                    if (resultList[1] == "true")
                    {
                        messageBoxView.CloseWindow();
                        m_Logic.CChangeRoleNameTask(name, GoodsManager.GetGoodsDataByID(CONST_GOODSID).Id);
                        this.CloseWindow();
                    }
                    else
                    {
                        AldaRix.GameFramework.Global.ShowErrorCodeHint(9000001, AldaRix.GameFramework.Global.SafeConvertToInt32(resultList[2]));
	                    messageBoxView.CloseWindow();
	                    mMainWindow.SetVisibility(true, false, false);
	                }
                });
            };

            var goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(CONST_GOODSID);
            var iconPath = string.Format("/Game/UI/Icon/" + goodsVo.IconCodeNew + "." + goodsVo.IconCodeNew);
            // Shows the cost box with the name in its text, the item icon and a cost of 1. The
            // first button runs cancel and the second runs cancel2.
            MessageBoxView.ShowCostMessageBox(string.Format(Global.GetLang("RenameText2"), name), iconPath, 1, Global.GetLang("STR_101243"), cancel, Global.GetLang("STR_101244"), cancel2);
        }

        protected override void OnClose()
        {
            // Re-enables the scene input that OnOpen disabled.
            AldaRix.GameFramework.GameInstance.Game.GameScene.DisableInput = false;
        }

        public void OnClickRandom()
        {
            // Dice button: replaces the box text with a new random name.
            this.SetRandomPreName(this.m_Logic.GetRandomCreatorRoleName());
        }

        public void SetRandomPreName(string name)
        {
            if (this.m_Input != null)
            {
                this.m_Input.text = name;
            }
        }

        public void OnClickOK()
        {
            // Strips the characters ' | $ : and writes the result back to the box, so the player
            // sees the cleaned name and every later check uses it.
            this.m_Input.text = AldaRix.GameFramework.Global.StringReplaceAll(this.m_Input.text, "'", "");
            this.m_Input.text = AldaRix.GameFramework.Global.StringReplaceAll(this.m_Input.text, "|", "");
            this.m_Input.text = AldaRix.GameFramework.Global.StringReplaceAll(this.m_Input.text, "$", "");
            this.m_Input.text = AldaRix.GameFramework.Global.StringReplaceAll(this.m_Input.text, ":", "");
            // Full-width braces and filtered words both stop the submit with the same hint. The
            // filter check here uses the trimmed text.
            if (this.m_Input.text.Contains("｛") || this.m_Input.text.Contains("｝"))
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102110"));
                return;
            }

            if(AldaRix.GameFramework.Global.IncludeReplaceFilterFileds(this.m_Input.text.Trim()))
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102110"));
                return;
            }

            // From here, rules are checked in order and the first one that fails shows its hint.
            // The name is refused if it equals the localized temporary role name, contains an
            // ASCII space anywhere (ends included), matches the filter or contains emoji.
            if (AldaRix.GameFramework.Localization.Get("STR_RoleManager_LinShiRoleName") == this.m_Input.text)
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102111"));
            }
            else if (-1 != this.m_Input.text.IndexOf(" "))
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102114"));
            }
            else if (Global.IncludeReplaceFilterFileds(this.m_Input.text))
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102115"));
            }
            else if (AldaRix.GameFramework.Global.ContainsEmoji(this.m_Input.text, true))
            {
                Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102116"));
            }
            else
            {
                // Length limits come from config; 2 and 6 are used when the values are zero or
                // below. Length counts UTF-16 units.
                int minLength = UnifiedConfig.SpecialPara.GetIntData("ChangeNameMin");
                if (minLength <= 0) minLength = 2;
                int maxLength = UnifiedConfig.SpecialPara.GetIntData("ChangeNameMax");
                if (maxLength <= 0) maxLength = 6;

                // When KO_NameOpen is "1", only the maximum changes. Text that matches
                // ContainsCountryCharacter(…, 1) uses KO_CreatNameMAX1, or 8 if that converts to
                // zero or below; other text uses KO_CreatNameMAX2, or 10.
                if (UnifiedConfig.SpecialPara.GetStringData("KO_NameOpen").Equals("1"))
                {
                    if (Global.ContainsCountryCharacter(this.m_Input.text.Trim(), 1))
                    {
                        var maxName = UnifiedConfig.SpecialPara.GetStringData("KO_CreatNameMAX1");
                        maxLength = maxName.SafeConvertToInt32();
                        if (maxLength <= 0) maxLength = 8;
                    }
                    else
                    {
                        var maxName = UnifiedConfig.SpecialPara.GetStringData("KO_CreatNameMAX2");
                        maxLength = maxName.SafeConvertToInt32();
                        if (maxLength <= 0) maxLength = 10;
                    }

                    ZalbeRia.Debug.Log(string.Format("已启用韩文检测，韩文限制范围:{0}~{1}, 当前长度：{2}", minLength, maxLength, this.m_Input.text.Length), false, false);
                }

                // With the defaults 2 and 6, a one-character name gets the minimum hint, a
                // seven-character name gets the maximum hint, and "abcd" goes on.
                if (this.m_Input.text.Length < minLength)
                {
                    Super.HintMainText(Global.GetLangWithParams("STR_102112", minLength));
                }
                else if (this.m_Input.text.Length > maxLength)
                {
                    Super.HintMainText(Global.GetLangWithParams("STR_102113", maxLength));
                }
                else
                {
                    long now = TimeManager.GetCorrectLocalTime();
                    // Throttle: with m_LastTime at 1000, a submit at 1300 is refused with a hint,
                    // while one at 1600 is accepted and stored. Only accepted submits move
                    // m_LastTime.
                    if (now - this.m_LastTime < 500L)
                    {
                        Super.HintMainText(AldaRix.GameFramework.Global.GetLang("STR_102117"));
                    }
                    else
                    {
                        this.m_LastTime = now;
                        // This view does nothing more here; the next step it handles is the
                        // CheckInPutTextOkUpdateUI event.
                        GameInstance.Game.CheckInputIsOk(this.m_Input.text);
                    }
                }
            }
        }

        public void SendChatMessage(string text)
        {
            // Committed text is written back unchanged; no checks run on this path.
            this.SetRandomPreName(text);
        }
    }
}
