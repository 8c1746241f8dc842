/*
 * Gives RollNumberItemBase the common UI path of the roll-number item.
 */
namespace AldaRix.GameLogic
{
    public class RollNumberItem : RollNumberItemBase
    {
        public RollNumberItem() : base("/Game/UI/CommonUI/RollNumberItem")
        {
        }
    }
}
