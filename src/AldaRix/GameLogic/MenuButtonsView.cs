/*
 * Builds a scrollable strip of menu buttons from a container layout chosen by direction, and keeps
 * each button's selected or normal look in sync. The constructor loads and anchors the container,
 * then calls InitButtonList once for each usable entry, giving each button a dense index. A click
 * passes the button's tag and help data to ClickCallback, then SetButtonState highlights that
 * index. OnClickTab does the same from code. The constructor ends with SetButtonState(-1), which
 * starts every button unselected.
 */
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class MenuButtonsView
    {
        public PrefabWidget prefabWidget;

        public TMScrollBox mTMScrollBox_69;
        public TMGridCanvasPanel TMGridPanel;
        public List<PrefabWidget> ButtonList = new List<PrefabWidget>();
        public Dictionary<int, TMImage> Image_HongDianDic = new Dictionary<int, TMImage>();
        public IndexCallback ClickCallback;
        public System.Action mOnCloseAction;

        public MenuButtonDirection mMenuButtonDirection;

        /// <param name="transform_Parent">母画布</param>
        public MenuButtonsView(CanvasPanel transform_Parent, MenuButtonDirection menuButtonDirection, List<MenuButtonData> data, IndexCallback callback)
        {
            prefabWidget = PrefabWidget.LoadUI("/Game/UI/SystemUI/" + SystemUIView.WidgetRes[(int)menuButtonDirection], false, false);
            mMenuButtonDirection = menuButtonDirection;
            // If the layout fails to load, the constructor returns here, leaving the scroll box,
            // grid panel and ClickCallback null.
            if (!prefabWidget)
                return;
            transform_Parent.AddChild(prefabWidget);

            // Both branches anchor and align the container to the bottom-right corner with zero
            // offset; other directions keep the layout's own placement.
            if (menuButtonDirection == MenuButtonDirection.down)
            {
                prefabWidget.SetAnchor(new Vector2(1f, 0), new Vector2(1, 0));
                prefabWidget.SetAlignment(1, 0);
                prefabWidget.slotPosition = Vector2.zero;
            }
            else if (menuButtonDirection == MenuButtonDirection.right || menuButtonDirection == MenuButtonDirection.shop)
            {
                prefabWidget.SetAnchor(new Vector2(1, 0), new Vector2(1, 0));
                prefabWidget.SetAlignment(1, 0);
                prefabWidget.slotPosition = Vector2.zero;
            }

            mTMScrollBox_69 = prefabWidget.GetWidgetByName("TMScrollBox_69") as TMScrollBox;
            TMGridPanel = prefabWidget.GetWidgetByName("TMGrid_ButtonList") as TMGridCanvasPanel;

            ClickCallback = callback;

            // j counts only the buttons actually added, so tags match positions in ButtonList:
            // with data [A, null, B] and both systems open, B gets index 1, not 2.
            int j = 0;
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i] == null)
                    continue;

                // Entries whose system is not open get no button, so the same data can yield fewer
                // buttons.
                if (!SystemOpen.IsGongNengOpend((SystemOpenID)data[i].SystemOpenId, false, false, false))
                    continue;

                InitButtonList(data[i], j);
                j++;
            }

            SetButtonState(-1);
        }

        public void ScrollToEnd()
        {
            if (mTMScrollBox_69 != null)
            {
                mTMScrollBox_69.ScrollToEnd();
            }
        }

        /// <summary>
        /// Indexes outside ButtonList are ignored.
        /// </summary>
        public void ScrollWidgetIntoViewWidget(int index)
        {
            if (ButtonList != null && index >= 0 && index < ButtonList.Count)
            {
                mTMScrollBox_69.ScrollWidgetIntoViewWidget(ButtonList[index], false, EDescendantScrollDestination.IntoView);
            }
        }

        /// <summary>
        /// Selects a button by position without a real click. With isCallback true it also invokes
        /// ClickCallback, but after the highlight has changed, whereas a real click calls back
        /// first.
        /// </summary>
        public void OnClickTab(int index, bool isCallback = false)
        {
            if (ButtonList.Count <= index)
                return;

            SetButtonState(index);

            if (isCallback)
            {
                var button = ButtonList[index].GetWidgetByName("Button_0") as TMButton;
                ClickCallback(button.tag, button.mObject as object[]);
            }
        }

        public void SetHongDianVisibility(int index, bool isVisibility)
        {
            // Indexes at or past the button count are ignored.
            if (ButtonList.Count <= index)
                return;

            var image = ButtonList[index].GetWidgetByName("TMImage_Tip") as TMImage;
            if (image)
                image.SetVisibility(isVisibility, false, false);
        }

        /// <summary>
        /// Matches buttons by reference and updates the tip image of every position holding this
        /// widget.
        /// </summary>
        public void SetHongDianVisibility(PrefabWidget widget, bool isVisibility)
        {
            if (widget == null)
                return;

            for (int i = 0; i < ButtonList.Count; i++)
            {
                if (ButtonList[i] == widget)
                {
                    SetHongDianVisibility(i, isVisibility);
                }
            }
        }

        /// <summary>
        /// The prefab stores the MenuButtonData, while its inner button stores data.HelpData. That
        /// help data is what callbacks receive, read with 'as object[]', which gives null for any
        /// other type.
        /// </summary>
        public void InitButtonList(MenuButtonData data, int index)
        {
            var prefab = PrefabWidget.LoadUI("/Game/UI/SystemUI/" + SystemUIView.WidgetItemRes[(int)mMenuButtonDirection], false, false);
            prefab.tag = index;
            prefab.mObject = data;
            ButtonList.Add(prefab);
            TMGridPanel.AddChildToReposition(prefab, true);

            var image_SelectBG = prefab.GetWidgetByName("Image_SelectBG") as TMImage;
            var text_Name1 = prefab.GetWidgetByName("Text_Name1") as TextBlock;
            var text_Name2 = prefab.GetWidgetByName("Text_Name2") as TextBlock;
            var tmImage_Flag1 = prefab.GetWidgetByName("TMImage_Flag1") as TMImage;
            var tmImage_Flag2 = prefab.GetWidgetByName("TMImage_Flag2") as TMImage;
            var tmImage_Tip = prefab.GetWidgetByName("TMImage_Tip") as TMImage;
            var TMButton_Click = prefab.GetWidgetByName("Button_0") as TMButton;
            var tmImage_Line = prefab.GetWidgetByName("TMImage_Line") as TMImage;

            if (image_SelectBG)
                image_SelectBG.SetVisibility(false, false, false);

            if (text_Name1)
                text_Name1.text = data.Name;

            if (text_Name2)
                text_Name2.text = data.Name;

            // Sprites are set only when the path splits into exactly two parts: "a,b" sets Flag1
            // to a and Flag2 to b, ",b" sets only Flag2, and "a" or "a,b,c" sets neither.
            var flags = data.FlagPath.Split(new char[] { ',' });
            if (flags.Length == 2)
            {
                if (!string.IsNullOrEmpty(flags[0]))
                {
                    if (tmImage_Flag1)
                        tmImage_Flag1.SetSprite(flags[0], true, false, 1f);
                }

                if (!string.IsNullOrEmpty(flags[1]))
                {
                    if (tmImage_Flag2)
                        tmImage_Flag2.SetSprite(flags[1], true, false, 1f);
                }
            }

            // The separator line is hidden on the first button only.
            if (tmImage_Line)
                tmImage_Line.SetVisibility(!(index == 0), false, false);

            if (tmImage_Tip)
                tmImage_Tip.SetVisibility(false, false, false);

            // The same index maps to the tip image, which may be null if the prefab lacks one.
            Image_HongDianDic[index] = tmImage_Tip;

            TMButton_Click.tag = index;
            TMButton_Click.mObject = data.HelpData;
            // The lambda reads the tag at click time, so it reports whatever index the button
            // holds then.
            TMButton_Click.OnClick = () =>
            {
                // Without a callback the click does nothing, not even update the selection.
                if (ClickCallback == null) return;
                
                ClickCallback(TMButton_Click.tag, TMButton_Click.mObject as object[]);

                SetButtonState(TMButton_Click.tag);
            };
        }

        /// <summary>
        /// Shows the selected look on the button at index and the normal look on all others, so a
        /// negative index deselects all. An index at or past the count returns without changing
        /// anything.
        /// </summary>
        public void SetButtonState(int index)
        {
            if (ButtonList.Count <= index)
                return;

            for (int i = 0; i < ButtonList.Count; i++)
            {
                var image_SelectBG = ButtonList[i].GetWidgetByName("Image_SelectBG") as TMImage;
                var text_Name1 = ButtonList[i].GetWidgetByName("Text_Name1") as TextBlock;
                var text_Name2 = ButtonList[i].GetWidgetByName("Text_Name2") as TextBlock;
                var tmImage_Flag1 = ButtonList[i].GetWidgetByName("TMImage_Flag1") as TMImage;
                var tmImage_Flag2 = ButtonList[i].GetWidgetByName("TMImage_Flag2") as TMImage;
                var selectPanel1 = ButtonList[i].GetWidgetByName("SelectPanel") as CanvasPanel;

                var isSelect = (index == i);
                if (tmImage_Flag1)
                    tmImage_Flag1.SetVisibility(!isSelect, false, false);

                if (tmImage_Flag2)
                    tmImage_Flag2.SetVisibility(isSelect, false, false);

                if (text_Name1)
                    text_Name1.SetVisibility(!isSelect, false, false);

                if (text_Name2)
                    text_Name2.SetVisibility(isSelect, false, false);

                // Prefabs with a SelectPanel show it and play the select animation, then skip
                // Image_SelectBG. Other prefabs toggle Image_SelectBG instead.
                if (selectPanel1)
                {
                    selectPanel1.SetVisibility(isSelect, false, false);
                    if (isSelect)
                        ButtonList[i].PlayUMGAnimationByName("SelectAnimation", 0f, 1, 0, 1f, false);

                    continue;
                }

                if (image_SelectBG)
                    image_SelectBG.SetVisibility(isSelect, false, false);
            }
        }
    }
}
