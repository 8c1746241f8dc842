/*
 * Component whose enabled flag always reads true; assignments are discarded.
 */
using System.Runtime.CompilerServices;
using AldaRix.GameCore;

namespace ZalbeRia
{
    public class Behaviour : Component
    {
        public bool enabled {
            get { return true; }
            set { }
        }
    }
}
