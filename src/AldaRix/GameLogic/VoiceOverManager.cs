/*
 * Looks up every voice-over record for an ID and queues each one, in list order, on the NPC
 * voice-over panel of the joystick view, after hiding its find-road display.
 */
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class VoiceOverManager
    {

        public static VoiceOverManager instance = null;
        public static VoiceOverManager Instance
        {
            get
            {
                // Created on first access and reused after that.
                if (instance != null)
                    return instance;
                instance = new VoiceOverManager();
                return instance;
            }

        }

        public VoiceOverManager()
        {
        }

		public void CreateVoiceOver(int ID)
		{
			var list = VoiceOverVO.GetVOsByID(ID);
			// An ID with no records logs an error and leaves the panel untouched.
			if (list.Count == 0)
			{
                ZalbeRia.Debug.LogError("can't find VoiceOverVO ID = " + ID);
				return;
			}
			JoystickUIView mCampMapUIView = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
            NPCVoiceoverView VoiceoverView = mCampMapUIView.mNPCVoiceoverView;

            if (VoiceoverView != null)
            {
                VoiceoverView.SetFindRoadVisible(false);
                for (int i = 0; i < list.Count; i++)
                {
                    VoiceOverVO vo = list[i];
                    // ShowTime is divided by 1000 as a float, so 2500 becomes 2.5.
                    VoiceoverView.AddItem(vo.SpeakPhoto, vo.Details, vo.ShowTime / 1000f, vo.Voice, vo.VoiceMute, false, null);
                }
            }
		}

    }
}
