/*
 * Describes one wing entry loaded from XML. CopyFrom fills the model paths, the text keys and
 * three position offsets. Each offset becomes a Vector3 only when its source list has exactly
 * three numbers. GetModel picks one model path by a sex index and falls back to the first path.
 */
using System;
using AldaRix.GameLogic;
using Mellalia.Xml;
using ZalbeRia;
namespace AldaRix.GameLogic
{
    public class WingVO : TableVO
    {
        public String Name_key;
        public String Name
        {
            get { return MultiLangModule.GetLangConfig(Name_key); }
        }

        public String[] Model;

        public String Birth;

        public String Previewtext_key;
        public String Previewtext
        {
            get { return MultiLangModule.GetLangConfig(Previewtext_key); }
        }

        public Single[] Offset;


        /// <summary>
        /// Stays the zero vector unless Offset has exactly three entries. LevelVector3Offset and
        /// WingStarVector3Offset follow the same rule with their own attributes.
        /// </summary>
        public Vector3 Vector3Offset = new Vector3();

        public Single Scale;

        public Single dissAnimTime;
        //七种显示
        public Single[] LevelOffset;
        public Vector3 LevelVector3Offset = new Vector3();
        public Single LevelScale;
        public String ShowText_key;
        public String ShowText
        {
            get { return MultiLangModule.GetLangConfig(ShowText_key); }
        }

        public Boolean UnlockShow;

        public String WingSocket;

        public Vector3 WingStarVector3Offset = new Vector3();
        public Single WingStarScale;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("Id");

            Name_key = xml.GetAttributeStr("Name");

            // Model holds the '|'-separated list of paths, and GetModel indexes it by sex.
            this.Model = xml.GetAttributeStringArray("Model", '|');

            this.Birth = xml.GetAttributeStr("Birth");

            Previewtext_key = xml.GetAttributeStr("Previewtext");

            this.Offset = xml.GetAttributeFloatArray("Offset");
            if (this.Offset.Length == 3)
            {
                Vector3Offset = new Vector3(Offset[0], Offset[1], Offset[2]);
            }

            this.Scale = xml.GetAttributeFloat("Scale");
            // ChangingTime is read with 2000 as the default and then divided by 1000, so a missing
            // attribute leaves dissAnimTime at 2.
            dissAnimTime = xml.GetAttributeFloat("ChangingTime", 2000);
            dissAnimTime /= 1000;
            //七种显示
            this.LevelOffset = xml.GetAttributeFloatArray("LevelOffset");
            if (this.LevelOffset.Length == 3)
            {
                LevelVector3Offset = new Vector3(LevelOffset[0], LevelOffset[1], LevelOffset[2]);
            }
            this.LevelScale = xml.GetAttributeFloat("LevelScale");

            this.ShowText_key = xml.GetAttributeStr("ShowText");

            // Any value above zero turns UnlockShow on; zero or a negative value leaves it off.
            this.UnlockShow = xml.GetAttributeInt("UnlockShow") > 0 ? true : false;

            this.WingSocket = xml.GetAttributeStr("WingSocket");
            // StarsOffset is kept only in this local array; its three values are copied into
            // WingStarVector3Offset when the count is exactly three.
            var WingStarOffset = xml.GetAttributeFloatArray("StarsOffset");
            if (WingStarOffset.Length == 3)
            {
                WingStarVector3Offset = new Vector3(WingStarOffset[0], WingStarOffset[1], WingStarOffset[2]);
            }
            this.WingStarScale = xml.GetAttributeFloat("StarsScale");
        }

        /// <summary>
        /// Example: with Model = ["a", "b"], sex 1 returns "b". Sex 5 or -1 falls back to "a". An
        /// empty Model returns an empty string.
        /// </summary>
        public string GetModel(int sex)
        {
            if (sex >= 0 && sex < Model.Length)
            {
                return Model[sex];
            }
            else if (Model.Length != 0)
            {
                return Model[0];
            }

            return string.Empty;
        }
    }
}
