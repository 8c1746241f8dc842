/*
 * A child entry of the letter list that loads its own UI from UI_PATH_FILENAME. It shows a
 * letter's title in both a normal and a selected text block, along with a selected highlight and a
 * 'new' marker. On construction it captures the YueLiEntryData and the MoXi component id from
 * their modules, when those modules exist; SetData then stores the item and redraws. The 'new'
 * marker follows the entry data's newAddBookKnowledgeList, except for the item whose ID equals
 * MoXiSpecialPara, which also follows the MoxiLetter red dot. A click clears the item's new state
 * before OnClickEvent is raised.
 */
using AldaRix.GameFramework;
using PELLAREX;
using System;

namespace AldaRix.GameLogic {
	public class LetterListItemView : UIView {
		//点击回调
		public Action<LetterListItemView> OnClickEvent;
		//小SubTab预制提示路径
		public const string UI_PATH_FILENAME = "/Game/UI/YueLi/Letter/Letter_ListItem";
        public YueLiEntryData mEntryData;
		//LETTERS子界面数据
		public LetterListItemData mLetterListItemData;
        /// <summary>
        /// Read once in the constructor; it stays 0 when MoXiMainModule is absent.
        /// </summary>
        public int MoXiSpecialPara;//魔晰界面用于显示红点
		//新提示根容器控件
		public CanvasPanel mNewTipCanvasPanel;
		//普通标题文本块控件
		public TextBlock mNormalTitleTextBlock;
		//选中根容器控件
		public CanvasPanel mSelectedCanvasPanel;
		//选中标题文本块控件
		public TextBlock mSelectedTitleTextBlock;
		//需监听的点击按钮
		public TMButton mClickButton;
		//下标
		public int mIndex;

		public int Index { get { return mIndex; } 
		}

		public LetterListItemView(int index) {
            YueLiEntryModule mYueLiEntryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (mYueLiEntryModule != null) {
                mEntryData = mYueLiEntryModule.GetData();
            }
            MoXiMainModule mMoXiMainModule = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
            if (mMoXiMainModule != null){
                MoXiSpecialPara =mMoXiMainModule.getCompID();
            }

            mIndex = index;
            mMainWindow = LoadUI(GetUIPath(), false);
			if (mMainWindow != null) {
				mNewTipCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_NewTip") as CanvasPanel;
				mNormalTitleTextBlock = mMainWindow.GetWidgetByName("TextBlock_Title") as TextBlock;
				mSelectedCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Selected") as CanvasPanel;
				mSelectedTitleTextBlock = mMainWindow.GetWidgetByName("TextBlock_TextSelected") as TextBlock;
				mClickButton = mMainWindow.GetWidgetByName("TMButton_Click") as TMButton;
				if(mClickButton != null){
					// The order matters here. The book's ID goes to RemoveNewBookKnowledge before
					// OnClickEvent runs, so a parent that recounts its own marker inside the
					// callback, as LetterListView.OnClickLetterItem does, already sees that
					// change. For the MoXi item the red dot is switched off instead of the tip
					// being hidden directly.
					mClickButton.OnClick = ()=>{
                        mEntryData.RemoveNewBookKnowledge(mLetterListItemData.bookKnowledgeVO.ID);
                        
                        if (mLetterListItemData != null && mLetterListItemData.bookKnowledgeVO.ID == MoXiSpecialPara) {
                            RedDotModule.Instance.SetRedDotActive(RedDotId.MoxiLetter,false);
                        }else    SetNewTipActive (false);
                        if(OnClickEvent != null){
							OnClickEvent(this);
						}
					};
				}
			}
		}
		/// <summary>
		/// 获取与其相匹配的UI路径
		/// </summary>
		public override string GetUIPath() {
			return UI_PATH_FILENAME;
		}
		
		/// <summary>
		/// 设置数据，脏更新UI
		/// </summary>
		public void SetData(LetterListItemData letterListItemData) {
			mLetterListItemData = letterListItemData;
            // Only the MoXi item registers for the red dot, and it registers again on every
            // SetData call that carries such data.
            if (mLetterListItemData != null && mLetterListItemData.bookKnowledgeVO.ID == MoXiSpecialPara) {
                RegRedDotEvent(RedDotId.MoxiLetter, RedDotHandler,true);
            }
			UpdateView();
		}
		/// <summary>
		/// 获取数据，供父控件使用
		/// </summary>
		public LetterListItemData GetData() {
			return mLetterListItemData;
		}

		/// <summary>
		/// 更新显示LetterListItemView
		/// </summary>
		public void UpdateView() {
			if (mLetterListItemData != null) {
				if (mLetterListItemData.isUnlocked) {
                    // Contains compares the bookKnowledgeVO object using the list's equality, not
                    // the ID used on click.
                    if (mEntryData.newAddBookKnowledgeList.Contains(mLetterListItemData.bookKnowledgeVO))
                    {
                        SetNewTipActive(true);//书籍是否已阅读 
                    }else
                    {
                        SetNewTipActive(false);//书籍是否已阅读
                    }
                    SetSelectActive (mLetterListItemData.isSelected);
					SetTitle (mLetterListItemData.text);
                }
                else {
                    SetTitle (Global.GetLang("KnowledgeLocked_Level"));

                }
			}
		}

		/// <summary>
		/// For the MoXi item, this copies the red dot's active state onto the new marker; the type
		/// argument is ignored.
		/// </summary>
		public void RedDotHandler(int type,RedDotItem redDotItem)
		{
			if (mNewTipCanvasPanel != null) {
				mNewTipCanvasPanel.SetVisibility(redDotItem.IsActive);
			}
		}

        /// <summary>
        /// 设置是否显示选中
        /// </summary>
        public void SetSelectActive(bool active) {
			if (mSelectedCanvasPanel != null) {
				mSelectedCanvasPanel.SetVisibility(active);
			}
		}
		/// <summary>
		/// 设置普通状态的标题
		/// </summary>
		public void SetNormalTitleText(string text) {
			if (mNormalTitleTextBlock != null) {
				mNormalTitleTextBlock.text = text;
			}
		}
		/// <summary>
		/// 设置选中状态的标题
		/// </summary>
		public void SetSelectecTitleText(string text) {
			if (mSelectedTitleTextBlock != null) {
				mSelectedTitleTextBlock.text = text;
			}
		}
		/// <summary>
		/// 设置同时设置选中状态的标题和设置普通状态的标题
		/// </summary>
		public void SetTitle(string title) {
			SetNormalTitleText(title);
			SetSelectecTitleText(title);
		}
		/// <summary>
		/// 设置是否显示新提示
		/// </summary>
		public void SetNewTipActive(bool active) {
			if (mNewTipCanvasPanel != null) {
                mNewTipCanvasPanel.SetVisibility(active);
			}
		}
	}
}
