/*
 * Shows a floating warning when a skill starts casting. Init loads the SkillUiWarningVO for a
 * skill ID. UiType 1 shows a progress bar with an icon and read text, and UiType 2 shows a plain
 * tip message. OnUpdate fills the bar and closes the window once ReadTime milliseconds have
 * passed.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameCore;

namespace AldaRix.GameLogic
{
    //技能进入读条浮窗
    public class SkillWarningView : UIView
    {
        /// <summary>
        /// A default instance, so OnUpdate can read UiType even before Init.
        /// </summary>
        private SkillUiWarningVO skillUiWarningVO = new SkillUiWarningVO();

        public CanvasPanel mCanvasPanel_1;
        public TMImage mTMImage_1;

        public TMTextBlock mTMText_1;

        public ProgressBar mProgressBar_1;

        public CanvasPanel mCanvasPanel_2;
        public TMTextBlock mTMText_2;

        int StartTime = 0;
        /// <summary>
        /// Stays 0 until Init, and OnUpdate closes the window once the clock reaches it, so Init is
        /// expected right after opening.
        /// </summary>
        int CloseTime = 0;


        protected internal override void OnOpen(params object[] paras)
        {
            mMainWindow = LoadUI("/Game/UI/Skill/SkillWarning");
            AddToViewport();

            mCanvasPanel_1 = this.mMainWindow.GetWidgetByName("_CanvasPanel_1") as CanvasPanel;
            mTMImage_1 = this.mMainWindow.GetWidgetByName("_TMImage_1") as TMImage;
            mTMText_1 = this.mMainWindow.GetWidgetByName("_TMText_1") as TMTextBlock;
            mProgressBar_1 = this.mMainWindow.GetWidgetByName("_ProgressBar_1") as ProgressBar;
            mCanvasPanel_2 = this.mMainWindow.GetWidgetByName("_CanvasPanel_2") as CanvasPanel;
            mTMText_2 = this.mMainWindow.GetWidgetByName("_TMText_2") as TMTextBlock;
        }

        public void Init(int SkillID)
        {
            skillUiWarningVO = ConfigVO<SkillUiWarningVO>.Instance.GetData(SkillID);
                
            StartTime = Time.milliseconds;

            CloseTime = Time.milliseconds + skillUiWarningVO.ReadTime;

            // Any other UiType leaves both panels as the prefab loaded them.
            if (skillUiWarningVO.UiType == 1)
            {
                mCanvasPanel_1.Visibility = UIVisibility.HitTestInvisible;
                mCanvasPanel_2.Visibility = UIVisibility.Hidden;

                mProgressBar_1.value = 0;
                mTMImage_1.SetSprite("/Game/UI/Atlas/SkillIcon/Frames/" + skillUiWarningVO.ReadIcon + "_png");
                this.mTMText_1.text = skillUiWarningVO.GetReadWord_Language();
            }
            else if (skillUiWarningVO.UiType == 2)
            {
                mCanvasPanel_1.Visibility = UIVisibility.Hidden;
                mCanvasPanel_2.Visibility = UIVisibility.HitTestInvisible;

                mTMText_2.text = skillUiWarningVO.TipMessage;
            }
        }


        protected override void OnUpdate()
        {
            // Closes through the view manager by view ID rather than on this instance.
            if (Time.milliseconds >= CloseTime)
                UIViewManager.Instance.CloseWindow(UIViewID.SkillWarning);
            else
            {
                if (skillUiWarningVO.UiType == 1)
                {
                    // The float cast keeps the division from truncating; 600 ms into a 2000 ms
                    // read gives 0.3.
                    mProgressBar_1.value = (Time.milliseconds - StartTime) / (float)skillUiWarningVO.ReadTime;
                }
            }
        }
    }
}
