/*
 * A collapsible group in the letter screen's left column. It has a header with an icon, a title
 * and a 'new' marker, each in normal and selected variants, plus a vertical box holding one
 * LetterListItemView per letter. SetData creates child views for the group's items and hands each
 * one its LetterListItemData; UpdateView then redraws the header and every child. Selecting the
 * group shows the selected header and expands the child box, while deselecting shows the normal
 * header and collapses it. Header clicks go out through OnClickEvent; child clicks first refresh
 * this group's marker and then go out through OnClickListItemEvent with both views.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic {
	/// <summary>
	/// 书信界面中的左侧大标签容器控件
	/// 管理多个子标签(LetterListItemView)
	/// 执行设置列表数据后的布局和跟新显示
	/// </summary>
	public class LetterListView : UIView {
		//点击回调
		public Action<LetterListView> OnClickEvent;
		//点击Letter子项回调
		public Action<LetterListView, LetterListItemView> OnClickListItemEvent;
		//大SubTab预制提示路径
		public const string UI_PATH_FILENAME = "/Game/UI/YueLi/Letter/Letter_List";
        public YueLiEntryData mEntryData;
        //LETTERS数据
        public LetterListData mLetterListData;
		//新提示根容器控件
		public CanvasPanel mNewTipCanvasPanel;
		//常态根面板UI容器控件
		public CanvasPanel mNormalCanvasPanel;
		//常态分类图标控件
		public TMImage mNormalTypeIconImage;
		//常态名称文本块控件
		public TMTextBlock mNormalNameTextBlock;
		//选中根容器控件
		public CanvasPanel mSelectedCanvasPanel;
		//选中分类图标控件
		public TMImage mSelectedTypeIconImage;
		//选中名称文本块控件
		public TMTextBlock mSelectedNameTextBlock;
		//需监听的点击按钮
		public TMButton mClickButton;
		//Letter内垂直包裹控件
		public VerticalBox mLetterVerticalBox;
		//下标
		public int mIndex;

		public int Index {
	        get { return mIndex; }
	        set { mIndex = value; }
		}

		//缓存Letter显示列表
		public List<LetterListItemView> mLetterListItemList = new List<LetterListItemView>();

		//记录LetterListView是否被选中
		public bool WhetherSelected = false;

		/// <summary>
		/// As in LetterListItemView, the entry data is taken from YueLiEntryModule once. If the
		/// module or a named widget is missing, the matching field stays null.
		/// </summary>
		public LetterListView(int index) {
            YueLiEntryModule mYueLiEntryModule = ModuleManager.Instance.GetUILogic<YueLiEntryModule>();
            if (mYueLiEntryModule != null) {
                mEntryData = mYueLiEntryModule.GetData();
            }
            mIndex = index;
			mMainWindow = LoadUI(GetUIPath(), false);
			if (mMainWindow != null) {

				mNewTipCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_NewTip") as CanvasPanel;
				mNormalCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Normal") as CanvasPanel;
				mNormalTypeIconImage = mMainWindow.GetWidgetByName("TMImage_SelectedTypeIcon") as TMImage;
				mNormalNameTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Normal") as TMTextBlock;
				mSelectedCanvasPanel = mMainWindow.GetWidgetByName("CanvasPanel_Selected") as CanvasPanel;
				mSelectedTypeIconImage = mMainWindow.GetWidgetByName("TMImage_NormalTypeIcon") as TMImage;
				mSelectedNameTextBlock = mMainWindow.GetWidgetByName("TMTextBlock_Selected") as TMTextBlock;
				mClickButton = mMainWindow.GetWidgetByName("TMButton_Click") as TMButton;
				if(mClickButton != null){
					mClickButton.OnClick = ()=>{
						if(OnClickEvent != null){
							OnClickEvent(this);
						}
					};
				}
				mLetterVerticalBox = mMainWindow.GetWidgetByName("VerticalBox_Item") as VerticalBox;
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
		public void SetData(LetterListData letterListData) {
            // SetLetterListItemCount appends child views and returns the whole cache, so child i
            // receives item i of letterListItemDataList. For a group of 3 letters on an empty
            // cache, views 0..2 get items 0..2.
            mLetterListData = letterListData;
            int count = letterListData.GetLetterListItemDataCount();
            List<LetterListItemView> letterItemViewList = SetLetterListItemCount(count);
            for (int i = 0; i < letterItemViewList.Count; i++) {
                letterItemViewList[i].SetData(letterListData.letterListItemDataList[i]);
            }

            UpdateView();
		}
		/// <summary>
		/// 获取数据，供父控件使用
		/// </summary>
		public LetterListData GetData() {
			return mLetterListData;
		}

		/// <summary>
		/// 更新显示LetterListView
		/// </summary>
		public void UpdateView() {
			if (mLetterListData != null) {
				// The header icon comes from the group's bookKnowledgeVO.Picture and the title
				// from title. Both normal and selected widgets get the same values, so switching
				// selection needs no redraw of icon or text.
				SetTypeIcon (mLetterListData.bookKnowledgeVO.Picture);
				SetTitle (mLetterListData.title);
				SetSelect (mLetterListData.isSelected);

                // The marker is recomputed from the children's data before the children redraw; it
                // does not depend on their widgets.
                SetNewTipActive(HasNewChild());
                
				for (int i = 0; i < mLetterListItemList.Count; i++) {
					mLetterListItemList [i].UpdateView ();
				}
			}
		}
	
        /// <summary>
        ///判断是否有新按钮
        /// </summary>
		public bool HasNewChild()
		{
            // The result is true if at least one child's book is still in the entry data's new
            // list. The loop has no early exit, and null children or null data are skipped, so an
            // empty group yields false.
            bool EdgHasNewButton = false;
			for (int i = 0; i < mLetterListItemList.Count; i++) {
                if (mLetterListItemList[i] != null) {
                    LetterListItemData leterListItemData = mLetterListItemList[i].GetData();
                    if (leterListItemData != null) {
                        if (mEntryData.newAddBookKnowledgeList.Contains(leterListItemData.bookKnowledgeVO))
                        {
                            EdgHasNewButton = true;
                        }
                    }
                }
			}
            return EdgHasNewButton;
		}

        /// <summary>
        /// 设置常态根面板UI容器是否显示
        /// </summary>
        public void SetNormalCanvasPanelActive(bool active) {
			if (mNormalCanvasPanel != null) {
				mNormalCanvasPanel.SetVisibility(active);
			}
		}
		/// <summary>
		/// 设置选中根容器控件是否显示
		/// </summary>
		public void SetSelectedCanvasPanelActive(bool active) {
			if (mSelectedCanvasPanel != null) {
				mSelectedCanvasPanel.SetVisibility(active);
			}
		}
		/// <summary>
		/// 设置常态分类图标
		/// </summary>
		public void SetNormalTypeIcon(string pathFilename) {
			if (mNormalTypeIconImage != null) {
				mNormalTypeIconImage.SetSprite(pathFilename, false, false, 1f);
            }
        }
		/// <summary>
		/// 设置选中分类图标
		/// </summary>
		public void SetSelectedTypeIcon(string pathFilename) {
			if (mSelectedTypeIconImage != null) {
				mSelectedTypeIconImage.SetSprite(pathFilename, false, false, 1f);
            }
        }
		/// <summary>
		/// 同时设置选中分类图标和常态分类图标
		/// </summary>
		public void SetTypeIcon(string pathFilename) {
			SetNormalTypeIcon (pathFilename);
			SetSelectedTypeIcon (pathFilename);
		}
		/// <summary>
		/// 设置常态名称文字
		/// </summary>
		public void SetNormalNameText(string name) {
			if (mNormalNameTextBlock != null) {
				mNormalNameTextBlock.text = name;
			}
		}
		/// <summary>
		/// 设置选中名称文字
		/// </summary>
		public void SetSelectedNameText(string name) {
			if (mSelectedNameTextBlock != null) {
				mSelectedNameTextBlock.text = name;
			}
		}
		/// <summary>
		/// 同时设置选中名称文字和常态名称文字
		/// </summary>
		public void SetTitle(string title) {
			SetNormalNameText (title);
			SetSelectedNameText (title);
		}
		/// <summary>
		/// 设置是否选中
		/// </summary>
		public void SetSelect(bool active) {
            // The normal and selected panels are always set to opposite states. WhetherSelected
            // keeps the last value so callers can read it.
            WhetherSelected = active;
			SetNormalCanvasPanelActive (!active);
			SetSelectedCanvasPanelActive (active);
			SetVerticalBoxActive (active);
        }
		/// <summary>
		/// 设置包含子项垂直盒子是否显示
		/// </summary>
		public void SetVerticalBoxActive(bool active) {
			if (mLetterVerticalBox != null) {
				if (active) {
					mLetterVerticalBox.Visibility = UIVisibility.SelfHitTestInvisible;
				} else {
					mLetterVerticalBox.Visibility = UIVisibility.Collapsed;
				}
			}
		}
        
		/// <summary>
		/// 清理菜单信息
		/// </summary>
		public void ClearLetterListItem() {
            // Empties the box's widgets and the cache together, which keeps the indices of
            // mLetterListItemList aligned with the box's children.
            mLetterVerticalBox.ClearChildren();
            mLetterListItemList.Clear();
        }
		/// <summary>
		/// 设置LetterListItemView数量
		/// </summary>
		public List<LetterListItemView> SetLetterListItemCount(int count) {
			// Adds count new views after any existing ones rather than resizing the list. Each new
			// view's index is its position within this call (0..count-1), and its click is routed
			// to OnClickLetterItem.
			for(int i = 0 ;i<count;i++){
				LetterListItemView letterListItemView = new LetterListItemView(i);
				letterListItemView.OnClickEvent = OnClickLetterItem;

				//AddChild
                mLetterVerticalBox.AddChild(letterListItemView.MainWindow);

				mLetterListItemList.Add(letterListItemView);
			}
			return mLetterListItemList;
		}
		/// <summary>
		/// 获取LetterListItemView
		/// </summary>
		public LetterListItemView GetLetterListItemView(int index) {
			// Returns null for an index outside the cache instead of throwing.
			if(TMTools.CheckListBound(mLetterListItemList,index)){
				return mLetterListItemList[index];
			}
			return null;
		}
		/// <summary>
		/// 被点击回调
		/// </summary>
		public void OnClickLetterItem(LetterListItemView letterListItemView) {
            // This runs from the child's click after the child has called RemoveNewBookKnowledge,
            // so the recount sees that change.
            SetNewTipActive(HasNewChild());

            if (OnClickListItemEvent != null) {
				OnClickListItemEvent(this, letterListItemView);
			}
		}
		/// <summary>
		/// 设置选中某Letter子项
		/// </summary>
		public void SetSelectedLetterListItem(int index) {
            // Only the data changes here; the widgets follow on the next SetData or UpdateView.
            mLetterListData.SetSelectedIndex(index);
		}
		/// <summary>
		/// 设置新提示是否显示
		/// </summary>
		public void SetNewTipActive(bool active) {
			if (mNewTipCanvasPanel != null) {
                mNewTipCanvasPanel.SetVisibility(active);
            }
        }
    }
}
