/*
 * Wraps an NPC's overhead info widget: a root game object with a widget built from a UI template,
 * plus references to the named text, panels, button and image inside it. Containers are recycled
 * through a static pool of at most PoolSize hidden entries. GetContainer reuses the most recently
 * pooled container whose root object still exists. Release puts a container back in the pool, or
 * destroys it when the pool is full.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class NPCRootContainer
    {
        /// <summary>
        /// Sets the pool's initial capacity and, on each Release, the cap on how many containers
        /// are kept.
        /// </summary>
        public static int PoolSize = 5;
        public GameObject RootObject;
        public TMWidgetComponent HUDWidget;

        public TMImage BianShenImage;
        public TMTextBlock NameText;
        public TMTextBlock FunctionText;
        public CanvasPanel AttackableUI;
        public CanvasPanel UnattackableUI;
        public TMButton ActionBtn;


        private static List<NPCRootContainer> mContainerPool = new List<NPCRootContainer>(PoolSize);

        public static NPCRootContainer GetContainer()
        {
            NPCRootContainer container = null;
            // Pooled entries whose root object has already been destroyed are popped and dropped.
            // If none survive, a new container is built.
            while (mContainerPool.Count > 0)
            {
                container = mContainerPool[mContainerPool.Count - 1];
                mContainerPool.RemoveAt(mContainerPool.Count - 1);
                if (container.RootObject)
                {
                    container.HUDWidget.SetVisible(true, false);
                    return container;
                }
            }
            container = new NPCRootContainer(null);
            return container;
        }

        public static void ClearCache()
        {
            for (int i = 0; i < mContainerPool.Count; i++)
            {
                mContainerPool[i].Destroy();
            }
            mContainerPool.Clear();
        }

        public NPCRootContainer(string name)
        {
            RootObject = new GameObject(name, true);
            RootObject.SetForbidHidden(true);
            HUDWidget = RootObject.AddComponent<TMWidgetComponent>();
            HUDWidget.LoadTemplate("UI/CommonUI/NPCInfoWidget.NPCInfoWidget");
            HUDWidget.SetDrawSize(100, 50);
            HUDWidget.localPosition = new Vector3(0.0f, 0.0f, 200.0f);
            // Each lookup yields null if the template has no widget of that name or the widget is
            // of another type.
            NameText = HUDWidget.FindWidgetByName("Name") as TMTextBlock;
            FunctionText = HUDWidget.FindWidgetByName("Function") as TMTextBlock;
            AttackableUI = HUDWidget.FindWidgetByName("CanvasPanel_KeGongJi") as CanvasPanel;
            UnattackableUI = HUDWidget.FindWidgetByName("CanvasPanel_NoGongJi") as CanvasPanel;
            ActionBtn = HUDWidget.FindWidgetByName("TMButton_166") as TMButton;
            BianShenImage = HUDWidget.FindWidgetByName("BianShen") as TMImage;
        }

        public void Release()
        {
            // The membership check stops a second Release from pooling the same container twice.
            if(!mContainerPool.Contains(this))
            {
                if(mContainerPool.Count < PoolSize)
                {
                    // Clearing the click handler keeps an earlier owner's action from firing once
                    // the container is reused.
                    ActionBtn.OnClick = null;
                    HUDWidget.SetVisible(false, false);
                    mContainerPool.Add(this);
                }
                else
                {
                    Destroy();
                }
            }
        }

        public void Destroy()
        {
            if (HUDWidget)
            {
                HUDWidget.Destroy();
                HUDWidget = null;
            }
            if (RootObject)
            {
                RootObject.Destroy();
                RootObject = null;
            }
        }
    }
}
