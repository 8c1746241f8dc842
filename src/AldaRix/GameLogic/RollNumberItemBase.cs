using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One digit of a RollNumberView: the current digit with the next one beneath it; the view
    /// slides MainWidget up to show the next digit.
    /// </summary>
    public abstract class RollNumberItemBase
    {
        public PrefabWidget MainWidget;
        protected TextBlock mCurText;
        protected TextBlock mNextText;

        protected RollNumberItemBase(string prefabPath)
        {
            MainWidget = PrefabWidget.LoadUI(prefabPath, false, false);
            mCurText = MainWidget.GetWidgetByName("Text_Cur") as TextBlock;
            mNextText = MainWidget.GetWidgetByName("Text_Next") as TextBlock;
        }

        public string CurNum
        {
            set { mCurText.text = value; }
        }

        public string NextNum
        {
            set { mNextText.text = value; }
        }
    }
}
