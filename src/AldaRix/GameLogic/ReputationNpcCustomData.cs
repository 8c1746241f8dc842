/*
 * Holds a camp id and an NPC id as two public fields.
 */
namespace AldaRix.GameLogic
{
    public class ReputationNpcCustomData
    {
        public int campId;
        public int npcId;
    }
}
