/*
 * Builds a pick list for several clicked scene sprites. XiaLaView receives sprite IDs when opened,
 * orders them by sprite type, and adds a XiaLaItem row for each of the first four IDs that still
 * resolve to a sprite. Clicking a row selects that sprite in the scene and closes the list.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class XiaLaItem
    {
        public CanvasPanel mTMImage_Sel;
        public TMImage mWanJiaDI;
        public TMImage mNPCDI;

        public RichTextBlock mRichTextBlock_78;
        public TMButton mSelectBtn;

        /// <summary>
        /// Must be assigned before the button is pressed, because the button handler invokes it
        /// without a null check.
        /// </summary>
        public Action OnClick;
        public long RoleID;

        public bool Selected
        {
            set
            {
                mTMImage_Sel.SetVisibility(value, false, false);
            }
        }

        public PrefabWidget mMainWidget;
        public PrefabWidget MainWidget
        {
            get { return mMainWidget; }
            set { mMainWidget = value; }
        }
        public XiaLaItem()
        {
            mMainWidget = PrefabWidget.LoadUI("/Game/UI/Buff/XiaLaItem", false, false);
            mTMImage_Sel = mMainWidget.GetWidgetByName("XuanZhongTeXiao") as CanvasPanel;
            mRichTextBlock_78 = mMainWidget.GetWidgetByName("_RichTextBlock_78") as RichTextBlock;
            mSelectBtn = mMainWidget.GetWidgetByName("TMButton_128") as TMButton;
            mWanJiaDI = mMainWidget.GetWidgetByName("WanJia_Di") as TMImage;
            mNPCDI = mMainWidget.GetWidgetByName("Npc_Di") as TMImage;
            mSelectBtn.OnClick = () => { OnClick(); };

            mTMImage_Sel.SetVisibility(false, false);
        }

        /// <summary>
        /// NPC sprites show the NPC background, Other sprites show the player background, and every
        /// other type shows neither.
        /// </summary>
        public void Init(string name, GameCore.GSpriteTypes type)
        {
            if (type == GameCore.GSpriteTypes.NPC)
            {
                mNPCDI.SetVisibility(true, false);
                mWanJiaDI.SetVisibility(false, false);
            }
            else if (type == GameCore.GSpriteTypes.Other)
            {
                mNPCDI.SetVisibility(false, false);
                mWanJiaDI.SetVisibility(true, false);
            }
            else
            {
                mNPCDI.SetVisibility(false, false);
                mWanJiaDI.SetVisibility(false, false);
            }
            mRichTextBlock_78.text = name;
        }
    }

    public class XiaLaView : UIView
    {
        public List<long> mClickIDs = new List<long>();
        public ScrollBox mScrollBox;
        public XiaLaItem mCurSelected;

        public List<XiaLaItem> mXiaLaList = new List<XiaLaItem>();
        /// <summary>
        /// The UI is loaded and added to the viewport before the argument check, so with no
        /// arguments the window is built and then closed at once.
        /// </summary>
        protected internal override void OnOpen(params object[] paras)
        {
            this.mMainWindow = this.LoadUI(GetUIPath(), true, false);
            AddToViewport();
            this.mScrollBox = this.mMainWindow.GetWidgetByName("_ScrollBox") as ScrollBox;

            if (paras.Length == 0)
            {
                CloseWindow();
                return;
            }

            // The first argument is sorted in place with higher SpriteType values first. For types
            // 3 and 1, the comparer returns 3 - 1 = 2 for the pair (type 1, type 3), which places
            // the type-3 sprite first. A pair with a missing sprite returns -1.
            mClickIDs = paras[0] as List<long>;
            mClickIDs.Sort((long x1, long x2) =>
            {
                var sprite1 = ObjectsManager.FindSprite(x1);
                var sprite2 = ObjectsManager.FindSprite(x2);
                if (sprite1 != null && sprite2 != null)
                {
                    return (int)sprite2.SpriteType - (int)sprite1.SpriteType;
                }
                return -1;
            });

            mScrollBox.ClearChildren();
            InitPanel();
        }

        public override string GetUIPath()
        {
            return "/Game/UI/Buff/XiaLa";
        }
        /// <summary>
        /// Only indices 0 to 3 are examined and missing sprites are skipped, so up to four rows
        /// appear; the first row added becomes mCurSelected.
        /// </summary>
        public void InitPanel()
        {
            for (int i = 0; i < mClickIDs.Count; i++)
            {
                if (i >= 4) return;
                GSprite gSprite = ObjectsManager.FindSprite(mClickIDs[i]);
                if(gSprite != null)
                {
                    XiaLaItem item = new XiaLaItem();
                    item.RoleID = mClickIDs[i];
                    // Each row's handler captures its own item, records it as the selection,
                    // forwards the click to the scene and closes the list.
                    item.OnClick = () =>
                    {
                        mCurSelected = item;
                        GameInstance.Game.GameScene.ClickSceneSprite(item.RoleID);
                        CloseWindow();
                    };
                    item.Init(gSprite.VSName, gSprite.SpriteType);
                    mXiaLaList.Add(item);
                    mScrollBox.AddChild(item.MainWidget);
                    if (mXiaLaList.Count == 1)
                    {
                        mCurSelected = item;
                    }
                }
            }
        }
        
        /// <summary>
        /// Opens the ClickOption window with the ID list as its open argument.
        /// </summary>
        public static void ShowOtherItems(List<long> ids)
        {
            UIViewManager.Instance.OpenWindow(UIViewID.ClickOption, true, ids);
        }

        /// <summary>
        /// Closes the ClickOption window only when it is already open.
        /// </summary>
        public static void CloseOtherItems()
        {
            if (UIViewManager.Instance.IsWindowOpen(UIViewID.ClickOption))
                UIViewManager.Instance.CloseWindow(UIViewID.ClickOption);
        }
    }
}
