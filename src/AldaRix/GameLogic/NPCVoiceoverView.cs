/*
 * The head of mItems is always the line on screen. ShowCurrent draws it, Update moves past it when
 * its time runs out, and RemoveItem redraws only when it removed that line. An empty queue always
 * ends in CloseWindow, which also fires the one-shot close callback. Clicks go to the event set by
 * SetCurClickEvnet when there is one, else to the head line's OnClick.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The NPC voice-over panel on the main HUD. Lines are queued by AddItem and shown one at a
    /// time; a line with a show time closes after it, and the panel hides when the queue is empty.
    /// </summary>
    public class NPCVoiceoverView
    {
        /// <summary>
        /// One queued line. Its Id comes from mNextId and is what callers pass back to RemoveItem.
        /// </summary>
        private class VoiceoverItem
        {
            public int Id;
            public int PhotoId;
            public string Text;
            public float ShowTime;
            public string Voice;
            public bool AutoClose;
            public Action OnClick;
        }

        public PrefabWidget mMainWindow;
        private TMImage mPhotoImage;
        private TextBlock mText;
        private TextBlock mClickHint;
        private CanvasPanel mFindRoadPanel;
        private TMButton mClickButton;
        private List<VoiceoverItem> mItems = new List<VoiceoverItem>();
        /// <summary>
        /// Starts at 1 and only increases, so one view never reuses an id.
        /// </summary>
        private int mNextId = 1;
        /// <summary>
        /// Seconds left for the head line. Zero or less means the line stays until it is removed or
        /// the window is closed.
        /// </summary>
        private float mCurShowTime = 0;
        /// <summary>
        /// While set, this takes every click in place of the head line's OnClick. CloseWindow and
        /// Destroy clear it.
        /// </summary>
        private Action mCurClickEvent;
        private Action mCloseCallback;

        public bool Visible { get { return mMainWindow != null && mMainWindow.isVisibility; } }

        public NPCVoiceoverView(PrefabWidget prefabWidget)
        {
            mMainWindow = prefabWidget;
            // With no prefab every widget stays null, and the later null checks make the view show
            // nothing.
            if (mMainWindow == null)
            {
                return;
            }
            mPhotoImage = mMainWindow.GetWidgetByName("NPC_Photo") as TMImage;
            mText = mMainWindow.GetWidgetByName("Text_Content") as TextBlock;
            mClickHint = mMainWindow.GetWidgetByName("Text_ClickHint") as TextBlock;
            mFindRoadPanel = mMainWindow.GetWidgetByName("CanvasPanel_FindRoad") as CanvasPanel;
            mClickButton = mMainWindow.GetWidgetByName("Button_Click") as TMButton;
            if (mClickButton != null)
            {
                mClickButton.OnClick = OnClickItem;
            }
        }

        /// <summary>
        /// Queues the talk of the step's plot, spoken by its NPC; returns the ids of the queued lines.
        /// </summary>
        public List<int> AddItem(NpcVoiceoverParam param)
        {
            List<int> ids = new List<int>();
            TaskPlotVO plot = ConfigVO<TaskPlotVO>.Instance.GetData(param.TaskPlotId);
            // The talk text comes from the language entry for the plot's TalkID. A missing plot,
            // or text that parses to null, returns an empty id list.
            TalkTextNode[] nodes = plot == null ? null : TaskPlotVO.ParseTalkContents(Global.GetLang(plot.TalkID.ToString()));
            if (nodes == null)
            {
                return ids;
            }
            for (int i = 0; i < nodes.Length; i++)
            {
                // A node's own NpcID wins when it is positive; otherwise the step's NpcId is used.
                int photo = nodes[i].NpcID > 0 ? nodes[i].NpcID : param.NpcId;
                // A show time of 0 means these lines never time out in Update. Every line shares
                // the plot's TalkSoundID.
                ids.Add(AddItem(photo, nodes[i].TalkText, 0, plot.TalkSoundID, false, param.bAutoClose, param.OnClick));
            }
            return ids;
        }

        public int AddItem(int photoId, string text, float showTime, string voice, bool voiceMute, bool autoClose, Action onClick = null)
        {
            VoiceoverItem item = new VoiceoverItem();
            item.Id = mNextId++;
            item.PhotoId = photoId;
            item.Text = text;
            item.ShowTime = showTime;
            // A muted line stores an empty voice instead of the given one.
            item.Voice = voiceMute ? "" : voice;
            item.AutoClose = autoClose;
            item.OnClick = onClick;
            mItems.Add(item);
            // Only the line that makes the queue non-empty is drawn here; later lines wait their
            // turn.
            if (mItems.Count == 1)
            {
                ShowCurrent();
            }
            return item.Id;
        }

        public void RemoveItem(List<int> ids)
        {
            // Checked before removal, so the panel redraws only when the visible line went away.
            // If nothing is left, ShowCurrent closes the window.
            bool current = mItems.Count > 0 && ids.Contains(mItems[0].Id);
            mItems.RemoveAll(item => ids.Contains(item.Id));
            if (current)
            {
                ShowCurrent();
            }
        }

        private void ShowCurrent()
        {
            if (mItems.Count == 0)
            {
                CloseWindow();
                return;
            }
            VoiceoverItem item = mItems[0];
            mCurShowTime = item.ShowTime;
            NPCInfoVO npc = FlatBufferVO<NPCInfoVO>.Instance.GetData(item.PhotoId);
            // With no NPC row found, the previous photo stays on screen.
            if (mPhotoImage != null && npc != null)
            {
                mPhotoImage.SetSprite(npc.MinniIcon);
            }
            if (mText != null)
            {
                mText.text = item.Text;
            }
            SetVisible(true);
        }

        private void OnClickItem()
        {
            // A panel-wide click event takes precedence, and the head line's handler is then
            // skipped.
            if (mCurClickEvent != null)
            {
                mCurClickEvent();
                return;
            }
            if (mItems.Count > 0 && mItems[0].OnClick != null)
            {
                mItems[0].OnClick();
            }
        }

        public void Update()
        {
            // An empty queue and untimed lines are left alone.
            if (mItems.Count == 0 || mCurShowTime <= 0)
            {
                return;
            }
            // For example, a line with ShowTime 3 is removed once about 3 seconds of frame time
            // have passed. Then the next line is shown, or CloseWindow runs.
            mCurShowTime -= Time.deltaTime;
            if (mCurShowTime <= 0)
            {
                mItems.RemoveAt(0);
                ShowCurrent();
            }
        }

        public void SetVisible(bool visible)
        {
            if (mMainWindow != null)
            {
                mMainWindow.SetVisibility(visible);
            }
        }

        public void SetClickHint(string text)
        {
            if (mClickHint != null)
            {
                mClickHint.text = text;
            }
        }

        public void SetFindRoadVisible(bool visible)
        {
            if (mFindRoadPanel != null)
            {
                mFindRoadPanel.SetVisibility(visible);
            }
        }

        public void SetCurClickEvnet(Action onClick)
        {
            mCurClickEvent = onClick;
        }

        public void SetCloseCallback(Action onClose)
        {
            mCloseCallback = onClose;
        }

        public void PlayWaitAnimation()
        {
            if (mMainWindow != null)
            {
                mMainWindow.PlayUMGAnimationByName("WaitAnim");
            }
        }

        public void StopWaitAnimation()
        {
            if (mMainWindow != null)
            {
                mMainWindow.StopUMGAnimationByName("WaitAnim");
            }
        }

        /// <summary>
        /// Drops every queued line, hides the panel and runs the close callback once.
        /// </summary>
        public void CloseWindow()
        {
            mItems.Clear();
            mCurClickEvent = null;
            SetVisible(false);
            if (mCloseCallback != null)
            {
                // The callback is cleared before it runs. A callback that calls CloseWindow again
                // is therefore not run twice, and a new callback it sets is not lost.
                Action callback = mCloseCallback;
                mCloseCallback = null;
                callback();
            }
        }

        public void Destroy()
        {
            // Unlike CloseWindow, this neither hides the panel nor runs the close callback.
            // Afterwards Visible is false, and SetVisible and the animation calls do nothing.
            mItems.Clear();
            mCurClickEvent = null;
            mCloseCallback = null;
            mMainWindow = null;
        }
    }
}
