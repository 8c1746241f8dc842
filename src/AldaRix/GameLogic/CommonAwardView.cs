/*
 * Declares an empty UIView subclass whose behaviour comes entirely from UIView.
 */
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class CommonAwardView : UIView
    {
    }
}
