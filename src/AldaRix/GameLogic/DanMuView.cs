/*
 * Shows text lines that either scroll right to left or sit at fixed centered slots over the
 * screen. The text comes from the chat entries of a configured animation record, from preset items
 * the player clicks, and from DanMuSelf events. OnOpen loads the widgets and reads tuning values
 * from UnifiedConfig.SpecialPara. It then sizes the scroll area to the screen and creates one lane
 * list per line in DanmuList and SelfDanmuList. AddDanMuHor places scrolling entries at the right
 * edge, and OnUpdate moves them left through UpdateList based on their BeginTime. AddDanMuVar
 * fills centered slots in CenterDanmuList, and those entries expire after DanmuDisTime. GetNew and
 * UnActivityOne recycle line widgets between the Activity and UnActivity pools.
 */
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using System;

namespace AldaRix.GameLogic
{
    public class DanMuView : UIView
    {
        public CanvasPanel mCanvasPanel_RenWu;
        public Toggle mTaskToggle;
        public CanvasPanel mCanvasPanelInput;
        public TMButton mFaSong;
        public TMEditableTextBox mTMEditableText_Input;
        public CanvasPanel mCanvasPanel_HanHua;
        public TMButton mClose;
        public VerticalBox mVerticalBox_218;
        public CanvasPanel mCanvasPanelDanmu;
        /// <summary>
        /// Chat entries still waiting to be shown; OnUpdate removes each one once it has been
        /// placed.
        /// </summary>
        public List<AnimationsChatVO> animationsChatVOs = new List<AnimationsChatVO>();
        public StoryAnimationVO m_vo;

        static readonly string SaveKey = "DanMuSequence";
        /// <summary>
        /// One inner list per lane, appended in add order, so the last element of a lane is its
        /// newest entry; AddDanMuHor checks that entry to decide whether the lane has room.
        /// </summary>
        public List<List<AnimDanmuLine>> DanmuList = new List<List<AnimDanmuLine>>();
        public List<List<AnimDanmuLine>> SelfDanmuList = new List<List<AnimDanmuLine>>();
        /// <summary>
        /// Centered slots addressed by index; a null slot is free, and the index fixes the vertical
        /// position, so expired slots are nulled rather than removed.
        /// </summary>
        public List<AnimDanmuLine> CenterDanmuList = new List<AnimDanmuLine>();

        /// <summary>
        /// Activity holds widgets in use and UnActivity holds collapsed widgets for reuse; a widget
        /// is in exactly one of them once created through GetNew.
        /// </summary>
        public List<AnimDanmuLine> Activity = new List<AnimDanmuLine>();
        public List<AnimDanmuLine> UnActivity = new List<AnimDanmuLine>();
        public TMButton mFaSong_2;
        /// <summary>
        /// These defaults are overwritten from configuration in OnOpen, except DanmuWidth, which is
        /// computed from the screen there.
        /// </summary>
        private int DanmuLineCount = 5;              //运动弹幕的条数
        private int DanmuCount = 20;                 //静止弹幕的数量
        private int DanmuLineHeight = 100;           //弹幕线间隔高度
        private int DanmuSpeed_n = 200;              //计算弹幕速度的N值,值越大速度越慢
        private int DanmuSpeed_K = 5;                //计算弹幕速度的K值
        private float DanmuWidth = 1300;             //弹幕区域的宽带
        private int DanmuInterval = 100;             //弹幕直接的间距
        private int DanmuFirstLine = 0;              //第一条弹幕的距离
        private int DanmuDisTime = 4000;             //弹幕停留时间
        private int CurrentDanMuCount = 0;           //总的弹幕数量
        /// <summary>
        /// Local time at open; each chat entry's ChatTime is compared with the time elapsed since
        /// this value.
        /// </summary>
        private long OpenTime = 0;

        private string SelfColor;

