/*
 * Drives one function icon on the main UI: it binds the named widgets of an icon prefab, fills
 * them from a SystemUIVO, hooks red-dot callbacks, and routes a click to a screen, web page or
 * module based on the system id. The constructor binds the widgets, resets them to a default look,
 * shows the icon and only then creates a hotfix companion object. SetVo resets the icon, fills in
 * the new data, claims the vo's SystemID in the static FunctionIconView.topIconPrefabDic, and
 * registers red-dot handlers with RedDotModule. Reset and Destroy unregister those handlers. Most
 * lifecycle steps are also forwarded, by method name, to the hotfix companion when it exists.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.SDKManagement;
using ZalbeRia;
using PELLAREX;
using Framework.Hotfix;

namespace AldaRix.GameLogic
{
    public class MainUIIconWidget
    {
        /// <summary>
        /// The owning view, read by OnClickIcon to find the child entries of a parent icon in
        /// topIconParentNodesDic.
        /// </summary>
        public FunctionIconView functionIconView;
        public PELLAREX.PrefabWidget mMainWindow;
        public PELLAREX.TMButton TMButton_0;
        public PELLAREX.TextBlock Text_Name;
        public PELLAREX.TextBlock LeftTime;
        public PELLAREX.TextBlock EffectTextName;
        public PELLAREX.TMImage redPointImage;
        public PELLAREX.CanvasPanel mPanel_Tip;
        public PELLAREX.CanvasPanel SpeicalIconPanle;
        public PELLAREX.Widget effectP; //playeffect
        public PELLAREX.CanvasPanel mLiBao;
        public PELLAREX.PrefabWidget mJinBiGet;
        public PELLAREX.CanvasPanel EffectDiPanelDianZhui;
        public PELLAREX.CanvasPanel EffectPanelDianZhui;

        /// <summary>
        /// Mirrors the last SetIsActive argument; passing false also resets the icon.
        /// </summary>
        public bool isActive;

        /// <summary>
        /// The data currently shown, or null after Reset. OnClickIcon reads it directly, so clicks
        /// are expected only after SetVo has assigned it.
        /// </summary>
        public SystemUIVO vo;

        /// <summary>
        /// Maps each red-dot id to the delegate registered for it with RedDotModule. The same
        /// delegate instances are kept here so Reset and Destroy can unregister exactly what SetVo
        /// registered.
        /// </summary>
        public Dictionary<int, Action<int, RedDotItem>> dictRedDotId;

        public PrefabWidget MainWindow
        {
            get { return mMainWindow; }
        }
        
        /// <summary>
        /// Maps red-dot id to a FuntionRedDotType value, taken from FunctionIconsModule in SetVo.
        /// Reset does not clear it; the next SetVo replaces it. HotFixCommonRedDotLogic looks ids
        /// up here.
        /// </summary>
        public Dictionary<int, int> RedotType;

        /// <summary>
        /// Optional hotfix counterpart. Each guarded Invoke passes the matching step to it by
        /// method name.
        /// </summary>
        public HotfixObject mHotfixIconWidget;

        public MainUIIconWidget(FunctionIconView functionIconView, PrefabWidget prefab = null)
        {
            this.functionIconView = functionIconView;
            // Without a supplied prefab, the default function icon item prefab is loaded.
            if (prefab == null)
            {
                prefab = PrefabWidget.LoadUI("/Game/UI/MainUI/FunctionIcon/FuctionIconItem", false, false);
            }

            mMainWindow = prefab;
            TMButton_0 = prefab.GetWidgetByName("TMButton_0") as TMButton;
            // The click is wired once here; the vo it acts on changes with each SetVo.
            TMButton_0.OnClick = OnClickIcon;
            Text_Name = prefab.GetWidgetByName("Name") as TextBlock;
            LeftTime = prefab.GetWidgetByName("LeftTime") as TextBlock;
            EffectTextName = prefab.GetWidgetByName("TMText_ChongZhi") as TextBlock;
            redPointImage = prefab.GetWidgetByName("TMImage_Tip") as TMImage;
            mPanel_Tip = prefab.GetWidgetByName("Panel_Tip") as CanvasPanel;
            // Unlike the other widgets it is not cast, and it is the only one null-checked before
            // use, in Reset and onPaiMaiHangEffectEvent.
            effectP = mMainWindow.GetWidgetByName("JiaoYi"); //playeffect
            mLiBao = prefab.GetWidgetByName("LiBao") as CanvasPanel;
            mJinBiGet = prefab.GetWidgetByName("JinBiGet") as PrefabWidget;
            EffectDiPanelDianZhui = prefab.GetWidgetByName("EffectDiPanelDianZhui") as CanvasPanel;
            EffectPanelDianZhui = prefab.GetWidgetByName("EffectPanelDianZhui") as CanvasPanel;
            SpeicalIconPanle = MainWindow.GetWidgetByName("DongTaiGuaDian") as CanvasPanel;
            // Created before Reset, because Reset iterates this dictionary.
            dictRedDotId = new Dictionary<int, Action<int, RedDotItem>>();
            // At this point vo is null and the dictionary is empty, so Reset only applies the
            // default visibility. mHotfixIconWidget is still null, so neither Reset nor
            // SetIsActive forwards to it during construction.
            Reset();
            SetIsActive(true); 
            mHotfixIconWidget = HotfixManager.Instance.Instantiate("AldaRix.GameLogic.HotfixMainUIIconWidget", new object[] { prefab });
        }

        public void Reset()
        {
            if (vo != null)
            {
                // The shared entry is removed only if it still points at this widget's prefab.
                // Another widget that has since claimed the same SystemID keeps its entry.
                if (FunctionIconView.topIconPrefabDic.ContainsKey(vo.SystemID) &&
                    FunctionIconView.topIconPrefabDic[vo.SystemID] == mMainWindow)
                {
                    FunctionIconView.topIconPrefabDic.Remove(vo.SystemID);
                }
                vo = null;
            }

            // Removes any prefabs added by AddSpecialIcon.
            SpeicalIconPanle.ClearChildren();
            mMainWindow.PrefabStopUMGAnimationByName("EffectDianZhuiLanSe");
            mMainWindow.PrefabStopUMGAnimationByName("EffectDianZhuiChengSe");
            TMButton_0.SetVisibility(true, false, true);
            // Restores the opaque button colour that AddSpecialIcon sets to fully transparent.
            TMButton_0.SetColorWitha("FFFFFFFF");
            EffectDiPanelDianZhui.SetVisibility(false, false, false);
            EffectPanelDianZhui.SetVisibility(false, false, false);
            mLiBao.SetVisibility(false, false, false);
            mJinBiGet.SetVisibility(false, false, false);
            if (effectP) //playeffect
            {
                effectP.SetVisibility(false, false, false);
            }

            redPointImage.SetVisibility(false, false, false);
            LeftTime.SetVisibility(false, false, false);
            EffectTextName.SetVisibility(false, false, false);
            Text_Name.SetVisibility(true, false, false);
            mPanel_Tip.SetVisibility(false, false, false);

            // Each stored delegate is unregistered and the map is cleared, so the next SetVo
            // starts with no leftover handlers.
            RedDotModule uiLogic = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (dictRedDotId.Count > 0)
            {
                foreach (KeyValuePair<int, Action<int, RedDotItem>> item in dictRedDotId)
                {
                    int key = item.Key;
                    Action<int, RedDotItem> value = item.Value;
                    uiLogic.UnRegRedDotItem(key, value);
                }

                dictRedDotId.Clear();
            }
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("Reset", null);
        }

        public void SetIsActive(bool isActive)
        {
            this.isActive = isActive;
            // Deactivating hides the prefab and also resets it, dropping vo and the red-dot
            // registrations. Reactivating does not restore them; SetVo must be called again.
            mMainWindow.SetVisibility(isActive, false, false);
            if (!isActive)
            {
                Reset();
            }
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("SetIsActive", null);
        }

        public void OnClickIcon()
        {
            int systemid = vo.SystemID;

            // A handler from GetMoreClick takes precedence. When one is returned, the event
            // report, the branch chain and both hotfix hooks are all skipped.
            Action<int> action = FunctionIconsModule.Instance.GetMoreClick(vo);
            if (action != null)
            {
                action(vo.SystemID);
            }
            else
            {
                if (systemid == (int) SystemID.SID_SHOUCHONGTEQUAN || systemid==(int)SystemID.SID_QINGRENJIE) // 特权礼包 情人节 
                {
                    // The event name is the enum member name of the system id.
                    MSDKHub.ReportEvent(((SystemID)systemid).ToString());
                }

                if(mHotfixIconWidget != null)
                    mHotfixIconWidget.Invoke("OnClickIconBegin", new object[] { vo.IsPrevID, systemid });
                // A parent icon (IsPrevID 1) opens a scrolling tip anchored to this prefab,
                // listing its children. If the view has no child list for the id, nothing opens.
                if (vo.IsPrevID == 1)
                {
                    if (functionIconView.topIconParentNodesDic.ContainsKey(systemid))
                    {
                        List<SystemUIVO> voList = functionIconView.topIconParentNodesDic[systemid];
                        UIViewManager.Instance.OpenWindow(UIViewID.TopIconScrollTips, true, mMainWindow, voList);
                    }
                }
                else if (systemid == (int) SystemID.SID_TecentPrivilege  && MSDKHub.Instance.PlatformSwitchIsOpen)
                {
                    // If the platform switch is closed, this branch is skipped. No later test
                    // matches this id, so it falls through to the generic Global.ShowSystemUI
                    // call.
                    UIViewManager.Instance.OpenWindow(UIViewID.TecentPrivilegeTopIcon, true, TMButton_0);
                }
                else if (systemid == (int) SystemID.SID_Super_R_Shop && SuperR.Instance.IsOpenR())
                {
                    // When IsOpenR() is false, the id likewise falls through to
                    // Global.ShowSystemUI.
                    SuperR.Instance.SaveDotClick();
                    SuperR.Instance.SkipSuperRWindow();
                    RedDotMain.SetRedDotActive(101308, false);
                }
                else if (systemid == (int) SystemID.SID_SIXIANGJIA)
                {
                    SDKInterface.Instance.OpenWebView(UnifiedConfig.SpecialPara.GetStringData("SiXiangJiaAddress"), 1, false, true, "", false);
                }
                else if (systemid == (int) SystemID.SID_ObFirst)
                {
                    string webstr = UnifiedConfig.SpecialPara.GetStringData("OBFirst_MangHeAddress");
                    // The query string is appended directly to the configured address. For
                    // example, a ServerID of 12 and a RoleId of 34 give
                    // "?partition=12&roleid=34&platid=…&areaid=…".
                    string parameterStr = string.Format("?partition={0}&roleid={1}&platid={2}&areaid={3}",
                        GameLoginManager.Contex.ServerID, GameLoginManager.Contex.RoleId,
                        PlatSDKMgr.MSDKPlatId(), SDKInterface.Instance.Result.channelID);
                    string totalStr = webstr + parameterStr;
                    // In the editor the full URL is also shown as a text tip before the web view
                    // opens.
                    if (Application.cachedIsEditor) 
                    {
                        Super.ShowTextTipMessage(totalStr,false);
                    }
                    SDKInterface.Instance.OpenWebView(totalStr, 1, false, true, "", false);
                }
                else if (systemid == (int) SystemID.SID_QQPrivilege)
                {
                    // The config key is built from the numeric id, so each privilege id reads its
                    // own URL entry.
                    string webstr = UnifiedConfig.SpecialPara.GetStringData("SDK_Privileges_URL_" + systemid);
                    if (Application.isEditor) 
                    {
                        Super.ShowTextTipMessage(webstr,false);
                    }
                    SDKInterface.Instance.OpenWebView(webstr, 1, false, true, "", false);
                }
                else if (systemid == (int) SystemID.SID_Battle5V5)
                {
                    HotfixGameInterface.InvokeModuleMethod("Battle5V5Module", "OnOpenUI");
                }
                else
                {
                    // The default route opens the system's UI and passes FunctionIcon as the
                    // previous view.
                    Global.ShowSystemUI(vo.SystemID, new PrevUIViewData((int)UIViewID.FunctionIcon, false));
                }
                // The end hook runs after whichever branch above ran, including ones that opened
                // nothing.
                if(mHotfixIconWidget != null)
                    mHotfixIconWidget.Invoke("OnClickIconEnd", new object[] { vo.IsPrevID, systemid });
            }
        }

        public void SetVo(SystemUIVO vo)
        {
            // A null vo is logged and ignored, so the icon keeps its current data and
            // registrations.
            if (vo == null)
            {
                Debug.LogError("-MainUIIconWidget-vo==null---");
                return;
            }

            // Reset runs first. It releases the previous vo's map entry and red-dot handlers
            // before the new vo is stored.
            Reset();
            this.vo = vo;

            try
            {
                // A failure while loading the icon sprite is logged with the config id, and setup
                // continues.
                TMButton_0.SetSpriteSync(vo.IconPath);
            }
            catch
            {
                Debug.LogError("SystemOpen.xml id=" + vo.ID + " ImageOne'path is Error");
            }

            // SpecialName 0 shows the plain name block; any other value shows the effect text
            // block instead.
            if (vo.SpecialName == 0)
            {
                Text_Name.text = vo.Name;
                Text_Name.SetVisibility(true, false, false);
                EffectTextName.SetVisibility(false, false, false);
            }
            else
            {
                EffectTextName.text = vo.Name;
                Text_Name.SetVisibility(false, false, false);
                EffectTextName.SetVisibility(true, false, false);
            }

            int systemid = vo.SystemID;
            string topIconContentName;
            // The override is written only to Text_Name. When SpecialName is nonzero, that block
            // is hidden and the effect text keeps vo.Name.
            if (JoystickModule.Instance.dictTopIconNameContent.TryGetValue(systemid, out topIconContentName))
            {
                 Text_Name.text = topIconContentName;
            }

            string topIconContentTime = null;
            JoystickModule.Instance.dictTopIconTimeContent.TryGetValue(vo.SystemID, out topIconContentTime);
            // The remaining-time label appears only for non-empty text; otherwise it stays hidden
            // as Reset left it.
            if (!string.IsNullOrEmpty(topIconContentTime))
            {
                LeftTime.SetVisibility(true, false, false);
                LeftTime.text = topIconContentTime;
            }

            // Removing and then adding means this widget's prefab replaces any existing entry for
            // the SystemID, even one owned by another widget.
            if (FunctionIconView.topIconPrefabDic.ContainsKey(vo.SystemID))
            {
                FunctionIconView.topIconPrefabDic.Remove(vo.SystemID);
            }

            if (!FunctionIconView.topIconPrefabDic.ContainsKey(vo.SystemID))
            {
                FunctionIconView.topIconPrefabDic.Add(vo.SystemID, mMainWindow);
            }

            // Hooks SetVo1, SetVo2 and SetVo3 let the hotfix side act at three stages: after the
            // text setup, after the red-dot map is built, and at the end.
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("SetVo1", new object[] { vo });
            int dianzhui = FunctionIconsModule.Instance.GetDianZhuiEffect(vo);
            // A negative result means no decoration effect; 0 and positive values are passed on as
            // the colour choice.
            if (dianzhui >= 0)
            {
                PlayDianZhuiEffect(dianzhui);
            }

            string specialIcon = FunctionIconsModule.Instance.GetSpecialIcon(vo);
            if (!string.IsNullOrEmpty(specialIcon))
            {
                AddSpecialIcon(specialIcon);
            }

            RedotType = FunctionIconsModule.Instance.GetRedDotType(vo);
            if (RedotType != null && RedotType.Count > 0)
            {
                // Each red-dot id is bound to a handler by its type. Unlisted types fall to the
                // hotfix handler, and each key keeps only its last assignment.
                foreach (KeyValuePair<int, int> item in RedotType)
                {
                    FunctionIconsModule.FuntionRedDotType type = (FunctionIconsModule.FuntionRedDotType) item.Value;
                    switch (type)
                    {
                        case FunctionIconsModule.FuntionRedDotType.CommonRedDotLogic:
                            dictRedDotId[item.Key] = CommonRedDotLogic;
                            break;
                        case FunctionIconsModule.FuntionRedDotType.onJiYiHangTabEvent:
                            dictRedDotId[item.Key] = onJiYiHangTabEvent;
                            break;
                        case FunctionIconsModule.FuntionRedDotType.onPaiMaiHangEffectEvent:
                            dictRedDotId[item.Key] = onPaiMaiHangEffectEvent;
                            break;
                        case FunctionIconsModule.FuntionRedDotType.onEffectEvent:
                            dictRedDotId[item.Key] = onEffectEvent;
                            break;
                        case FunctionIconsModule.FuntionRedDotType.onChouJiangMainEvent:
                            dictRedDotId[item.Key] = onChouJiangMainEvent;
                            break;
                        case FunctionIconsModule.FuntionRedDotType.HotFixCommonRedDotLogic:
                        default:
                            dictRedDotId[item.Key] = HotFixCommonRedDotLogic;
                            break;
                    }
                }
            }
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("SetVo2", new object[] { vo });
            RedDotModule uiLogic = ModuleManager.Instance.GetUILogic<RedDotModule>();
            // Registration happens only after the map is complete, so Reset and Destroy unregister
            // the same set.
            foreach (KeyValuePair<int, Action<int, RedDotItem>> kv in dictRedDotId)
            {
                int key = kv.Key;
                Action<int, RedDotItem> value = kv.Value;
                uiLogic.RegRedDotEvent(key, value);
            }
            ZhiGouHotfixGameInterface.MainUIIconWidget(vo.SystemID);            
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("SetVo3", new object[] { vo });
        }


        /// <summary>
        /// The red point simply follows the item's active flag.
        /// </summary>
        public void CommonRedDotLogic(int reddotId, RedDotItem redDotItem)
        {
            redPointImage.SetVisibility(redDotItem.IsActive, false, false);
        }

        public void onJiYiHangTabEvent(int reddotId, RedDotItem redDotItem)
        {
            //JiYiHangTabLogic
            mPanel_Tip.SetVisibility(redDotItem.IsActive, false, false);
        }

        public void onPaiMaiHangEffectEvent(int reddotId, RedDotItem redDotItem)
        {
            //PaiMaiHangEffect
            if (effectP) //playeffect
            {
                effectP.SetVisibility(redDotItem.IsActive, false, false);
            }
        }

        public void onEffectEvent(int reddotId, RedDotItem redDotItem)
        {
        }

        /// <summary>
        /// Visibility is set only when it differs from the current true visibility.
        /// </summary>
        public void onChouJiangMainEvent(int reddotId, RedDotItem redDotItem)
        {
            //ChouJiangEffect
            if (redPointImage.TrueVisiblity != redDotItem.IsActive)
            {
                redPointImage.SetVisibility(redDotItem.IsActive, false, false);
            }
        }

        /// <summary>
        /// Forwards the configured type for this id, together with the prefab, to the hotfix static
        /// SetRedotType. Ids that are not in RedotType are ignored.
        /// </summary>
        public void HotFixCommonRedDotLogic(int reddotId, RedDotItem redDotItem)
        {
            if (RedotType != null && RedotType.ContainsKey(reddotId))
            {
                HotfixGameInterface.InvokeModuleStatic(
                    "AldaRix.GameLogic.HotFixFunctionIcon",
                    "SetRedotType",
                    RedotType[reddotId], mMainWindow
                );
            }
        }

        /// <summary>
        /// Unregisters the red-dot handlers like Reset, but leaves widgets, vo and topIconPrefabDic
        /// untouched. Nulling the hotfix object afterwards makes every later guarded Invoke a
        /// no-op.
        /// </summary>
        public void Destroy()
        {
            RedDotModule uiLogic = ModuleManager.Instance.GetUILogic<RedDotModule>();
            if (dictRedDotId.Count > 0)
            {
                foreach (KeyValuePair<int, Action<int, RedDotItem>> item in dictRedDotId)
                {
                    int key = item.Key;
                    Action<int, RedDotItem> value = item.Value;
                    uiLogic.UnRegRedDotItem(key, value);
                }

                dictRedDotId.Clear();
            }

            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("Destroy", null);
            mHotfixIconWidget = null;
        }

        public void AddSpecialIcon(string path)
        {
            // Making the button fully transparent lets the loaded prefab stand in for the icon.
            // Repeated calls stack children until Reset clears the panel.
            TMButton_0.SetColorWitha("00000000");
            PELLAREX.PrefabWidget specialIcon = PELLAREX.PrefabWidget.LoadUI(path);
            SpeicalIconPanle.AddChild(specialIcon);
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("AddSpecialIcon", new object[] { path });
        }


        public void PlayDianZhuiEffect(int Color)
        {
            // Colour 0 plays EffectDianZhuiLanSe, and any other value plays EffectDianZhuiChengSe.
            // Reset stops both animations and hides both panels shown here.
            mMainWindow.PlayUMGAnimationByName(Color == 0 ? "EffectDianZhuiLanSe" : "EffectDianZhuiChengSe");
            EffectDiPanelDianZhui.SetVisibility(true, false, false);
            EffectPanelDianZhui.SetVisibility(true, false, false);
            if(mHotfixIconWidget != null)
                mHotfixIconWidget.Invoke("PlayDianZhuiEffect", new object[] { Color });
        }
    }
}
