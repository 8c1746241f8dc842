/*
 * Wraps one prefab widget that shows a letter entry as a background image plus a title, and
 * forwards its button's press and click to whoever subscribes. The constructor looks up the child
 * widgets by name once. SetData stores a LetterListItemData and redraws at once through
 * UpdateView, which decides visibility from the data's unlock flag. Every setter does nothing when
 * its child widget is missing, so a prefab without one of the named children still works.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
using System;

namespace AldaRix.GameLogic {
    /// <summary>
    /// 书信界面中的List中的Item图片控件
    /// 执行设置List数据后的更新显示
    /// </summary>
    public class LetterItemView {
        //按下回调
        public Action<LetterItemView, bool> OnPressEvent;
        //点击回调
        public Action<LetterItemView> OnClickEvent;
        //预制体根提示控件
        public PrefabWidget mPrefabWidge;
        //图片背景控件
        public TMImage mBackImage;
        //标题文本块控件
        public TMTextBlock mTitleTextBlock;
        //需监听的点击按钮
        public TMButton mClickButton;
        //LETTERS书信数据
        public LetterListItemData mLetterListItemData;
        //下标
        public int mIndex;

        public PrefabWidget PrefabWidgeProperty {
            get { return mPrefabWidge; }
            set { mPrefabWidge = value; }
        }

        public int Index {
            get { return mIndex; }
        }

        /// <summary>
        /// The index is stored as given and is only read back through Index. The press and click
        /// lambdas read the event fields when they fire, not when they are attached, so callbacks
        /// assigned after construction are still delivered. With a null prefab no widgets are found
        /// and the button is never wired.
        /// </summary>
        public LetterItemView(PrefabWidget prefabWidget, int index) {
            mPrefabWidge = prefabWidget;
            mIndex = index;
            if (prefabWidget != null) {
                mBackImage = prefabWidget.GetWidgetByName("TMImage_BG") as TMImage;
                mTitleTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_Title") as TMTextBlock;
                mClickButton = prefabWidget.GetWidgetByName("TMButton_Click") as TMButton;
                if (mClickButton != null) {
					mClickButton.OnPressed = (bool isPressed)=>{
						if(OnPressEvent != null){
                            OnPressEvent(this,isPressed);
						}
					};
					mClickButton.OnClick = ()=>{
						if(OnClickEvent != null){
							OnClickEvent(this);
						}
                    };
                }
            }
        }
        /// <summary>
        /// 设置数据，脏更新UI
        /// </summary>
        public void SetData(LetterListItemData letterListItemData) {
            mLetterListItemData = letterListItemData;
            UpdateView();
        }
        /// <summary>
        /// 获取数据，供父控件使用
        /// </summary>
        public LetterListItemData GetData() {
            return mLetterListItemData;
        }
        /// <summary>
        /// 更新显示LetterItemView
        /// </summary>
        public void UpdateView() {
            // The item is shown only when data exists and is unlocked. Locked data and null data
            // both hide the whole widget and blank the title, but neither touches the background
            // sprite, so the previous image stays set.
            if (mLetterListItemData != null) {
                if (mLetterListItemData.isUnlocked) {
                    SetActive(true);
                    SetBackImage(mLetterListItemData.bookKnowledgeVO.PreviewBlueprint);
                    SetTitleText(mLetterListItemData.bookKnowledgeVO.Entry);
                } else {
                    SetActive(false);
                    SetTitleText("");
                }
            } else {
                SetActive(false);
                SetTitleText("");
            }
        }
        /// <summary>
        /// 设置是否显示
        /// </summary>
        public void SetActive(bool active) {
            if (mPrefabWidge != null) {
                mPrefabWidge.SetVisibility(active);
            }
        }
        /// <summary>
        /// 设置背景图片
        /// </summary>
        public void SetBackImage(string pathFilename) {
            if (mBackImage != null) {
                mBackImage.SetSprite(pathFilename, false, true, 1f);
            }
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        public void SetTitleText(string text) {
            if (mTitleTextBlock != null) {
                mTitleTextBlock.text = text;
            }
        }
        /// <summary>
        /// 设置标题是否可见
        /// </summary>
        public void SetTitleTextVisible(bool show) {
            // Unlike SetActive, this hides only the title, and UpdateView never calls it.
            if (mTitleTextBlock != null) {
                mTitleTextBlock.SetVisibility(show);
            }
        }
    }
}
