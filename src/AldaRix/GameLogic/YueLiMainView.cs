/*
 * Main YueLi window: on open it takes the shared entry data from YueLiEntryModule, loads its
 * layout and wires the main, letter and close buttons. It also opens the common sub-view
 * asynchronously and stores it when ready. Closing closes any child views it opened, and
 * visibility changes switch the scene camera off and back on.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    public class YueLiMainView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/YueLi_Main";

        /// <summary>
        /// Same instance YueLiEntryModule owns, so changes made by the module are visible here
        /// without copying.
        /// </summary>
        public YueLiEntryData mEntryData;

        public CanvasPanel mMainBGCanvasPanel;

        public TMButton mMainButton;

        public TMButton mLetterButton;

        public TMButton mCloseButton;

        /// <summary>
        /// The last view opened from the main button; closed along with this window.
        /// </summary>
        public UIView mCurrentView;

        public YueLiCommonView mCommonView;

        /// <summary>
        /// Widgets are looked up by name, and each button is wired only if found; nothing else
        /// happens when the layout fails to load.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
        {
            YueLiEntryModule tModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            mEntryData = tModule.GetData();

            mMainWindow = LoadUI(GetUIPath(), true);
            if (mMainWindow != null)
            {
                mMainBGCanvasPanel = mMainWindow.GetWidgetByName("Main_BG") as CanvasPanel;

                mMainButton = mMainWindow.GetWidgetByName("TMButton_Main") as TMButton;
                if (mMainButton != null)
                {
                    // Opens the entrance view for the most recently unlocked label, the last list
                    // element, so unlockedKnowledgeLabelList must hold at least one entry when
                    // clicked.
                    mMainButton.OnClick = () =>
                    {
                        UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiEntrance, (UIView view) =>
                        {
                            mCurrentView = view;
                            if (mCurrentView != null && mCurrentView is YueLiEntranceView)
                            {
                                YueLiEntranceView tYueLiEntranceView = mCurrentView as YueLiEntranceView;
                                KnowledgeLabelVO vo = mEntryData.unlockedKnowledgeLabelList[mEntryData.unlockedKnowledgeLabelList.Count - 1];
                                tYueLiEntranceView.SetData(vo.ID);
                            }
                        }, true, new EntranceViewOpenParam(-1, 3));
                    };
                }

                mLetterButton = mMainWindow.GetWidgetByName("TMButton_Letter") as TMButton;
                if (mLetterButton != null)
                {
                    mLetterButton.OnClick = () =>
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.YueLiLetter);
                    };
                }

                mCloseButton = mMainWindow.GetWidgetByName("TMButton_CloseBtn") as TMButton;
                if (mCloseButton != null)
                {
                    mCloseButton.OnClick = () =>
                    {
                        CloseWindow();

                    };
                }


                // mCommonView is assigned only inside the callback; UpdateView reaches it only if
                // the callback has already run.
                UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, (UIView view) =>
                {
                    mCommonView = view as YueLiCommonView;
                }, true);

                UpdateView();
                AddToViewport();
            }
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        /// <summary>
        /// Closes child windows together with this one and clears the references so they are not
        /// closed twice.
        /// </summary>
        protected override void OnClose()
        {
            if (mCurrentView != null)
            {
                mCurrentView.CloseWindow();
                mCurrentView = null;
            }
            if (mCommonView != null)
            {
                mCommonView.CloseWindow();
                mCommonView = null;
            }
        }

        /// <summary>
        /// The scene camera is disabled while this window is visible and re-enabled in OnInvisible.
        /// </summary>
        protected override void OnVisible()
        {
            base.OnVisible();
            CameraManager.Instance.SetActive(false);
        }

        protected override void OnInvisible()
        {
            base.OnInvisible();
            CameraManager.Instance.SetActive(true);
        }

        public void UpdateView()
        {
            if (mCommonView != null)
            {
                mCommonView.UpdateView();
            }
        }
    }
}
