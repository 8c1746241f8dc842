/*
 * Holds one dialogue line with its speaker, timing, voice, face and animation settings, filled
 * from an XML element by CopyFrom. It does not derive from TableVO, and Content translates the
 * stored text key on each read.
 */
namespace AldaRix.GameLogic
{
    public class TalkLineVO
    {
        public int TalkID;
        public int Speaker;
        public float Time;
        public string _Content;
        public string Voice;
        public bool VoiceMute;
        public TalkPlayerAnimType PlayerAnimType;
        public string Face;
        public bool IsAppearEffect;
        public int AppearTime;
        public string Anim;

        public void CopyFrom(Mellalia.Xml.XElement xml)
        {
            TalkID = xml.GetAttributeInt("TalkID", -1);
            Speaker = xml.GetAttributeInt("Speaker", -1);
            _Content = xml.GetAttributeStr("Content");
            Voice = xml.GetAttributeStr("Voice");
            // Mute, and AppearEffect below, become true only for values above 0; the default of -1
            // gives false.
            VoiceMute = xml.GetAttributeInt("Mute", -1) > 0;
            // The Anim attribute is read twice. Here it is read as an integer, with 0 as the
            // default, and cast to TalkPlayerAnimType; below it is kept as the raw string in Anim.
            PlayerAnimType = (TalkPlayerAnimType)xml.GetAttributeInt("Anim", 0);
            Face = xml.GetAttributeStr("Face");
            Time = xml.GetAttributeFloat("Time", -1);

            IsAppearEffect = xml.GetAttributeInt("AppearEffect", -1) > 0;
            AppearTime = xml.GetAttributeInt("AppearTime", -1);
            Anim = xml.GetAttributeStr("Anim");
        }

        public string Content
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Content);
            }
        }
    }
}
