/*
 * Holds a guide line's start and end points, an ID that defaults to -1, two GameObjects created
 * with it, and its particle container.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public class GuideLineItem
    {
        public ZalbeRia.GameObject StartObj;
        public ZalbeRia.GameObject EndGameObj;
        public Vector3 Start;
        public Vector3 End;
        public int ID;
        public ParticleContainer PC;

        public GuideLineItem(Vector3 start, Vector3 end, ParticleContainer pc, int id = -1)
        {
            StartObj = new GameObject(false);
            EndGameObj = new GameObject(false);
            Start = start;
            End = end;
            ID = id;
            PC = pc;
        }
        public void Destory()
        {
            // Each object is detached from its transform parent before it is destroyed. The
            // particle container is released to ParticleEffectManager and set to null, so a second
            // call does not release it again.
            if (StartObj)
            {
                StartObj.cachedTransform.Detach();
                StartObj.Destroy();
            }
            if (EndGameObj)
            {
                EndGameObj.cachedTransform.Detach();
                EndGameObj.Destroy();
            }
            if (PC != null)
            {
                ParticleEffectManager.ReleaseParticleContainer(PC);
                PC = null;
            }

        }
    }

}
