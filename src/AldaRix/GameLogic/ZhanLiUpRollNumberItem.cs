/*
 * Roll-number item whose layout depends on style: ZhanLiDown loads the down widget, and every
 * other style loads the up one.
 */
namespace AldaRix.GameLogic
{
    public class ZhanLiUpRollNumberItem : RollNumberItemBase
    {
        public ZhanLiUpRollNumberItem(RollNumberView.ItemStyle style)
            : base(style == RollNumberView.ItemStyle.ZhanLiDown ? "/Game/UI/CommonUI/ZhanLiDownRollNumberItem" : "/Game/UI/CommonUI/ZhanLiUpRollNumberItem")
        {
        }
    }
}
