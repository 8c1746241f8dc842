/*
 * Shows one title badge in one of three forms chosen by the config's ShowType: an effect prefab
 * for 2, an image for 1, colored text otherwise. The constructor finds the child widgets by name
 * and, given a config, calls Refresh, which shows one form and records the title ID that SetShow
 * and click redirection use.
 */
using System;
using PELLAREX;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class TitleItemIcon
    {
        public PrefabWidget m_selfWidget;
        public CanvasPanel m_panelTitleEffect;
        public TMImage m_imgTitle;
        public TMTextBlock m_text;

        public int m_titleId;
        public TitleStyle m_showType;

        public bool m_isUI = true; //用于处理称号在UI和运行时候的不同缩放比例
        /// <summary>
        /// Set by SetRedirectAction and called with m_titleId on an image click; while null, clicks
        /// do nothing.
        /// </summary>
        public Action<int> m_redictionAction = null;

        /// <summary>
        /// A null vo leaves the badge unfilled with m_titleId at 0, so SetShow keeps it hidden.
        /// </summary>
        // The head-top display in the world: no title yet, world scale.
        public TitleItemIcon(PrefabWidget widget) : this(widget, null, false)
        {
        }

        public TitleItemIcon(PrefabWidget widget,TitleRegisterVO vo,bool isUI = true)
        {
            m_selfWidget = widget;
            m_isUI =isUI;
            // All three children are looked up before Refresh, which sets the visibility of each
            // in every branch.
            m_imgTitle = m_selfWidget.GetWidgetByName("TMImage_Title") as TMImage;
            m_panelTitleEffect = m_selfWidget.GetWidgetByName("CanvasPanel_EffectTitle") as CanvasPanel;
            m_text = m_selfWidget.GetWidgetByName("TMTextBlock_232") as TMTextBlock;
            if (vo!=null)Refresh(vo);

        }

        public void Refresh(TitleRegisterVO vo)
        {
            m_showType = (TitleStyle)vo.ShowType;
            // Picks the scale for this context; e.g. t = 0.8 applies 0.8 to the effect prefab, the
            // image sprite or the text.
            float t = m_isUI ? vo.TitleScale_1 : vo.TitleScale_2;

            if(vo.ShowType==2)
            {
                m_imgTitle.Visibility = UIVisibility.Collapsed;
                m_text.Visibility = UIVisibility.Collapsed;
                m_panelTitleEffect.Visibility = UIVisibility.HitTestInvisible;

                // Clearing first keeps a single effect instance when Refresh is called again for
                // another title.
                m_panelTitleEffect.ClearChildren();

                PrefabWidget w = PrefabWidget.LoadUI(string.Format("/Game/UI/UIEffect/{0}", vo.ResName),false,false);
                m_panelTitleEffect.AddChild(w);
                w.scale = Vector2.one * t;
            }
            else if(vo.ShowType==1)//img
            {
                m_imgTitle.Visibility = UIVisibility.Visible;
                m_text.Visibility = UIVisibility.Collapsed;
                m_panelTitleEffect.Visibility = UIVisibility.Collapsed;

                m_imgTitle.SetSprite(string.Format("/Game/UI/Icon/{0}",vo.TitleImage),scale:t);
            }
            else
            {
                // Any ShowType other than 1 or 2, 0 included, shows Titlename as text in
                // NameColor.
                m_imgTitle.Visibility = UIVisibility.Collapsed;
                m_text.Visibility = UIVisibility.Visible;
                m_panelTitleEffect.Visibility = UIVisibility.Collapsed;

                m_text.text = vo.Titlename;

                m_text.SetColor(vo.NameColor);

                m_text.scale = Vector2.one * t;
            }

            // Set last, once the display is built; SetShow reads it to decide whether anything can
            // show.
            m_titleId = vo.ID;
        }

        public void SetGray(bool gray=true)
        {
            // Only the image's material changes, so effect and text badges are not grayed.
            if (gray)
            {
                m_imgTitle.SetMaterialProperty("GrayScale", 1);

            }
            else
            {
                m_imgTitle.SetMaterialProperty("GrayScale", 0);
            }
        }

        public void SetShow(bool bShow)
        {
            bool visible = true;
            // Both must hold: bShow true with m_titleId 101 shows, with 0 collapses.
            if (m_titleId <= 0) visible = false;
            m_selfWidget.Visibility = bShow && visible ? UIVisibility.Visible : UIVisibility.Collapsed;
        }

        public void SetRedirectAction(Action<int> Redirect)
        {
            m_redictionAction = Redirect;
            m_imgTitle.OnClick = OnRedirectBtnClick;
        }

        public void OnRedirectBtnClick(Widget w)
        {
            if (m_redictionAction != null)
            {
                // The ID is read at click time, so a later Refresh changes what the callback
                // receives.
                m_redictionAction.Invoke(m_titleId);
            }
        }

        public void SetScale(float scale)
        {
            // Scales the root uniformly, on top of the per-form scale Refresh applied inside.
            m_selfWidget.scale = new Vector2(scale, scale);
        }
    }
}
