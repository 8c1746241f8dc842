/*
 * Declares an empty StoreUIView class with only a parameterless constructor.
 */
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class StoreUIView
    {
        public StoreUIView()
        {
        }

    }
}
