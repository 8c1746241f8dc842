/*
 * Binds one menu entry, described by a SystemUIVO, to widgets in a shared prefab, and keeps their
 * visibility in line with whether the entry is open. It finds the widgets by the entry's
 * WidgetName plus fixed prefixes. Initialize must run first: it stores the VO, wires the button
 * and calls UpdateView, which sets isOpened. A click then either goes to the callback registered
 * through RegisterClickEvent or, for a locked entry, asks SystemOpen to report the locked state.
 * Each setter skips widgets the prefab lacks.
 */
namespace AldaRix.GameLogic
{
    using System;
    using AldaRix.GameFramework;
    using ZalbeRia;
    using PELLAREX;

    public class MenuBoxItemView
    {
        public TMImage iconImage;
        public TMImage lockImage;
        public TMButton button;
        public TMTextBlock normalNameTextBlock;
        public TMTextBlock lockedNameTextBlock;
        public TMImage hongDian;
        public bool isOpened = false;
        /// <summary>
        /// Holds a single callback, replaced by each RegisterClickEvent call, and invoked only
        /// while isOpened is true.
        /// </summary>
        public Action<MenuBoxItemView> OnClickEvent = null;
        public SystemUIVO mSystemUIVO = null;

        public void RegisterClickEvent(Action<MenuBoxItemView> action)
        {
            this.OnClickEvent = action;
        }

        public void Initialize(PrefabWidget prefabWidget, SystemUIVO systemUIVO)
        {
            mSystemUIVO = systemUIVO;
            string widgetName = systemUIVO.WidgetName;
            // Names are WidgetName with prefixes. For example, WidgetName "Bag" looks up "Bag",
            // "SuoBag", "BtnBag", "NameBag", "NamedBag" and "TMImage_RedPoint_Bag". A widget of
            // another type becomes null through the as cast.
            iconImage = prefabWidget.GetWidgetByName(widgetName) as TMImage;
            lockImage = prefabWidget.GetWidgetByName("Suo" + widgetName) as TMImage;
            button = prefabWidget.GetWidgetByName("Btn" + widgetName) as TMButton;
            normalNameTextBlock = prefabWidget.GetWidgetByName("Name" + widgetName) as TMTextBlock;
            lockedNameTextBlock = prefabWidget.GetWidgetByName("Named" + widgetName) as TMTextBlock;
            hongDian = prefabWidget.GetWidgetByName("TMImage_RedPoint_" + widgetName) as TMImage;

            if (button != null)
            {
                // The handler reads isOpened and mSystemUIVO at click time, so later UpdateView
                // calls change what a click does without rewiring the button.
                button.OnClick = delegate ()
                {
                    if (isOpened == true)
                    {
                        if (OnClickEvent != null)
                        {
                            OnClickEvent(this);
                        }
                        return;
                    }

                    // For a locked entry with a default view, the call with true is made for its
                    // side effect and its result is ignored. The lower-opened-view lookup runs
                    // only when DefaultViewID is 0 or less, and nothing happens if that lookup
                    // also gives 0 or less.
                    if (mSystemUIVO.DefaultViewID > 0)
                    {
                        SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId((UIViewID)mSystemUIVO.DefaultViewID), true);
                        return;
                    }
                    //加入点击中时未开放界面的事件回复
                    int viewId = Global.GetLowerOpenedView(mSystemUIVO.SystemID);
                    if (viewId > 0)
                    {
                        SystemOpen.IsGongNengOpend(viewId, true);
                        return;
                    }
                };
            }

            if (iconImage)
            {
                iconImage.SetSprite(ZalbeRia.AssetManager.GetValidAssetName(systemUIVO.IconPath));
            }
          

            if (normalNameTextBlock)
            {
                // Both labels get the same name text, so the locked and open states differ only in
                // which label is visible.
                normalNameTextBlock.text = systemUIVO.Name;
            }

            if (lockedNameTextBlock)
            {
                lockedNameTextBlock.text = systemUIVO.Name;
            }

            UpdateView();
        }

        public void UpdateView()
        {
            bool entryIsOpen = true;

            // A shielded entry is locked whatever its system state. Otherwise it is open when the
            // system behind its default view is open, or when Global.IsOpenSystem reports its
            // SystemID open.
            if (!SettingMapVO.IsEntryShield(mSystemUIVO.ID))
            {
                if ((mSystemUIVO.DefaultViewID > 0 && SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(((UIViewID)mSystemUIVO.DefaultViewID)))) || Global.IsOpenSystem(mSystemUIVO.SystemID))
                {
                    entryIsOpen = true;
                }
                else
                {
                    entryIsOpen = false;
                }
            }
            else
            {
                entryIsOpen = false;
            }

            // The two states are exact mirrors: open shows the icon and the normal name, locked
            // shows the lock image and the locked name.
            if (entryIsOpen == true)
            {
                isOpened = true;
                SetLockImageVisibility(UIVisibility.Hidden);
                SetIconImageVisibility(UIVisibility.SelfHitTestInvisible);
                SetNormalNameTextBlockVisibility(UIVisibility.SelfHitTestInvisible);
                SetLockedNameTextBlockVisibility(UIVisibility.Hidden);
            }
            else
            {
                isOpened = false;
                SetLockImageVisibility(UIVisibility.SelfHitTestInvisible);
                SetIconImageVisibility(UIVisibility.Hidden);
                SetNormalNameTextBlockVisibility(UIVisibility.Hidden);
                SetLockedNameTextBlockVisibility(UIVisibility.SelfHitTestInvisible);
            }
        }

        public void SetIconImageVisibility(UIVisibility visibility)
        {
            if (iconImage != null)
            {
                iconImage.Visibility = visibility;
            }
        }

        public void SetIconImagePath(string path)
        {
            if (iconImage != null)
            {
                iconImage.spriteName = path;
            }
        }

        public void SetLockImageVisibility(UIVisibility visibility)
        {
            if (lockImage != null)
            {
                lockImage.Visibility = visibility;
            }
        }

        public void SetNormalNameTextBlockVisibility(UIVisibility visibility)
        {
            if (normalNameTextBlock != null)
            {
                normalNameTextBlock.Visibility = visibility;
            }
        }

        public void SetLockedNameTextBlockVisibility(UIVisibility visibility)
        {
            if (lockedNameTextBlock != null)
            {
                lockedNameTextBlock.Visibility = visibility;
            }
        }

        /// <summary>
        /// Only the red-point image changes; the open or locked state is left alone.
        /// </summary>
        public void SetRedPointActive(bool active)
        {
            if (hongDian != null)
            {
                hongDian.SetVisibility(active);
            }
        }
    }


}
