/*
 * Shows a line of sequence dialogue and replaces it when a SequenceChangeContent event arrives.
 * OnOpen needs exactly two string parameters, speaker and content, and loads nothing with any
 * other count. Otherwise it writes them as "speaker : content". Refresh takes the same pair from
 * the event's parameters.
 */
using AldaRix.GameFramework;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameLogic
{
    public class ShowSeqUIView : UIView
    {
        public TextBlock mContentText; 
        public TextBlock mSpeakerText;
        
        protected internal override void OnOpen(params object[] paras)
        {
            if (paras.Length != 2)
                return;

            this.mMainWindow = LoadUI("/Game/UI/SequenceView/ShowDialogContent", true, false);
            AddToViewport();
            
            string speaker = (string)paras[0];
            string content = (string)paras[1];
            mContentText = mMainWindow.GetWidgetByName("TextBlock_163") as TextBlock;
            mContentText.text = speaker + " : " + content; 
            
            RegisterUIEvent(EventType.SequenceChangeContent, Refresh);
        }

        public void Refresh(EventObject obj)
        {
            DefaultEventObject param = obj as DefaultEventObject;
            if (param.Param.Length != 2)
                return;

            string speaker = (string)param.Param[0];
            string content = (string)param.Param[1];
            if (this.mSpeakerText != null)
                this.mSpeakerText.text = speaker;
            // When a separate speaker widget is set, the speaker goes there and the content box
            // holds the content alone; otherwise the combined form from OnOpen is used.
            this.mContentText.text = this.mSpeakerText != null ? content : speaker + " : " + content;
        }
    }
}
