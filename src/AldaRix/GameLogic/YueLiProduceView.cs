/*
 * Runs the produce book window. Its pages split into a catalogue section, a formula section and a
 * material section, and one pair of facing pages is shown at a time through three sub-views. On
 * open it requests the book data, builds the sub-views hidden, hooks the page buttons and the
 * red-dot and UI events, and computes page boundaries from the ProduceKnowledgeVO config. Page
 * turns and jumps change currPagePair and then raise the ShiLiMovie event. That event's handler
 * binds the book movie texture and calls ShowPagePair, which picks the section and saves the pair
 * on the role data.
 */
using System.Collections.Generic;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using ZalbeRia;
using PELLAREX;
using Server.Data;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// PreAnim hides all three sub-views. None has no case in SetViewState and leaves visibility as
    /// it was.
    /// </summary>
    public enum YueLiProduceViewState
    {
        None,
        PreAnim,
        MuLu,
        Formula,
        Material,
    }
    public class YueLiProduceView : UIView
    {
        public const string UI_PATH_FILENAME = "/Game/UI/YueLi/YueLiProduce";
        /// <summary>
        /// Items per page, used in CalculatePages to turn item counts into page counts.
        /// </summary>
        public const int ITEM_COUNT = 9;
        /// <summary>
        /// 1-based index of the facing-page pair on screen; pair n holds pages 2n-1 and 2n. It is
        /// restored from and saved to the role data.
        /// </summary>
        public int currPagePair = 1;
        public List<ProduceFormulaActiveInfo> listActiveInfo = new List<ProduceFormulaActiveInfo>();
        public List<ProduceFormulaFirstInfo> listFirstInfo = new List<ProduceFormulaFirstInfo>();
        public bool showBG = true;
        public CatalogItemTabUIView mCatalogItemTabUIView = new CatalogItemTabUIView();
        public YueLiBackView mYueLiBackView;
        public PELLAREX.TMTextBlock mLeftPageNumberTextBlock;
        public PELLAREX.TMTextBlock mRightPageNumberTextBlock;
        public PELLAREX.TMButton mLeftPageButton;
        public PELLAREX.TMButton mRightPageButton;
        public PELLAREX.TMImage mJiangLiRedPointImage;
        public PELLAREX.TMImage mTMImage_BookBeiTai;
        public PELLAREX.TMImage mTMImage_Book;
        public YueLiCommonView mCommonView;
        public YueLiMuLuView MuLuView;
        public YueLiFormulaView FormulaView;
        public YueLiMaterialView MaterialView;
        public YueLiProduceModule mProduceModule;
        public PELLAREX.PrefabWidget mCatalogItem_Prefab;
        /// <summary>
        /// Page numbers where the formula and material sections begin, plus the even total page
        /// count; CalculatePages sets all three. ShowPagePair and the right page button compare 2 ×
        /// currPagePair against them.
        /// </summary>
        public int pageFormulaStart;
        public int pageMaterialStart;
        public int pageTotal;
        public YueLiProduceViewState CurViewState;
        /// <summary>
        /// Quality presets listed in config for which the opening movie plays. mShowOpenAnimation
        /// is set when the current preset is among them.
        /// </summary>
        int[] mQualityArray = null;
        bool mShowOpenAnimation = false;
        int mCurrentQuality = 0;
        public string CurMovie = "";
        protected internal override void OnOpen(params object[] parameters)
        {
            if (parameters != null && parameters.Length > 0)
            {
                // The first parameter, if given, must be a bool; false hides the Common panel
                // later in this method.
                showBG = (bool)parameters[0];
            }

            mProduceModule = ModuleManager.Instance.OpenUILogic<YueLiProduceModule>();
            mProduceModule.RequestYueLiInfo();
            mMainWindow = LoadUI(GetUIPath());
            mQualityArray = UnifiedConfig.SpecialPara.GetIntArrData("KnowledgeVideoQuality");
            mCurrentQuality = QualityManager.GetPresetIndex();
            // Scans the configured presets for the current one. An empty or missing list leaves
            // the opening movie off.
            if (!UtilityFunctions.IsNullOrEmpty(mQualityArray))
            {
                for (int _i=0; _i<mQualityArray.Length; ++_i)
                {
                    if (mQualityArray[_i] == mCurrentQuality)
                    {
                        mShowOpenAnimation = true;
                        break;
                    }
                }
            }
            this.AddToViewport();

            TMAudioManager.PlayCue2D("UI_Book");

            mCatalogItem_Prefab = mMainWindow.GetWidgetByName("YueLi_YeQian") as PrefabWidget;
            mCatalogItemTabUIView.InitCatalogUI(mCatalogItem_Prefab, CatalogItemTabUIView.ECatalogType.EProduce);

            //目录
            var _prefabWidget = mMainWindow.GetWidgetByName("YueLi_MuLu");
            PrefabWidget _pw = _prefabWidget as PrefabWidget;
            // Sub-views are created hidden. They must exist before SetViewState, which
            // dereferences all three.
            MuLuView = new YueLiMuLuView(_pw, this);
            MuLuView.SetVisibility(false);

            //配方
            _prefabWidget = mMainWindow.GetWidgetByName("YueLi_PeiFang");
            _pw = _prefabWidget as PrefabWidget;
            FormulaView = new YueLiFormulaView(_pw, this);
            FormulaView.SetVisibility(false);
            //材料
            _prefabWidget = mMainWindow.GetWidgetByName("YueLi_CaiLiao");
            _pw = _prefabWidget as PrefabWidget;
            MaterialView = new YueLiMaterialView(_pw, this);
            MaterialView.SetVisibility(false);
            //书的边框
            _prefabWidget = mMainWindow.GetWidgetByName("YueLi_Bg");
            _pw = _prefabWidget as PrefabWidget;
            mYueLiBackView = new YueLiBackView(_pw);
            mYueLiBackView.OnCloseEvent = (YueLiBackView YueLiBackView) => { CloseWindow(); };
            //common
            if (!showBG)
            {
                var _commonUI = mMainWindow.GetWidgetByName("Common") as CanvasPanel;
                _commonUI.SetVisibility(false);
            }
            mYueLiBackView.ShowCloseButtonState();
            mLeftPageNumberTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_LeftPageNumber") as TMTextBlock;
            mRightPageNumberTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_RightPageNumber") as TMTextBlock;

            mLeftPageButton = mMainWindow.GetWidgetByName("TMButton_Left") as PELLAREX.TMButton;
            if (mLeftPageButton != null)
            {
                mLeftPageButton.OnClick = OnClickLeftPageButton;      
            }
            mRightPageButton = mMainWindow.GetWidgetByName("TMButton_Right") as PELLAREX.TMButton;
            if (mRightPageButton != null)
            {
                mRightPageButton.OnClick = OnClickRightPageButton;
            }
            //禁用摄像机
            CameraManager.Instance.GestureDetector.AvoidJoyMode = false; 

            mJiangLiRedPointImage = mMainWindow.GetWidgetByName("TMImage_JiangLiRedPoint") as PELLAREX.TMImage;
            var _jiangliModule = ModuleManager.Instance.OpenUILogic<JiangLiModule>();
            var _jiangliData = _jiangliModule.GetData();
            // All three red-dot IDs share one handler, which tells them apart by type code.
            RegRedDotEvent(RedDotId.YueLiJiangLi, RedDotJiangLiHandler, true);//采集奖励提示
            RegRedDotEvent(RedDotId.YueLiLabelUpdate, RedDotJiangLiHandler, true);//图鉴奖励提示
            RegRedDotEvent(RedDotId.YueLiLetter, RedDotJiangLiHandler, true);//我的来信提示
            _jiangliData.CheckKnowledgeJiangLiRedPoint();

            // The common view arrives through a callback and may still be null when OnClose runs,
            // so OnClose closes it only when set.
            UIViewManager.Instance.SafeOpenWindow(UIViewID.YueLiCommon, (UIView view) => { mCommonView = view as YueLiCommonView; }, true);

            mTMImage_BookBeiTai = mMainWindow.GetWidgetByName("TMImage_BookBeiTai") as PELLAREX.TMImage;
            mTMImage_Book = mMainWindow.GetWidgetByName("TMImage_Book") as PELLAREX.TMImage;
            mTMImage_Book.SetVisibility(false);
            SetViewState(YueLiProduceViewState.PreAnim);

            // Resumes at the pair saved by the last ShowPagePair.
            currPagePair = Global.Data.roleData.YueLiProducePagePair;

            // These events drive the rest: formula info triggers the first ShowPagePair, and
            // ShiLiMovie redraws the pages after each turn.
            RegisterUIEvent(EventType.ShiLiMovie, PlayShiLiMovie);
            RegisterUIEvent(EventType.YueLiProduceJumpPage, JumpToPage);
            RegisterUIEvent(EventType.YueLiProduceFormulaInfo, ReceiveFormulaInfo);
            CalculatePages();
        }

        public override string GetUIPath()
        {
            return UI_PATH_FILENAME;
        }

        public void ShowStarAnimation()
        {
            mTMImage_Book.SetVisibility(false);

            // With the opening movie, the book image appears only if playback succeeds, and the
            // swap to the static backing waits 2 seconds. Otherwise the swap is scheduled with no
            // delay.
            float delay = 0;
            if (mShowOpenAnimation)
            {
                MSDKHub.Instance.DisableBugly();
                TMMoviePlayer.Play("/Game/StreamingAssets/CriMovies/ShiMovie/YL_OpenUI2.YL_OpenUI2", (bool success) => {
                    if (success)
                    {
                        mTMImage_Book.BindMovieTextrue();
                        mTMImage_Book.SetVisibility(true);
                    }
                }, false);
                delay = 2;
            }
            else
            {
                mTMImage_Book.BindMovieTextrue();
                mTMImage_Book.SetVisibility(true);
                delay = 0;
            }

            UIHelper.DelayInvoke(delay, (o, e) =>
            {
                // The delayed swap runs only while a YueLiProduce view is still registered.
                YueLiProduceView _parent = UIViewManager.Instance.GetView(UIViewID.YueLiProduce) as YueLiProduceView;
                if (_parent != null)
                {
                    mTMImage_Book.SetVisibility(false);
                    mTMImage_BookBeiTai.SetVisibility(true);
                }
            });
        }

        public void ReceiveFormulaInfo(EventObject obj)
        {
            var param = obj as DefaultEventObject;
            // Param[0] and Param[1] must hold the ProduceFormulaActiveInfo and
            // ProduceFormulaFirstInfo lists in that order, or the casts throw.
            listActiveInfo = (List<ProduceFormulaActiveInfo>)param.Param[0];
            listFirstInfo = (List<ProduceFormulaFirstInfo>)param.Param[1];
            // When the opening movie plays, the first page pair and the enter animation wait 1
            // second. The null check skips the animation when no main window is loaded.
            if (mShowOpenAnimation)
            {
                UIHelper.DelayInvoke(1, (o, e) =>
                {
                    ShowPagePair();
                    if (mMainWindow != null)
                    {
                        mMainWindow.PlayUMGAnimationByName("EnterAnimation");
                    }
                });
            }
            else
            {
                ShowPagePair();
                if (mMainWindow != null)
                {
                    mMainWindow.PlayUMGAnimationByName("EnterAnimation");
                }
            }
        }

        public void JumpToPage(EventObject obj)
        {
            var param = obj as DefaultEventObject;
            int _targetPage = (int)param.Param[0];
            int _orgPagePair = currPagePair;
            
            // Rounds the page number up to its pair: pages 7 and 8 both give pair 4.
            currPagePair = _targetPage % 2 == 0 ? _targetPage / 2 : _targetPage / 2 + 1;
            // Moving back plays one page-turn movie, and moving forward or staying plays the
            // other. The new pair is drawn when PlayShiLiMovie handles the event.
            if (_orgPagePair > currPagePair)
            {
                UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTure", 0.15f, 0.7f);
            }
            else
            {
                UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTure1", 0.15f, 0.7f);
            }
        }

        public void JumpTo(YueLiProduceViewState state)
        {
            int _orgPagePair = currPagePair;
            switch (state)
            {
                case YueLiProduceViewState.MuLu:
                    currPagePair = 1;
                    break;
                case YueLiProduceViewState.Formula:
                    // With pageFormulaStart 6, the formula section opens at pair 4, the first pair
                    // whose pages lie past page 6. States other than the three sections keep the
                    // current pair but still raise the turn event.
                    currPagePair = (pageFormulaStart / 2) + 1;
                    break;
                case YueLiProduceViewState.Material:
                    currPagePair = (pageMaterialStart / 2) + 1;
                    break;
            }
            if (_orgPagePair > currPagePair)
            {
                UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTure", 0.15f, 0.7f);
            }
            else
            {
                UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTure1", 0.15f, 0.7f);
            }
        }

        public void ShowPagePair()
        {
            // With pageFormulaStart 6 and pageMaterialStart 26, pairs 1 to 3 show the catalogue, 4
            // to 13 the formulas, and 14 onward the materials.
            if (currPagePair * 2 <= pageFormulaStart)
            {
                SetViewState(YueLiProduceViewState.MuLu);
                MuLuView.ShowPagePair(currPagePair);
            }
            else if (currPagePair * 2 <= pageMaterialStart)
            {
                SetViewState(YueLiProduceViewState.Formula);
                FormulaView.ShowPagePair(currPagePair);
            }
            else
            {
                SetViewState(YueLiProduceViewState.Material);
                MaterialView.ShowPagePair(currPagePair);
            }
            // OnOpen reads this back to resume at the same pair.
            Global.Data.roleData.YueLiProducePagePair = currPagePair;
        }

        public void CalculatePages()
        {
            //1 calculate formula page
            List<ProduceKnowledgeVO> list = ConfigVO<ProduceKnowledgeVO>.Instance.GetDataList();
            int _formulaCount = 0;
            int _materialCount = 0;
            // Type 1 entries count as formulas, and every other type counts as materials.
            foreach(var _vo in list)
            {
                if (_vo.type == 1)
                {
                    _formulaCount++;
                }
                else
                {
                    _materialCount++;
                }
            }
            // Counts become pages by rounding up: 20 formula items at 9 per page give 3 pages, and
            // 12 material items give 2.
            int _formulaPage = (_formulaCount % ITEM_COUNT == 0) ? (_formulaCount / ITEM_COUNT) : (_formulaCount / ITEM_COUNT + 1);
            int _materialPage = (_materialCount % ITEM_COUNT == 0) ? (_materialCount / ITEM_COUNT) : (_materialCount / ITEM_COUNT + 1);

            int _page = _formulaPage + _materialPage + 1;    //1 more page for OB
            // Continuing the example, 3 + 2 + 1 = 6 pages, already even, so formulas start at page
            // 6. An odd sum is bumped by one so the section starts on an even page.
            pageFormulaStart = ((_page % 2) == 0 ? _page : (_page + 1));
            int ___total1 = _formulaCount % 2 == 0 ? _formulaCount : (_formulaCount + 1);   //可能会有坐右对齐一个空项
            // The formula count, rounded up to even, is added directly, so 20 formulas put the
            // material start at 26.
            pageMaterialStart = pageFormulaStart + ___total1;
            // Materials add half their count, rounded up, so 12 gives 6. Then 26 + 6 = 32, and the
            // total is rounded up to even so the last pair is complete.
            int ___total2 = _materialCount % 2 == 0 ? _materialCount / 2 : (_materialCount / 2 + 1);
            int ____total3 = pageMaterialStart + ___total2;
            pageTotal = (____total3 % 2 == 0 ? ____total3 : (____total3 + 1));
        }

        public void SetViewState(YueLiProduceViewState viewState)
        {
            // Stores the state before switching. A state with no case, such as None, leaves every
            // sub-view as it was.
            CurViewState = viewState;
            switch (viewState)
            {
                case YueLiProduceViewState.PreAnim:
                    MuLuView.SetVisibility(false);
                    FormulaView.SetVisibility(false);
                    MaterialView.SetVisibility(false);
                    break;
                case YueLiProduceViewState.MuLu:
                    MuLuView.SetVisibility(true);
                    FormulaView.SetVisibility(false);
                    MaterialView.SetVisibility(false);
                    break;
                case YueLiProduceViewState.Formula:
                    MuLuView.SetVisibility(false);
                    FormulaView.SetVisibility(true);
                    MaterialView.SetVisibility(false);
                    break;
                case YueLiProduceViewState.Material:
                    MuLuView.SetVisibility(false);
                    FormulaView.SetVisibility(false);
                    MaterialView.SetVisibility(true);
                    break;
            }
        }

        protected override void OnClose()
        {
            //启用相机
            CameraManager.Instance.GestureDetector.AvoidJoyMode = true;
            // The common view opened with this window is closed with it, and the reference is
            // dropped.
            if (mCommonView != null)
            {
                mCommonView.CloseWindow();
                mCommonView = null;
            }
            // Stops any book movie still playing.
            TMMoviePlayer.StopMovie();
        }
        protected override void OnVisible()
        {
            base.OnVisible();
            // The scene camera is off while the book is visible and back on when the book is
            // hidden.
            CameraManager.Instance.SetActive(false);
        }
        protected override void OnInvisible()
        {
            base.OnInvisible();
            CameraManager.Instance.SetActive(true);
        }

        public void OnClickLeftPageButton()
        {
            // Stops at the first pair. The pair changes before the turn event is raised, so the
            // event's handler draws the new pair.
            if (currPagePair == 1) return;
            --currPagePair;
            UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTureFan2", 0.15f, 0.7f);
        }

        public void OnClickRightPageButton()
        {
            // Stops when the right page of the current pair is the last page; with pageTotal 32
            // that is pair 16.
            if (currPagePair * 2 == pageTotal) return;
            ++currPagePair;
            UIEventCenter.Instance.Execute((int)EventType.ShiLiMovie, "YL_PageTure2", 0.15f, 0.7f);
        }

        public void PlayShiLiMovie(EventObject obj)
        {
            var param = obj as DefaultEventObject;
            // Expects exactly the three arguments the page-turn calls pass (a movie name and two
            // floats); any other count is ignored.
            if (param.Param.Length != 3) return;

            string _movieName = (string)param.Param[0];
            float _armature = (float)param.Param[1];
            CurMovie = _movieName;

            // Binds the movie texture to the book image. It ends with the static backing shown and
            // all sections hidden until ShowPagePair brings back the one for currPagePair.
            mTMImage_Book.SetVisibility(false);
            mTMImage_BookBeiTai.SetVisibility(true);
            mTMImage_Book.SetVisibility(true);
            mTMImage_Book.BindMovieTextrue();
            mTMImage_BookBeiTai.SetVisibility(false);
            SetViewState(YueLiProduceViewState.PreAnim);

            mTMImage_Book.SetVisibility(false);
            mTMImage_BookBeiTai.SetVisibility(true);

            ShowPagePair();
        }

        public void RedDotJiangLiHandler(int type, RedDotItem redDotItem)
        {
            // Type codes 100031, 100032 and 100033 set the red dot on the reward, field-guide and
            // letter tabs to the item's active flag. Other codes change nothing.
            if (type == 100031)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EReward,redDotItem.IsActive);
                }
            }
            else if (type == 100032)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.EFieldGuide, redDotItem.IsActive);
                }
            }
            else if (type == 100033)
            {
                if (mCatalogItemTabUIView != null)
                {
                    mCatalogItemTabUIView.SetTabRedDotVisibility(CatalogItemTabUIView.ECatalogType.ELetter, redDotItem.IsActive);
                }
            }
        }
    }
}
