/*
 * Drives one answer option. setInfo loads its text and whether it is the right answer. A click
 * plays the right or wrong feedback, records the result on ChatModule and sends the answer
 * request, and SetWaitError and SetRight redraw the option afterwards. The wrong-answer wait is
 * shared through ChatModule.Instance, whose waitErrorTimeAns is compared with each option's mAns.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.Audio;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class DaTiItem
    {
        public TMButton mTMButton_Click = null;
        public TMTextBlock mTMText_Ans = null;
        public TMImage mTMImage_dui = null;

        public PrefabWidget DaTi_Wrong = null;
        public PrefabWidget DaTi_Right = null;
        public PrefabWidget mDaTiItem = null;
        public TMImage TMImage_Select = null;
        public PrefabWidget PrefabWidget_DaTiItem
        {
            get
            {
                return this.mDaTiItem;
            }
            set
            {
                this.mDaTiItem = value;
            }
        }

        /// <summary>
        /// Set by setInfo. It decides which branch a click takes and how SetRight draws the option.
        /// </summary>
        public bool mIsRightAns = false;
        public int mqusID = 0;
        /// <summary>
        /// Value sent with the answer request and matched by SetWaitError: rightAns for the right
        /// option, the raw text for the others.
        /// </summary>
        public string mAns = "";

        public DaTiItem(PrefabWidget ItemWidget)
        {
            mDaTiItem = ItemWidget;
            mTMButton_Click = mDaTiItem.GetWidgetByName("_TMButton_Click") as TMButton;
            mTMText_Ans = mDaTiItem.GetWidgetByName("_TMText_Ans") as TMTextBlock;
            mTMImage_dui = mDaTiItem.GetWidgetByName("_TMImage_dui") as TMImage;
            mTMImage_dui.SetVisibility(false);
            TMImage_Select = mDaTiItem.GetWidgetByName("TMImage_Select") as TMImage;
            DaTi_Wrong = mDaTiItem.GetWidgetByName("DaTi_Wrong") as PrefabWidget;
            DaTi_Right = mDaTiItem.GetWidgetByName("DaTi_Right") as PrefabWidget;
            DaTi_Wrong.SetVisibility(false);
            DaTi_Right.SetVisibility(false);
            // Both branches update local state and then send the answer request, so every click
            // sends mqusID and mAns.
            mTMButton_Click.OnClick = () =>
            {
                if (mIsRightAns)
                {
                    DaTi_Wrong.SetVisibility(false);
                    DaTi_Right.SetVisibility(true);
                    DaTi_Right.PlayUMGAnimationByName("RightAnim", 0, 1, 0);
                    TMAudioManager.PlayCue2D("UI_ZM_ZQ", 1);
                    UIEventCenter.Instance.Execute(EventType.ChatZMDTChooseRight);
                    ChatModule.Instance.IsRight = true;
                }
                else
                {
                    TMAudioManager.PlayCue2D("UI_ZM_CW", 1);
                    DaTi_Wrong.SetVisibility(true);
                    DaTi_Right.SetVisibility(false);
                    DaTi_Wrong.PlayUMGAnimationByName("WrongAnim", 0, 1, 0);
                    // A wrong pick starts a wait that ends OneWaitErrorTime after the corrected
                    // local time, and remembers which answer caused it.
                    ChatModule.Instance.waitErrorTime = TimeManager.GetCorrectLocalTime() + ChatModule.Instance.OneWaitErrorTime;
                    ChatModule.Instance.waitErrorTimeAns = mAns;
                    UIEventCenter.Instance.Execute(EventType.ChatZMDTChooseError, true);
                }
                ChatModule.Instance.RequestCMD_SPR_BANGHUI_DATI_ANSWER(mqusID, mAns);
            };
        }

        public void setInfo(string Text, string rightAns, bool IsRightAns, int ID)
        {
            // The shown text goes through the language config, while mAns keeps the untranslated
            // value.
            mTMText_Ans.text = MultiLangModule.GetLangConfig(Text);
            mIsRightAns = IsRightAns;
            mqusID = ID;
            mAns = IsRightAns ? rightAns : Text;
            // Re-enables the button and restores its visibility and hit testing, undoing
            // SetWaitError and SetRight from the previous question.
            mTMButton_Click.enabled = true;
            mTMButton_Click.Visibility = UIVisibility.Visible;
            DaTi_Wrong.SetVisibility(false);
            DaTi_Right.SetVisibility(false);
            TMImage_Select.SetVisibility(false);
        }

        /// <summary>
        /// While waiting, every option is disabled, but only the one whose mAns equals the stored
        /// wrong answer shows the wrong marker and selection; the others keep their current look.
        /// Ending the wait clears all markers.
        /// </summary>
        public void SetWaitError(bool IsWaitError)
        {
            mTMButton_Click.enabled = !IsWaitError;
            if (!IsWaitError)
            {
                DaTi_Wrong.SetVisibility(false);
                DaTi_Right.SetVisibility(false);
                TMImage_Select.SetVisibility(false); 
            }
            else if (ChatModule.Instance.waitErrorTimeAns == mAns)
            {
                DaTi_Wrong.SetVisibility(true);
                DaTi_Right.SetVisibility(false);
                TMImage_Select.SetVisibility(true); 
            }
        }

        /// <summary>
        /// The right option keeps its button enabled but stops it taking hits; every other option
        /// is cleared and disabled.
        /// </summary>
        public void SetRight()
        {
            if (mIsRightAns)
            {
                DaTi_Wrong.SetVisibility(false);
                DaTi_Right.SetVisibility(true);
                TMImage_Select.SetVisibility(true); 
                mTMButton_Click.Visibility = UIVisibility.HitTestInvisible;
            }
            else
            {
                DaTi_Wrong.SetVisibility(false);
                DaTi_Right.SetVisibility(false);
                TMImage_Select.SetVisibility(false); 
                mTMButton_Click.enabled = false;
            }
        }
    }
}
