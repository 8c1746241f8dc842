/*
 * Overlay for a story sequence. It can show a boss name card with an entry animation. OnOpen binds
 * the panels and hides the skip, video and effect panels. ShowBossInfo, called by
 * BossSequenceModule once the window is open, fills in the boss name, shows the effect panels and
 * plays "EnterAnimation".
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;
namespace AldaRix.GameLogic
{    
    public class BossSequenceView : UIView
    {
        public TMButton m_btnSkip;
        public CanvasPanel m_panelBossInfo;
        public TMTextBlock m_textBossName;
        public CanvasPanel m_panelSkip;
        public CanvasPanel m_PanelEffectUp;
        public CanvasPanel m_PanelEffectBG;
        public CanvasPanel m_CanvasPanel_Video;
        public TMImage m_TMImage_Book;
        protected internal override void OnOpen(params object[] parameters)
        {
            // parameters[0] is unboxed to bool, so the window must be opened with at least one
            // boolean argument.
            bool isPause = (bool)parameters[0];
            mMainWindow = LoadUI(GetUIPath(), true);

            // Except for the name text, these lookups are used later without null checks, so the
            // layout must contain all of them.
            m_btnSkip = mMainWindow.GetWidgetByName("TMButton_SkipJuQing") as TMButton;
            m_panelSkip = mMainWindow.GetWidgetByName("CanvasPanel_Skip") as CanvasPanel;
            m_PanelEffectUp = mMainWindow.GetWidgetByName("CanvasPanel_bg") as CanvasPanel;
            m_PanelEffectBG = mMainWindow.GetWidgetByName("EffectUpPanel") as CanvasPanel;
            m_panelBossInfo = mMainWindow.GetWidgetByName("CanvasPanel_BossInfo") as CanvasPanel;
            m_CanvasPanel_Video = mMainWindow.GetWidgetByName("CanvasPanel_Video") as CanvasPanel;
            m_CanvasPanel_Video.SetVisibility(false);
            m_TMImage_Book = mMainWindow.GetWidgetByName("TMImage_Book") as TMImage;

            m_panelSkip.Visibility = UIVisibility.Hidden;
            // The effect and boss-info panels start hidden and appear only when ShowBossInfo runs.
            ChangeEffectPanelState(false);
            m_textBossName = mMainWindow.GetWidgetByName("TMText_Name") as TMTextBlock;
            AddToViewport();
        }
        public override string GetUIPath()
        {
            return "/Game/UI/CommonUI/SkipView";
        }

        public void ShowBossInfo(int bossID)
        {
            MonsterVO monsterVO = FlatBufferVO<MonsterVO>.Instance.GetData(bossID);
            // A missing monster config leaves the name text unchanged, but the panels are still
            // shown and the animation still plays.
            if (monsterVO != null && m_textBossName != null)
            {
                m_textBossName.text = monsterVO.SName_Language();
            }
            ChangeEffectPanelState(true);
            // This plays the "EnterAnimation" of the loaded layout once, starting from time 0.
            mMainWindow.PlayUMGAnimationByName("EnterAnimation", 0.0f, 1, 0);
        }

        /// <summary>
        /// All three panels switch together between Visible and Hidden.
        /// </summary>
        public void ChangeEffectPanelState(bool bShow)
        {
            m_PanelEffectUp.Visibility = bShow ? UIVisibility.Visible : UIVisibility.Hidden;
            m_PanelEffectBG.Visibility = bShow ? UIVisibility.Visible : UIVisibility.Hidden;
            m_panelBossInfo.Visibility = bShow ? UIVisibility.Visible : UIVisibility.Hidden;

        }
    }
}
