/*
 * Drives the voice recording prompt. One constructor loads the prefab and the other wraps an
 * existing widget, and both resolve the same named children. SetTimePercent, QuitVoice and
 * ShotVoice are alternative states, and each sets the visibility of all six progress, icon and
 * countdown widgets. Whichever of them was called last therefore fully decides what shows,
 * regardless of earlier calls. BeginPlay and StopPlay only run animations on the recording icon
 * and leave visibility alone.
 */
using AldaRix.GameFramework;
using AldaRix.SDKManagement;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class Chat_LuYinItem
    {
        public PELLAREX.CanvasPanel    mCanvasPanel_Talk;

        public PELLAREX.PrefabWidget   mTMImage_LuYin;
        public PELLAREX.ProgressBar    mProgressBar_Lan;
        public PELLAREX.ProgressBar    mProgressBar_Hong;
        public PELLAREX.TMTextBlock    mTMTextBlock_Text;
        public PELLAREX.TMImage        mTMImage_TanHao;
        public PELLAREX.TMImage        mTMImage_CheXiao;
        public PELLAREX.TMTextBlock    mTMTextBlock_DaoJiShi;
        

        public PELLAREX.PrefabWidget mChat_LuYinItem;
        public PELLAREX.PrefabWidget PrefabWidget_Chat_LuYinItem
        {
            get { return mChat_LuYinItem; }
            set { mChat_LuYinItem = value; }
        }

        /// <summary>
        /// Loads a new copy of the prompt prefab. The constructor below takes an already placed
        /// widget instead, so that widget must contain children with the same names.
        /// </summary>
        public Chat_LuYinItem()
        {
            mChat_LuYinItem = PELLAREX.PrefabWidget.LoadUI("/Game/UI/Chat/Chat_LuYinItem", false, false);

            mCanvasPanel_Talk = mChat_LuYinItem.GetWidgetByName("_CanvasPanel_Talk") as PELLAREX.CanvasPanel;

            mTMImage_LuYin = mChat_LuYinItem.GetWidgetByName("_TMImage_LuYin") as PELLAREX.PrefabWidget;
            mProgressBar_Lan = mChat_LuYinItem.GetWidgetByName("_ProgressBar_Lan") as PELLAREX.ProgressBar;
            mProgressBar_Hong = mChat_LuYinItem.GetWidgetByName("_ProgressBar_Hong") as PELLAREX.ProgressBar;
            mTMTextBlock_Text = mChat_LuYinItem.GetWidgetByName("_TMTextBlock_Text") as PELLAREX.TMTextBlock;
            mTMImage_TanHao = mChat_LuYinItem.GetWidgetByName("_TMImage_TanHao") as PELLAREX.TMImage;
            mTMImage_CheXiao = mChat_LuYinItem.GetWidgetByName("_TMImage_CheXiao") as PELLAREX.TMImage;
            mTMTextBlock_DaoJiShi = mChat_LuYinItem.GetWidgetByName("_TMTextBlock_DaoJiShi") as PELLAREX.TMTextBlock;
            
        }

        public Chat_LuYinItem(PELLAREX.PrefabWidget ItemWidget)
        {
            mChat_LuYinItem = ItemWidget;
            mCanvasPanel_Talk = mChat_LuYinItem.GetWidgetByName("_CanvasPanel_Talk") as PELLAREX.CanvasPanel;
            mTMImage_LuYin = mChat_LuYinItem.GetWidgetByName("_TMImage_LuYin") as PELLAREX.PrefabWidget;
            mProgressBar_Lan = mChat_LuYinItem.GetWidgetByName("_ProgressBar_Lan") as PELLAREX.ProgressBar;
            mProgressBar_Hong = mChat_LuYinItem.GetWidgetByName("_ProgressBar_Hong") as PELLAREX.ProgressBar;
            mTMTextBlock_Text = mChat_LuYinItem.GetWidgetByName("_TMTextBlock_Text") as PELLAREX.TMTextBlock;
            mTMImage_TanHao = mChat_LuYinItem.GetWidgetByName("_TMImage_TanHao") as PELLAREX.TMImage;
            mTMImage_CheXiao = mChat_LuYinItem.GetWidgetByName("_TMImage_CheXiao") as PELLAREX.TMImage;
            mTMTextBlock_DaoJiShi = mChat_LuYinItem.GetWidgetByName("_TMTextBlock_DaoJiShi") as PELLAREX.TMTextBlock;
        }

        /// <summary>
        /// HasTime is the elapsed time in the same units as ChatModule.VOICE_LENGTH, which the
        /// countdown shows with an "s". Each bar shows elapsed over total.
        /// </summary>
        public void SetTimePercent(float HasTime)
        {
            float TotalTime = AldaRix.GameFramework.ModuleManager.Instance.GetUILogic<AldaRix.GameLogic.ChatModule>().VOICE_LENGTH;
            float TimeRemaining = TotalTime - HasTime;
            // In the last 10 units the blue bar and recording icon give way to the red bar and a
            // countdown. With a total of 60 and HasTime 52.5, the red bar is 0.875 full and the
            // countdown reads 7s because the int cast truncates 7.5.
            if (TimeRemaining <= 10)
            {
                mProgressBar_Lan.SetVisibility(false);
                mProgressBar_Hong.SetVisibility(true);
                mTMImage_LuYin.SetVisibility(false);
                mTMTextBlock_DaoJiShi.SetVisibility(true);
                mTMTextBlock_Text.text = Global.GetLang("Chat_CancelRecord");
                mProgressBar_Hong.value = HasTime / TotalTime;
                mTMTextBlock_DaoJiShi.text = Global.ToString_Region((int)TimeRemaining) + "s";
            }
            else
            {
                mProgressBar_Lan.SetVisibility(true);
                mProgressBar_Hong.SetVisibility(false);
                mTMImage_LuYin.SetVisibility(true);
                mTMTextBlock_DaoJiShi.SetVisibility(false);
                mTMTextBlock_Text.text = Global.GetLang("Chat_CancelRecord");
                mProgressBar_Lan.value = HasTime / TotalTime;
            }
            // Both branches clear the warning and cancel icons, which QuitVoice or ShotVoice may
            // have shown earlier.
            mTMImage_TanHao.SetVisibility(false);
            mTMImage_CheXiao.SetVisibility(false);
        }

        /// <summary>
        /// Shows only the cancel icon with the confirm-cancel text, hiding both bars, the recording
        /// icon and the countdown.
        /// </summary>
        public void QuitVoice()
        {
            mProgressBar_Lan.SetVisibility(false);
            mProgressBar_Hong.SetVisibility(false);
            mTMImage_LuYin.SetVisibility(false);
            mTMTextBlock_DaoJiShi.SetVisibility(false);
            mTMImage_TanHao.SetVisibility(false);
            mTMImage_CheXiao.SetVisibility(true);
            mTMTextBlock_Text.text = Global.GetLang("Chat_ConfirmCancelRecord");

        }
        
        /// <summary>
        /// Shows only the warning icon with the Chat_RecordTime text, hiding both bars, the
        /// recording icon and the countdown.
        /// </summary>
        public void ShotVoice()
        {
            mProgressBar_Lan.SetVisibility(false);
            mProgressBar_Hong.SetVisibility(false);
            mTMImage_LuYin.SetVisibility(false);
            mTMTextBlock_DaoJiShi.SetVisibility(false);
            mTMImage_TanHao.SetVisibility(true);
            mTMImage_CheXiao.SetVisibility(false);
            mTMTextBlock_Text.text = Global.GetLang("Chat_RecordTime");
        }

        /// <summary>
        /// Starts LoopAnimation on the recording icon. StopPlay is what stops it, after which it
        /// plays HuanYuanAnim.
        /// </summary>
        public void BeginPlay()
        {
            mTMImage_LuYin.PlayUMGAnimationByName("LoopAnimation", 0f, 0, 0, 1f, false);
        }
        public void StopPlay()
        {
            mTMImage_LuYin.PrefabStopUMGAnimationByName("LoopAnimation");
            mTMImage_LuYin.PlayUMGAnimationByName("HuanYuanAnim", 0f, 1, 0, 1f, false);
        }
    }
}