        protected internal override void OnOpen(params object[] paras)
        {
            // The window is added with a large z-order value of 1000000.
            this.mMainWindow = PrefabWidget.LoadUI(GetUIPath(), true, false);
            MainWindow.AddToViewport(1000000);
            mCanvasPanel_RenWu = this.mMainWindow.GetWidgetByName("_CanvasPanel_RenWu") as CanvasPanel;
            mTaskToggle = this.mMainWindow.GetWidgetByName("_TaskToggle") as Toggle;
            mCanvasPanelInput = this.mMainWindow.GetWidgetByName("_CanvasPanelInput") as CanvasPanel;
            mFaSong = this.mMainWindow.GetWidgetByName("_FaSong") as TMButton;
            mTMEditableText_Input = this.mMainWindow.GetWidgetByName("_TMEditableText_Input") as TMEditableTextBox;
            mCanvasPanel_HanHua = this.mMainWindow.GetWidgetByName("_CanvasPanel_HanHua") as CanvasPanel;
            mClose = this.mMainWindow.GetWidgetByName("_Close") as TMButton;
            mVerticalBox_218 = this.mMainWindow.GetWidgetByName("_VerticalBox_218") as VerticalBox;
            mCanvasPanelDanmu = this.mMainWindow.GetWidgetByName("_CanvasPanelDanmu") as CanvasPanel;
            // The preset panel starts hidden, which matches ShowingNormal starting false, so the
            // first SetShowNormal(true) is not skipped by its guard.
            mCanvasPanel_HanHua.Visibility = UIVisibility.Hidden;
            mFaSong_2 = this.mMainWindow.GetWidgetByName("_FaSong_2") as TMButton;

            //获取动画内需要播放的弹幕内容
            if (paras != null && paras.Length > 0)
            {
                // paras[0] must be a boxed int or the cast throws; chat ids that resolve to no
                // record are skipped silently.
                m_vo = ConfigVO<StoryAnimationVO>.Instance.GetData((int)paras[0]);
                if (m_vo != null && m_vo.Chat != null && m_vo.Chat.Length > 0)
                {
                    for (var i = 0; i < m_vo.Chat.Length; i++)
                    {
                        var vo = ConfigVO<AnimationsChatVO>.Instance.GetData(m_vo.Chat[i]);
                        if (vo != null)
                        {
                            animationsChatVOs.Add(vo);
                        }
                    }
                }
            }


            // DanmuLineCount must be read before the lane lists are built below, since it sets how
            // many lanes exist.
            DanmuLineCount = UnifiedConfig.SpecialPara.GetIntData("DanmuLineCount_CG");
            DanmuCount = UnifiedConfig.SpecialPara.GetIntData("DanmuCount_CG");
            DanmuLineHeight = UnifiedConfig.SpecialPara.GetIntData("DanmuLineHeight_CG");
            DanmuSpeed_n = UnifiedConfig.SpecialPara.GetIntData("DanmuSpeed_n_CG");
            DanmuSpeed_K = UnifiedConfig.SpecialPara.GetIntData("DanmuSpeed_K_CG");
            DanmuInterval = UnifiedConfig.SpecialPara.GetIntData("DanmuInterval_CG");
            DanmuFirstLine = UnifiedConfig.SpecialPara.GetIntData("DanmuFirstLine");
            // The configured value is multiplied by 1000 so it matches the units of
            // GetCorrectLocalTime differences used in OnUpdate.
            DanmuDisTime = UnifiedConfig.SpecialPara.GetIntData("DanmuDisTime") * 1000;
            SelfColor = UnifiedConfig.SpecialPara.GetStringData("DanmuMyColour");

            var Wids = (float)ZalbeRia.Screen.width;
            var Heis = (float)ZalbeRia.Screen.height;
            var DesignWids = 1334f;
            var DesignHeis = 750f;
            var DesignAspectRatio = DesignHeis / DesignWids;
            var TargetAspectRatio = Heis / Wids;

            // The scroll width is kept in design units. A 1920x1080 screen has ratio 0.5625, which
            // is above 750/1334 ≈ 0.5622, so the width stays 1334. A 2400x1080 screen has ratio
            // 0.45, so the width becomes 2400*750/1080 ≈ 1667.
            if (TargetAspectRatio > DesignAspectRatio)
            {
                DanmuWidth = DesignWids;
            }
            else
            {
                DanmuWidth = Wids * (DesignHeis / Heis);
            }


            // AddDanMuHor indexes lanes 0..DanmuLineCount-1, so both lane lists need exactly this
            // many entries.
            for (int i = 0; i < DanmuLineCount; i++)
            {
                DanmuList.Add(new List<AnimDanmuLine>());
            }
            for (int i = 0; i < DanmuLineCount; i++)
            {
                SelfDanmuList.Add(new List<AnimDanmuLine>());
            }
            OpenTime = Global.GetCorrectLocalTime();
            // Close hides the preset panel and _FaSong_2 shows it; SetShowNormal ignores repeated
            // requests for the same state.
            mClose.OnClick = () =>
            {
                SetShowNormal(false);
            };
            mFaSong.OnClick = () =>
            {
                // Empty input only shows a hint; otherwise the text is sent through
                // StoryDialogManager and the box is cleared.
                if (string.IsNullOrEmpty(mTMEditableText_Input.text))
                {
                    Super.HintMainText(Global.GetLang("STR_111081"), false, false);
                }
                else
                {

                    StoryDialogManager.SendMessage(mTMEditableText_Input.text);
                    mTMEditableText_Input.text = "";
                }
            };
            mFaSong_2.OnClick = () =>
            {
                 SetShowNormal(true);
            };
            // When no value is saved the display defaults to shown; the toggle handler below
            // stores 1 or 0 under the same key.
            bool showDanmu = RoleSaveData.HasKey(SaveKey) ? RoleSaveData.GetInt(SaveKey, 0) > 0 : true;
            mTaskToggle.isChecked = showDanmu;
            SetShowDanMu(showDanmu);
            mTaskToggle.OnCheckStateChanged = (Toggle owner, bool check) =>
            {
                RoleSaveData.SetInt(SaveKey, check ? 1 : 0);
                SetShowDanMu(check); };

            mVerticalBox_218.ClearChildren();
            // Each configured id becomes a preset item; clicking one adds its text in SelfColor to
            // SelfDanmuList at that item's speed and hides the panel.
            int[] data = UnifiedConfig.SpecialPara.GetIntArrData("DanmuMissage");
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    HanHuaItemWidget item = new HanHuaItemWidget(data[i]);
                    mVerticalBox_218.AddChildToVerticalBox(item.MainWindow, ESlateSizeRule.Automatic, EHorizontalAlignment.HAlign_Fill, EVerticalAlignment.VAlign_Fill);

                    item.OnClickHanHuaItem = (string value, float speed) =>
                    {
                        Debug.LogError(value + "___________________");
                        AddDanMuHor(SelfDanmuList, string.Format("<{0}>" + value + "</>", SelfColor), speed);
                        SetShowNormal(false);
                    };
                }
            }

