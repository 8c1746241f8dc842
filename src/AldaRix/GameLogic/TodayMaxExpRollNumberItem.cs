/*
 * A roll-number item that always loads one fixed today-max-exp widget path.
 */
namespace AldaRix.GameLogic
{
    public class TodayMaxExpRollNumberItem : RollNumberItemBase
    {
        public TodayMaxExpRollNumberItem() : base("/Game/UI/CommonUI/TodayMaxExpRollNumberItem")
        {
        }
    }
}
