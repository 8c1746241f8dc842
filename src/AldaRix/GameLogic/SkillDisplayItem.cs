/*
 * Takes a prefab widget for a skill display, but its constructor does nothing with it.
 */
using PELLAREX;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class SkillDisplayItem
    {
        public SkillDisplayItem(PrefabWidget widget)
        { 

        }
    }
}
