/*
 * Wraps one handbook list entry built from a prefab. The constructor looks up each child widget by
 * its name and wires the enter button so that a click raises OnSelectedEvent with this entry's
 * index. Each setter then shows or hides, re-images, recolours or re-labels one widget. Monster,
 * character and discovery each have their own whole-section panel and open and closed sub-panels.
 * The caller decides which of these to show, because no setter hides the others. Each setter
 * checks its widget for null, so a widget the prefab lacks is silently skipped rather than
 * throwing.
 */
using System;
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class YueLiHandBookItemView
    {
        /// <summary>
        /// Raised only from the enter button's click, with the current mIndex. While it is null a
        /// click does nothing. Because it is a public field, plain assignment replaces any handler
        /// set earlier, while += adds to it.
        /// </summary>
        public Action<int> OnSelectedEvent;//显示详情

        //buttons
        public TMButton mEnterButton;

        /// <summary>
        /// Each widget field below is null if the prefab had no widget of that name, or if that
        /// widget is not of the field's type, because the lookups use an as cast.
        /// </summary>
        public CanvasPanel mMonsterCanvasPanel;//怪物
        public CanvasPanel mMonsterOpenCanvasPanel;//已解锁怪物
        public TMImage mMonsterIconImage;//怪物图片
        public TMTextBlock mMonsterNameTextBlock;//怪物名称
        public TMTextBlock mMonsterLevelTextBlock;//怪物等级
        public ProgressBar mMonsterProgressBar;//怪物进度条
        public TMImage mMonsterShadowImage;//怪物图片阴影
        public CanvasPanel mMonsterCloseCanvasPanel;//未解锁怪物

        public CanvasPanel mCharacterCanvasPanel;//雇佣兵
        public CanvasPanel mCharacterOpenCanvasPanel;//已解锁雇佣兵
        public TMImage mCharacterIconImage;//雇佣兵图片
        public TMTextBlock mCharacterNameTextBlock;//雇佣兵名字
        public CanvasPanel mCharacterCloseCanvasPanel;//未解锁雇佣兵
        public TMImage mCharacterShadowImage;//雇佣兵图片阴影

        public CanvasPanel mDiscoveryCanvasPanel;//发现
        public CanvasPanel mDiscoveryOpenCanvasPanel;//已解锁发现
        public TMImage mDiscoveryIconImage;//发现图标
        public TMTextBlock mDiscoveryNameTextBlock;//发现名称
        public CanvasPanel mDiscoveryCloseCanvasPanel;//未解锁发现

        public TMImage mSelectImage;//选中图

        public CanvasPanel mTipsNewCanvasPanel;//可解锁
        public CanvasPanel mRedDotPanel;

        /// <summary>
        /// Set by the constructor and read by the click handler at click time, not captured as a
        /// copy. Changing this public field later therefore changes the index the click reports.
        /// </summary>
        public int mIndex = 0;

        /// <summary>
        /// Normally changed through SetSelect, which keeps the select image in step. Writing the
        /// field directly leaves the image unchanged.
        /// </summary>
        public bool mIsSelected = false;


        /// <summary>
        /// Read-only view of mIndex, the value handed to OnSelectedEvent.
        /// </summary>
        public int Index
        {
            get { return mIndex; }
        }

        /// <summary>
        /// Mirrors mIsSelected. It reflects SetSelect calls but not SetSelectImageActive calls.
        /// </summary>
        public bool IsSelected
        {
            get { return mIsSelected; }
        }

        /// <summary> 构造函数 </summary>
        public YueLiHandBookItemView(PrefabWidget prefabWidget, int index)
        {
            // The index is stored even when prefabWidget is null, so Index stays valid for an
            // entry with no widgets.
            mIndex = index;
            // With a null prefab every widget field stays null, and every setter in this class
            // becomes a no-op.
            if (prefabWidget != null)
            {
                mEnterButton = prefabWidget.GetWidgetByName("TMButton_Enter") as TMButton;
                if (mEnterButton != null)
                {
                    // The lambda captures this, so it reads the current OnSelectedEvent and mIndex
                    // on each click. A handler attached after construction is still called.
                    mEnterButton.OnClick = () =>
                    {
                        if (OnSelectedEvent != null)
                        {
                            OnSelectedEvent(mIndex);
                        }
                    };
                }

                // The lookup strings must match the prefab's widget names exactly. A mismatch
                // yields a null field and a setter that quietly does nothing.
                mMonsterCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_Monster") as CanvasPanel;
                mMonsterOpenCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_MonsterOpen") as CanvasPanel;
                mMonsterIconImage = prefabWidget.GetWidgetByName("TMImage_MonsterIcon") as TMImage;
                mMonsterNameTextBlock = prefabWidget.GetWidgetByName("TMImage_MonsterName") as TMTextBlock;
                mMonsterLevelTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_MonsterLevel") as TMTextBlock;
                mMonsterProgressBar = prefabWidget.GetWidgetByName("TMProgressBar_Monster") as ProgressBar;
                mMonsterCloseCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_MonsterClose") as CanvasPanel;
                mMonsterShadowImage = prefabWidget.GetWidgetByName("TMImage_MonsterShadow") as TMImage;

                mCharacterCanvasPanel= prefabWidget.GetWidgetByName("CanvasPanel_Character") as CanvasPanel;
                mCharacterOpenCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_CharacterOpen") as CanvasPanel;
                mCharacterIconImage = prefabWidget.GetWidgetByName("TMImage_CharacterIcon") as TMImage;
                mCharacterNameTextBlock = prefabWidget.GetWidgetByName("TMImage_CharacterName") as TMTextBlock;
                mCharacterCloseCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_CharacterClose") as CanvasPanel;
                mCharacterShadowImage = prefabWidget.GetWidgetByName("TMImage_CharacterShadow") as TMImage;

                mDiscoveryCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_Discovery") as CanvasPanel;
                mDiscoveryOpenCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_DiscoveryOpen") as CanvasPanel;
                mDiscoveryIconImage = prefabWidget.GetWidgetByName("TMImage_DiscoveryIcon") as TMImage;
                mDiscoveryNameTextBlock = prefabWidget.GetWidgetByName("TMTextBlock_DiscoveryName") as TMTextBlock;
                mDiscoveryCloseCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_DiscoveryClose") as CanvasPanel;

                mTipsNewCanvasPanel = prefabWidget.GetWidgetByName("CanvasPanel_TipsNew") as CanvasPanel;

                // The red-dot lookup uses its own widget name, so SetRedDotActive works only on
                // prefabs that contain that panel.
                mRedDotPanel = prefabWidget.GetWidgetByName("CanvasPanel_CommitRedPoint1") as CanvasPanel;

                mSelectImage = prefabWidget.GetWidgetByName("TMImage_Select") as TMImage;
            }
        }

        #region 怪物

        /// <summary> 设置怪物 </summary>
        public void SetMonsterCanvasPanelActive(bool active)
        {
            if (mMonsterCanvasPanel != null)
            {
                // Only the first argument varies across this class's SetVisibility calls. Every
                // call passes false for the other two.
                mMonsterCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary> 设置已解锁怪物 </summary>
        public void SetMonsterOpenCanvasPanelActive(bool active)
        {
            if (mMonsterOpenCanvasPanel != null)
            {
                mMonsterOpenCanvasPanel.SetVisibility(active, false, false);
            }
        }
        /// <summary> 设置怪物图片 </summary>
        public void SetMonsterIcon(string pathFilename)
        {
            if (mMonsterIconImage != null)
            {
                // Monster and character sprites are loaded with flags false, true. Discovery icons
                // use true, false, so copying one setter to another changes how the sprite is
                // applied.
                mMonsterIconImage.SetSprite(pathFilename, false, true, 1.0f);
            }
        }

        public void SetMonsterIconColor(Color color)
        {
            if (mMonsterIconImage != null)
            {
                // The colour is written straight to the image, with no null check needed on a
                // struct colour. It stays until another colour is set.
                mMonsterIconImage.color = color;
            }
        }

        public void SetMonsterShadowIcon(string pathFilename)
        {
            if (mMonsterShadowImage != null)
            {
                // The shadow image is filled separately from the main icon, so a caller switching
                // an entry must update both.
                mMonsterShadowImage.SetSprite(pathFilename, false, true, 1.0f);
            }
        }


        public void SetMonsterShadowIconColor(Color color)
        {
            if (mMonsterShadowImage != null)
            {
                mMonsterShadowImage.color = color;
            }
        }

        /// <summary> 设置怪物名字 </summary>
        public void SetMonsterName(string name,string strNameColor="")
        {
            if (mMonsterNameTextBlock != null)
            {
                // The text is always replaced, but the colour changes only when strNameColor is
                // non-empty. For example, SetMonsterName("A") after an earlier call with a colour
                // keeps that earlier colour.
                mMonsterNameTextBlock.text = name;
                if (!string.IsNullOrEmpty(strNameColor))
                {
                    mMonsterNameTextBlock.SetColor(strNameColor);
                }
            }
        }
        /// <summary> 设置怪物等级 </summary>
        public void SetMonsterLevel(int level)
        {
            if (mMonsterLevelTextBlock != null)
            {
                // The localized "Knowledge1" string is used as the format, with level as argument
                // {0}. If that string has no {0} placeholder, the level is not shown at all. For
                // example, with a format containing {0}, level 12 is substituted there.
                mMonsterLevelTextBlock.text = string.Format(Global.GetLang("Knowledge1"), level);
            }

        }

        /// <summary> 设置未解锁怪物 </summary>
        public void SetMonsterCloseCanvasPanelActive(bool active)
        {
            if (mMonsterCloseCanvasPanel != null)
            {
                mMonsterCloseCanvasPanel.SetVisibility(active, false, false);
            }
        }
        #endregion

        #region 雇佣兵
        /// <summary> 设置雇佣兵 </summary>
        public void SetCharacterCanvasPanelActive(bool active)
        {
            if (mCharacterCanvasPanel != null)
            {
                mCharacterCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary> 设置已解锁雇佣兵 </summary>
        public void SetCharacterOpenCanvasPanelActive(bool active)
        {
            if (mCharacterOpenCanvasPanel != null)
            {
                mCharacterOpenCanvasPanel.SetVisibility(active, false, false);
            }
        }
        /// <summary>设置雇佣兵图片 </summary>
        public void SetCharacterIcon(string pathFilename)
        {
            if (mCharacterIconImage != null)
            {
                mCharacterIconImage.SetSprite(pathFilename, false, true, 1.0f);
            }
        }
        /// <summary>设置雇佣兵名字</summary>
        public void SetCharacterName(string name, string strNameColor="")
        {
            if (mCharacterNameTextBlock != null)
            {
                // Same rule as the monster name: omitting strNameColor leaves whatever colour the
                // text block already had.
                mCharacterNameTextBlock.text = name;
                if (!string.IsNullOrEmpty(strNameColor))
                {
                    mCharacterNameTextBlock.SetColor(strNameColor);
                }
            }
        }
        /// <summary> 设置未解锁雇佣兵 </summary>
        public void SetCharacterCloseCanvasPanelActive(bool active)
        {
            if (mCharacterCloseCanvasPanel != null)
            {
                mCharacterCloseCanvasPanel.SetVisibility(active, false, false);
            }
        }

        public void SetCharacterShadowIcon(string pathFilename)
        {
            if (mCharacterShadowImage != null)
            {
                // The character shadow image mirrors the monster shadow setters, with the same
                // sprite flags as the character icon.
                mCharacterShadowImage.SetSprite(pathFilename, false, true, 1.0f);
            }
        }

        public void SetCharacterShadowIconColor(Color color)
        {
            if (mCharacterShadowImage != null)
            {
                mCharacterShadowImage.color = color;
            }
        }

        #endregion

        #region 发现
        /// <summary> 设置发现 </summary>
        public void SetDiscoveryCanvasPanelActive(bool active)
        {
            if (mDiscoveryCanvasPanel != null)
            {
                mDiscoveryCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary> 设置已解锁发现 </summary>
        public void SetDiscoveryOpenCanvasPanelActive(bool active)
        {
            if (mDiscoveryOpenCanvasPanel != null)
            {
                mDiscoveryOpenCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary> 设置发现图片 </summary>
        public void SetDiscoveryIcon(string pathFilename)
        {
            if (mDiscoveryIconImage != null)
            {
                // Discovery icons use sprite flags true, false, unlike the false, true used for
                // monster and character images.
                mDiscoveryIconImage.SetSprite(pathFilename, true, false, 1.0f);
            }
        }

        /// <summary> 设置发现名字 </summary>
        public void SetDiscoveryName(string name)
        {
            if (mDiscoveryNameTextBlock != null)
            {
                // Discovery names take no colour argument, so their text keeps the colour the
                // prefab or earlier code gave it.
                mDiscoveryNameTextBlock.text = name;
            }
        }


        /// <summary> 设置未解锁发现 </summary>
        public void SetDiscoveryCloseCanvasPanelActive(bool active)
        {
            if (mDiscoveryCloseCanvasPanel != null)
            {
                mDiscoveryCloseCanvasPanel.SetVisibility(active, false, false);
            }
        }

        #endregion

        /// <summary> 设置new </summary>
	    public void SetTipsNewActive(bool active)
        {
            if (mTipsNewCanvasPanel != null)
            {
                // Shows or hides the "new" tip panel independently of the red dot and of the
                // selection image.
                mTipsNewCanvasPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary> 设置红点 </summary>
	    public void SetRedDotActive(bool active)
        {
            // If the prefab has no CanvasPanel named "CanvasPanel_CommitRedPoint1", this does
            // nothing.
            if (mRedDotPanel != null)
            {
                mRedDotPanel.SetVisibility(active, false, false);
            }
        }

        /// <summary> 设置选择 </summary>
        public void SetSelect(bool isSelected)
        {
            // The state is stored first, then the image is set from it, so IsSelected and the
            // select image agree after this call.
            mIsSelected = isSelected;
            SetSelectImageActive(mIsSelected);
        }

        public void SetSelectImageActive(bool active)
        {
            // Calling this directly changes only the image. mIsSelected keeps its old value, so
            // IsSelected can then disagree with what is shown.
            if (mSelectImage != null)
            {
                mSelectImage.SetVisibility(active, false, false);
            }
        }

        public void SetMonsterProgress(float progress)
        {
            if (mMonsterProgressBar != null)
            {
                // The value is assigned as given, with no clamping here. The accepted range is
                // whatever the ProgressBar itself enforces, so callers should pass a value already
                // scaled to it.
                mMonsterProgressBar.value = progress;
            }
        }
    }
}
