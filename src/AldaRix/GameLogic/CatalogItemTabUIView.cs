/*
 * Wires four catalog tab buttons, found by widget name in a prefab, so that clicking one
 * highlights only its own tab effect and opens its window. It also exposes setters for each tab's
 * red dot and highlight effect. InitCatalogUI must run first, because it fills the four
 * CatalogItemUI holders that SetTabRedDotVisibility, SetTabEffectVisibility and HideAllItemEffect
 * read. Those methods skip any holder whose widget is still null. Each click handler, and the end
 * of initialization, calls HideAllItemEffect before SetTabEffectVisibility, so at most one tab
 * effect is left visible.
 */
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    
    
    public class CatalogItemTabUIView : UIView
    {
        #region ItemUI
        /// <summary>
        /// 图鉴
        /// </summary>
        public CatalogItemUI m_FieldGuideItem = new CatalogItemUI();
        /// <summary>
        /// 制作
        /// </summary>
        public CatalogItemUI m_ProduceItem = new CatalogItemUI();
        /// <summary>
        /// 信件
        /// </summary>
        public CatalogItemUI m_LetterItem = new CatalogItemUI();
        /// <summary>
        /// 奖励
        /// </summary>
        public CatalogItemUI m_RewardItem = new CatalogItemUI();
        /// <summary>
        /// Holds the three widgets of one tab; all three stay null until InitCatalogUI looks them
        /// up by name in the prefab.
        /// </summary>
        public class CatalogItemUI
        {
            public CanvasPanel ItemEffect;
            public TMButton ItemBtn;
            public TMImage ItemRedDot;
        }
        #endregion
        
        /// <summary>
        /// Each value from 1 to 4 selects one of the four CatalogItemUI fields in the switch
        /// statements below; any other value matches no case and is ignored.
        /// </summary>
        public enum ECatalogType
        {
            EFieldGuide = 1, //图鉴
            EProduce = 2, //制作
            ELetter = 3, //信件
            EReward = 4, //奖励
        }

        /// <summary>
        /// Looks up each tab's effect panel, button and red dot in tPrefab, assigns the click
        /// handlers, then shows only the effect of tType as the initially selected tab. A null
        /// prefab returns before any lookup, so the holders stay empty and later visibility calls
        /// do nothing. The button lookups are used without a null check, so each named button must
        /// exist in the prefab.
        /// </summary>
        public void InitCatalogUI(PrefabWidget tPrefab, ECatalogType tType)
        {
            if (tPrefab == null)
                return;

            m_FieldGuideItem.ItemEffect = tPrefab.GetWidgetByName("TuJian") as CanvasPanel;
            m_FieldGuideItem.ItemBtn = tPrefab.GetWidgetByName("TMButton_TuJian") as TMButton;
            m_FieldGuideItem.ItemRedDot =tPrefab.GetWidgetByName("TMImage_BookRedPoint") as TMImage;
            // If the view manager already returns a YueLiEntranceView, the click returns early and
            // nothing changes. Otherwise it highlights this tab and shows the entrance view with
            // the arguments 0 and 204.
            m_FieldGuideItem.ItemBtn.OnClick = delegate ()
            {
                YueLiEntranceView fView = UIViewManager.Instance.GetView(UIViewID.YueLiEntrance) as YueLiEntranceView;
                if(fView != null) return;
                HideAllItemEffect();
                SetTabEffectVisibility(ECatalogType.EFieldGuide, true);
                Global.ShowUI((int)UIViewID.YueLiEntrance, false, null, new object[] { 0, 204 });
            };

            m_ProduceItem.ItemEffect = tPrefab.GetWidgetByName("ZhiZao") as CanvasPanel;
            m_ProduceItem.ItemBtn = tPrefab.GetWidgetByName("TMButton_Produce") as TMButton;
            m_ProduceItem.ItemRedDot =tPrefab.GetWidgetByName("TMImage_PeiRedPoint") as TMImage;
            // Uses the same early-return guard as the first tab, but checks for YueLiProduceView.
            // The window is opened through SafeOpenWindow with a callback that starts the star
            // animation on the view it receives.
            m_ProduceItem.ItemBtn.OnClick = delegate ()
            {
                YueLiProduceView fView = UIViewManager.Instance.GetView(UIViewID.YueLiProduce) as YueLiProduceView;
                if(fView != null) return;
                HideAllItemEffect();
                SetTabEffectVisibility(ECatalogType.EProduce, true);
                System.Action<UIView> TCall = delegate(UIView view)
                {
                    YueLiProduceView tYueLiProduceView = view as YueLiProduceView;
                    tYueLiProduceView.ShowStarAnimation();
                };
                UIViewManager.Instance.SafeOpenWindow((int)UIViewID.YueLiProduce, TCall);
            };

            m_LetterItem.ItemEffect = tPrefab.GetWidgetByName("XinJian") as CanvasPanel;
            m_LetterItem.ItemBtn = tPrefab.GetWidgetByName("TMButton_Letter") as TMButton;
            m_LetterItem.ItemRedDot =tPrefab.GetWidgetByName("TMImage_XinRedPoint") as TMImage;
            // Unlike the first two tabs, the letter and reward tabs have no guard against an
            // already-open view, so every click highlights the tab and calls OpenWindow.
            m_LetterItem.ItemBtn.OnClick = delegate ()
            {
                HideAllItemEffect();
                SetTabEffectVisibility(ECatalogType.ELetter, true);
                UIViewManager.Instance.OpenWindow(UIViewID.YueLiLetter, true);
            };

            m_RewardItem.ItemEffect = tPrefab.GetWidgetByName("JiangLi") as CanvasPanel;
            m_RewardItem.ItemBtn = tPrefab.GetWidgetByName("TMButton_JiangLi") as TMButton;
            m_RewardItem.ItemRedDot =tPrefab.GetWidgetByName("TMImage_JiangLiRedPoint") as TMImage;
            m_RewardItem.ItemBtn.OnClick = delegate ()
            {
                HideAllItemEffect();
                SetTabEffectVisibility(ECatalogType.EReward, true);
                UIViewManager.Instance.OpenWindow(UIViewID.YueLiJiangLi, true);
            };

            // Runs after all handlers are assigned, so the tab passed in starts highlighted and
            // the other three start hidden.
            HideAllItemEffect();
            SetTabEffectVisibility(tType, true);
        }

        /// <summary>
        /// Shows or hides one tab's red dot. The null checks make this a no-op before InitCatalogUI
        /// has run or when the red dot was not found.
        /// </summary>
        public void SetTabRedDotVisibility(ECatalogType tType, bool tVisibility)
        {
            switch (tType)
            {
                case ECatalogType.EFieldGuide:
                {
                    if(m_FieldGuideItem != null && m_FieldGuideItem.ItemRedDot != null)
                    {
                        m_FieldGuideItem.ItemRedDot.SetVisibility(tVisibility);
                    }
                }
                    break;
                case ECatalogType.EProduce:
                {
                    if(m_ProduceItem != null && m_ProduceItem.ItemRedDot != null)
                    {
                        m_ProduceItem.ItemRedDot.SetVisibility(tVisibility);
                    }
                }
                    break;
                case ECatalogType.ELetter:
                {
                    if(m_LetterItem != null && m_LetterItem.ItemRedDot != null)
                    {
                        m_LetterItem.ItemRedDot.SetVisibility(tVisibility);
                    }
                }
                    break;
                case ECatalogType.EReward:
                {
                    if(m_RewardItem != null && m_RewardItem.ItemRedDot != null)
                    {
                        m_RewardItem.ItemRedDot.SetVisibility(tVisibility);
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// Sets only the requested tab's effect and leaves the others alone, so callers wanting
        /// exclusive highlighting call HideAllItemEffect first.
        /// </summary>
        public void SetTabEffectVisibility(ECatalogType tType, bool tVisibility)
        {
            switch (tType)
            {
                case ECatalogType.EFieldGuide:
                {
                    if(m_FieldGuideItem != null && m_FieldGuideItem.ItemEffect != null)
                    {
                        m_FieldGuideItem.ItemEffect.SetVisibility(tVisibility);
                    }
                }
                    break;
                case ECatalogType.EProduce:
                {
                    if(m_ProduceItem != null && m_ProduceItem.ItemEffect != null)
                    {
                        m_ProduceItem.ItemEffect.SetVisibility(tVisibility);
                    }
                }
                    break;
                case ECatalogType.ELetter:
                {
                    if(m_LetterItem != null && m_LetterItem.ItemEffect != null)
                    {
                        m_LetterItem.ItemEffect.SetVisibility(tVisibility);
                    }
                }
                    break;
                case ECatalogType.EReward:
                {
                    if(m_RewardItem != null && m_RewardItem.ItemEffect != null)
                    {
                        m_RewardItem.ItemEffect.SetVisibility(tVisibility);
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// Hides all four tab effects, skipping any effect that was never found.
        /// </summary>
        public void HideAllItemEffect()
        {
            if(m_FieldGuideItem != null && m_FieldGuideItem.ItemEffect != null)
            {
                m_FieldGuideItem.ItemEffect.SetVisibility(false);
            }
            if(m_ProduceItem != null && m_ProduceItem.ItemEffect != null)
            {
                m_ProduceItem.ItemEffect.SetVisibility(false);
            }
            if(m_LetterItem != null && m_LetterItem.ItemEffect != null)
            {
                m_LetterItem.ItemEffect.SetVisibility(false);
            }
            if(m_RewardItem != null && m_RewardItem.ItemEffect != null)
            {
                m_RewardItem.ItemEffect.SetVisibility(false);
            }
        }
    }
    
}
