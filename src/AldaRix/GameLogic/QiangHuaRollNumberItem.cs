/*
 * Roll-number item loaded from a fixed UI path, whose current and next texts can share one colour;
 * a null or empty colour leaves the colour unchanged.
 */
namespace AldaRix.GameLogic
{
    public class QiangHuaRollNumberItem : RollNumberItemBase
    {
        public QiangHuaRollNumberItem(string color) : base("/Game/UI/Equip/QiangHuaRollNumberItem")
        {
            if (!string.IsNullOrEmpty(color))
                SetTextColor(color);
        }

        public void SetTextColor(string color)
        {
            mCurText.SetColor(color);
            mNextText.SetColor(color);
        }
    }
}
