/*
 * Panel with no members of its own, only a constructor calling BasePanel's.
 */
namespace PELLAREX
{
    //============================
    // 仅用作挡点击
    //============================
    public class TMCirclePanel : BasePanel
    {
        public TMCirclePanel() 
            : base()
        {

        }
    }
}
