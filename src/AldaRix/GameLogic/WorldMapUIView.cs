using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class WorldMapUIView : UIView
    {
    }
}