            // DanMuSelf events are routed to AddSelfMsg for as long as this view is registered.
            RegisterUIEvent(EventType.DanMuSelf, AddSelfMsg);
        }

        protected override void OnClose()
        {
            base.OnClose();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/DanMu";
        }

        /// <summary>
        /// Expects a string as the event's first parameter, wraps it in a SelfColor tag and adds it
        /// to the self lanes at speed 1; a missing event object or empty parameters do nothing.
        /// </summary>
        public void AddSelfMsg(EventObject obj)
        {
            DefaultEventObject evt = obj as DefaultEventObject;
            if (evt == null || evt.Param.Length == 0) return;
            string Test = (string)evt.Param[0];
            AddDanMuHor(SelfDanmuList, string.Format("<{0}>{1}</>", SelfColor, Test), 1);
        }

        /// <summary>
        /// The display panel and the input panel are shown or hidden together.
        /// </summary>
        public void SetShowDanMu(bool Show)
        {
            mCanvasPanelDanmu.Visibility = Show ? UIVisibility.SelfHitTestInvisible : UIVisibility.Hidden;
            mCanvasPanelInput.Visibility = Show ? UIVisibility.Visible : UIVisibility.Hidden;
        }
        /// <summary>
        /// Takes the oldest pooled widget if there is one; otherwise it creates one and adds it to
        /// the canvas once. In both cases BeginTime is reset to now, which UpdateList uses as the
        /// start of the scroll. The caller must set anchor and position.
        /// </summary>
        public AnimDanmuLine GetNew(string Text, float Speed = 1)
        {
            AnimDanmuLine Target = null;
            if (UnActivity.Count > 0)
            {
                Target = UnActivity[0];
                UnActivity.RemoveAt(0);
                Activity.Add(Target);
            }
            else
            {
                Target = new AnimDanmuLine();
                mCanvasPanelDanmu.AddChild(Target.PrefabWidget_AnimDanmuLine);
                Activity.Add(Target);
            }
            Target.PrefabWidget_AnimDanmuLine.Visibility = UIVisibility.HitTestInvisible;
            Target.BeginTime = Global.GetCorrectLocalTime();
            Target.speed = Speed;
            Target.SetText(Text);
            return Target;
        }

        /// <summary>
        /// Only returns the widget to the pool; the caller must also remove it from its lane or
        /// slot and adjust CurrentDanMuCount.
        /// </summary>
        public void UnActivityOne(AnimDanmuLine animDanmuLine)
        {
            Activity.Remove(animDanmuLine);
            UnActivity.Add(animDanmuLine);
            animDanmuLine.PrefabWidget_AnimDanmuLine.Visibility = UIVisibility.Collapsed;
        }



        /// <summary>
        /// 在弹幕随机最后面
        /// </summary>
        /// <param name="Test"></param>
        public void AddDanMuHor(List<List<AnimDanmuLine>> InDanmuList, string Test, float Speed)
        {
            if (InDanmuList == null || InDanmuList.Count < DanmuLineCount)
            {
                InDanmuList = new List<List<AnimDanmuLine>>();
                for (int i = 0; i < DanmuLineCount; i++)
                {
                    InDanmuList.Add(new List<AnimDanmuLine>());
                }
            }

            List<int> Lines = new List<int>();
            int Line = -1;
            for (int i = 0; i < DanmuLineCount; i++)
            {
                if (InDanmuList[i] == null)
                {
                    InDanmuList[i] = new List<AnimDanmuLine>();
                }

                // A lane has room when it is empty or when its newest entry has moved at least its
                // own width plus DanmuInterval left of the right edge. With width 1334, an entry
                // 300 wide and interval 100, the lane frees once that entry's x is below 934.
                var listCount = InDanmuList[i].Count;
                if (InDanmuList[i].Count == 0)
                {
                    Lines.Add(i);
                }
                else if ((InDanmuList[i][listCount - 1].PrefabWidget_AnimDanmuLine.slotPosition.x) < (DanmuWidth - InDanmuList[i][listCount - 1].PrefabWidget_AnimDanmuLine.DesiredSize.x - DanmuInterval))
                {
                    Lines.Add(i);
                }
            }

            // A free lane is chosen at random among those found; when none is free the text is
            // dropped, and the method returns without a result.
            if (Line == -1 && Lines.Count > 0)
            {
                Line = Lines[ZalbeRia.Random.Range(0, Lines.Count)];
            }

            if (Line >= 0)
            {
                var DanmuLine = GetNew(Test, Speed);

                InDanmuList[Line].Add(DanmuLine);
                DanmuLine.PrefabWidget_AnimDanmuLine.Alignment = new ZalbeRia.Vector2(0, 0);
                DanmuLine.PrefabWidget_AnimDanmuLine.SetAnchor(new ZalbeRia.Vector2(0, 0), new ZalbeRia.Vector2(0, 0));
                DanmuLine.PrefabWidget_AnimDanmuLine.slotPosition = new ZalbeRia.Vector2(DanmuWidth, Line * DanmuLineHeight + DanmuFirstLine);
                CurrentDanMuCount += 1;
            }
        }

        /// <summary>
        /// 添加居中的弹幕，弹幕数量超过上限的不加载，等待清理后显示
        /// </summary>
        /// <param name="Test"></param>
        public bool AddDanMuVar(string Test)
        {
            Debug.LogError("sadffffff            _____" + Test);
            AnimDanmuLine target = null;
            int Line = -1;
            for (int i = 0; i < CenterDanmuList.Count; i++)
            {
                if (CenterDanmuList[i] == null)
                {
                    target = GetNew(Test);
                    CenterDanmuList[i] = target;
                    Line = i;
                    break;
                }
            }

            if (Line == -1)
            {
                if (CenterDanmuList.Count <= DanmuLineCount * 3)
                {
                    target = GetNew(Test);
                    CenterDanmuList.Add(target);
                    Line = CenterDanmuList.Count - 1;
                }
                else
                {
                    return false;
                }
            }
            // Anchored at top center, so x 0 centers the text horizontally and only y depends on
            // the slot.
            target.PrefabWidget_AnimDanmuLine.Alignment = new ZalbeRia.Vector2(0.5f, 0f);
            target.PrefabWidget_AnimDanmuLine.SetAnchor(new ZalbeRia.Vector2(0.5f, 0f), new ZalbeRia.Vector2(0.5f, 0f));
            target.PrefabWidget_AnimDanmuLine.slotPosition = new ZalbeRia.Vector2(0, Line * DanmuLineHeight + DanmuFirstLine);
            CurrentDanMuCount += 1;
            return true;
        }

        /// <summary>
        /// Guards against re-applying the same visibility; only a change of state reaches
        /// SetVisibility.
        /// </summary>
        bool ShowingNormal = false;
        public void SetShowNormal(bool show)
        {
            if (ShowingNormal == show) return;
            ShowingNormal = show;
            mCanvasPanel_HanHua.SetVisibility(show, false, false);
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            UpdateList(DanmuList);
            UpdateList(SelfDanmuList);

            // Walks backward and nulls expired slots instead of removing them, so the remaining
            // slots keep their indexes and heights.
            for (int i = CenterDanmuList.Count - 1; i >= 0; i--)
            {
                if (CenterDanmuList[i] == null) continue;
                if (Global.GetCorrectLocalTime() - CenterDanmuList[i].BeginTime > DanmuDisTime)
                {
                    UnActivityOne(CenterDanmuList[i]);
                    CenterDanmuList[i] = null;
                    CurrentDanMuCount -= 1;
                }
            }

            if (animationsChatVOs.Count > 0)
            {
                // Iterates backward so RemoveAt does not skip the next entry. Scrolling entries
                // (ChatType 1) are removed once attempted, even if no lane was free. Centered
                // entries stay until AddDanMuVar accepts them.
                for (int i = animationsChatVOs.Count - 1; i >= 0; i--)
                {
                    if (animationsChatVOs[i].ChatTime < Global.GetCorrectLocalTime() - OpenTime)
                    {
                        if (animationsChatVOs[i].ChatType == 1)
                        {
                            AddDanMuHor(DanmuList, string.Format("<{0}>" + animationsChatVOs[i].Chat + "</>", animationsChatVOs[i].ChatColoer), animationsChatVOs[i].Speed);
                            animationsChatVOs.RemoveAt(i);
                        }
                        else
                        {
                            if (AddDanMuVar(string.Format("<{0}>" + animationsChatVOs[i].Chat + "</>", animationsChatVOs[i].ChatColoer)))
                            {
                                animationsChatVOs.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }

        public void UpdateList(List<List<AnimDanmuLine>> InDanmuList)
        {
            if (InDanmuList == null) return;
            for (int i = 0; i < InDanmuList.Count; i++)
            {
                if (InDanmuList[i] == null)
                {
                    InDanmuList[i] = new List<AnimDanmuLine>();
                }
                else
                {
                    for (int j = InDanmuList[i].Count - 1; j >= 0; j--)
                    {
                        // Wider text moves faster: (1 + width/n) * K * speed. For width 400, n
                        // 200, K 5 and speed 1 this gives 15. The next line turns it into a
                        // position drop of 15 per 1000 time units since BeginTime.
                        var Speed = (1 + (InDanmuList[i][j].PrefabWidget_AnimDanmuLine.DesiredSize.x / DanmuSpeed_n)) * DanmuSpeed_K * InDanmuList[i][j].speed;
                        InDanmuList[i][j].PrefabWidget_AnimDanmuLine.slotSize = InDanmuList[i][j].PrefabWidget_AnimDanmuLine.DesiredSize;
                        InDanmuList[i][j].PrefabWidget_AnimDanmuLine.slotPosition = new ZalbeRia.Vector2(((InDanmuList[i][j].BeginTime - Global.GetCorrectLocalTime()) / 1000f) * (float)Speed + DanmuWidth, InDanmuList[i][j].PrefabWidget_AnimDanmuLine.slotPosition.y);
                        // The entry is pooled once its x is below minus its width minus 20, that
                        // is, fully past the left edge with a 20 margin.
                        if (InDanmuList[i][j].PrefabWidget_AnimDanmuLine.slotPosition.x < (float)(-1 * (InDanmuList[i][j].PrefabWidget_AnimDanmuLine.DesiredSize.x + 20)))
                        {
                            UnActivityOne(InDanmuList[i][j]);
                            InDanmuList[i].RemoveAt(j);
                            CurrentDanMuCount -= 1;
                        }
                    }
                }
            }
        }
    }
}
