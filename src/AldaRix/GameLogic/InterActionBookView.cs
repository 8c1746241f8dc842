/*
 * Shows a book interaction as a two-page spread. OnOpen binds the widgets, splits the InterActVO
 * text on '|' into pages and shows the spread that starts at page 0. The left and right buttons,
 * and a quick horizontal swipe on the drag image, move the spread by two pages, and Refresh
 * redraws the page numbers, the texts and the title visibility. The close button calls
 * FinishInterAction before closing, and OnClose then reports mID and mGoodsID to the
 * InterActionModule.
 */
using System;
using ZalbeRia;
using PELLAREX;
using Server.Data;
using AldaRix.Audio;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic 
{
	// 图书7界面
	public class InterActionBookView : UIView
	{
		public const int WORD_NUMBER = 300; 
		public TMTextBlock mAuthor;
		public TMTextBlock mTitle;
		public RichTextBlock mPreText;
		public RichTextBlock mPreText2;

		public RichTextBlock mNextText;
		public TMButton mCloseBtn;
		public TMTextBlock mPrePageNum;
		public TMTextBlock mNextPageNum;
		public InterActionModule mLogic;
		public TMButton mLeft;
		public TMButton mRight;
		public TMImage mDrag;
		public TMImage mLeteerBG;

		public string[] mBookContent ;
		/// <summary>
		/// Index of the first page of the shown spread. It starts at 0 and moves in steps of 2, so
		/// it stays even.
		/// </summary>
		public int mPageIndex;
		public int mPageCount;

		public float startTime;
        public Vector2 mStartPosition;
        public Vector2 mEndPosition;

		public bool mHasDrag = false;
        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = PrefabWidget.LoadUI("/Game/UI/InterAction/InterActionBook");
			mLogic = ModuleManager.Instance.GetUILogic<InterActionModule>();
            AddToViewport();
            mAuthor = mMainWindow.GetWidgetByName("_Author") as TMTextBlock;
            mTitle = mMainWindow.GetWidgetByName("_Title") as TMTextBlock;
            // mPreText and mPreText2 both show page mPageIndex, and mNextText shows page
            // mPageIndex + 1; Refresh decides which of the first two is visible.
            mPreText = mMainWindow.GetWidgetByName("_NextRichTextBlock") as RichTextBlock;
            mPreText2 = mMainWindow.GetWidgetByName("_NextRichTextBlock2") as RichTextBlock;

            mNextText = mMainWindow.GetWidgetByName("_PreRichTextBlock") as RichTextBlock;
            mCloseBtn = mMainWindow.GetWidgetByName("_CloseBtn") as TMButton;
			mPrePageNum = mMainWindow.GetWidgetByName("_PrePageNum") as TMTextBlock;
			mNextPageNum = mMainWindow.GetWidgetByName("_NextPageNum") as TMTextBlock;
			mLeft = mMainWindow.GetWidgetByName("_Left") as TMButton;
			mRight = mMainWindow.GetWidgetByName("_Right") as TMButton;
			mDrag = mMainWindow.GetWidgetByName("_Drag") as TMImage;
			mDrag = mMainWindow.GetWidgetByName("_Drag") as TMImage;
			mLeteerBG = mMainWindow.GetWidgetByName("LeteerBG") as TMImage;

            mDrag.OnDrag = (widget, screenSpacePosition, t, slotPosition) =>
			{
				mEndPosition = screenSpacePosition;
                mHasDrag = true;
			};

            // Clears the drag flag on each press, so a tap with no drag never turns a page.
            mDrag.OnPressDown = (screenSpacePosition, t, slotPosition) =>
			{
				startTime = Time.milliseconds;
				mStartPosition = screenSpacePosition;
                mHasDrag = false;
			};

            mDrag.OnPressUp = (widget, s, d) =>
			{

                // A swipe needs a drag, a release within 500 ms of the press, and more than 200
                // units between the press point and the last drag point. For example, a press at
                // (800, 300) and a last drag at (500, 310) are about 300 apart and x decreases, so
                // NextPage runs; moving right goes back a spread.
                if (mHasDrag && Time.milliseconds - startTime < 500f && Vector2.Distance(mStartPosition, mEndPosition) > 200)
				{
                    if (mStartPosition.x < mEndPosition.x)
                        PreviousPage();
                    else
                    {
                        NextPage();
                    }
				}
			};
			
			mCloseBtn.OnClick = ()=>
			{
				mLogic.FinishInterAction();
				CloseWindow();
			};

			if (paras.Length != 0) 
			{ 
				var config = (InterActVO)paras[0]; 
				string strBName = config.InteractTitle_Language;
 				mTitle.text = strBName; 
				// Each '|' starts a new page: "A|B|C" gives three pages, and text with no '|'
				// gives one page.
				mBookContent = config.GetInteractText().Split('|');
                mPageCount = mBookContent.Length;
              
                mPageIndex = 0;
				Refresh();
			}

			// These direct casts unbox, so paras[1] must be a boxed long and paras[2] a boxed int.
			// When they are not passed, both ids stay 0.
			if (paras.Length > 1)
			{
				mID = (long)paras[1];
				if (paras.Length > 2)
					mGoodsID = (int)paras[2];
			}

			mLeft.OnClick = ()=>
			{
				PreviousPage();
			};

			mRight.OnClick = ()=>
			{
				NextPage();
			};
        }

			
		public void NextPage()
		{
            // Stops when no later spread starts inside the book. With 5 pages the spreads start at
            // 0, 2 and 4, and at index 4 the test 4 >= 3 shows the tip. With 4 pages, index 2 is
            // already the last spread.
            if (mPageIndex >= mPageCount - 2)
			{
				Super.ShowTextTipMessage(Global.GetLang("InteractNpc_11"));
				return;
			}

            mPageIndex += 2;
            mPageIndex = mPageIndex < mPageCount ? mPageIndex : mPageCount - 2;

            Refresh();
		}

		public void PreviousPage()
		{
            if (mPageIndex == 0)
			{
				Super.ShowTextTipMessage(Global.GetLang("InteractNpc_10"));
				return;
			}

            mPageIndex -= 2;
            mPageIndex = mPageIndex >= 0 ? mPageIndex : 0;

            Refresh();
		}
		private void Refresh()
		{
            // Page numbers are 1-based. Index 2 of 5 pages shows "3/5" and "4/5"; index 4 of 5
            // leaves the second number blank because 6 > 5.
            mPrePageNum.text = Global.ToString_Region(mPageIndex + 1) + "/" + Global.ToString_Region(mPageCount);
            if (mPageIndex + 2 > mPageCount)
            {
                mNextPageNum.text = "";
            }else{
                mNextPageNum.text = Global.ToString_Region(mPageIndex + 2) + "/" + Global.ToString_Region(mPageCount);
            }
            mPreText.text = mBookContent[mPageIndex];
            mPreText2.text = mBookContent[mPageIndex];

            if(mPageIndex + 1 < mBookContent.Length)
				mNextText.text = mBookContent[mPageIndex + 1];
			else
				mNextText.text = "";

            // Only the first spread uses mPreText and shows the title; later spreads switch to
            // mPreText2.
            mPreText.SetVisibility(mPageIndex < 2);
            mPreText2.SetVisibility(mPageIndex >= 2);

            mTitle.SetVisibility(mPageIndex < 2);
            
		}

		protected override void OnClose() 
		{
			mLogic.OnInterActionCompleted(mID, mGoodsID);
		}

		public int mGoodsID = 0;
		public long mID = 0; 
	}
}
