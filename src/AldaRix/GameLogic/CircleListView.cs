/*
 * Places number freshly loaded colour item widgets on a circle of radius mRadio around the panel's
 * centre, spaced mAngle degrees apart.
 */
using Debug = ZalbeRia.Debug;
using PELLAREX;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class CircleListView
    {
        public float mRadio;
        public float mAngle;
        public CanvasPanel mPanel;

        public float mStartAngle = 45;
        public CircleListView(CanvasPanel panel, float radio, float angle)
        {
            mPanel = panel;
            mRadio = radio;
            mAngle = angle;
        }

        public void Refresh(int number)
        {
            for(int i = 0 ; i < number; ++i)
            {
                PrefabWidget widget = PrefabWidget.LoadUI("/Game/UI/Avatar/ColorItem");


                mPanel.AddChild(widget);

                // Sine feeds the first coordinate and cosine the second, so item 0 sits at offset
                // (0, mRadio) from slotSize / 2. With mAngle 90 and mRadio 100, item 1 sits at
                // (100, 0).
                float j = Mathf.Sin(mAngle * i * Mathf.Deg2Rad) * mRadio;
                float k = Mathf.Cos(mAngle * i * Mathf.Deg2Rad) * mRadio;
                widget.slotPosition = mPanel.slotSize / 2 + new Vector2(j, k);
                Debug.Log(" widget.slotPosition:" + widget.slotPosition);
            }
        }
    }
}
