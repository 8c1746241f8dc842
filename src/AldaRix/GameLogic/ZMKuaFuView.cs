/*
 * Supports a link effect between two characters and wraps a progress display. ZMChuanDaoProgress
 * looks up a time text and a progress bar inside a given prefab widget. ZMChuanDaoEffect must be
 * given its own object and the other character's ID through Init before Update is called. Update
 * then starts a particle line from its own right-hand bone to the target's once the target sprite
 * exists and its weapon has loaded, and tears the line down when the target or its body
 * disappears.
 */
using PELLAREX;
using ZalbeRia;
using AldaRix;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public class ZMChuanDaoProgress
    {
        public PELLAREX.PrefabWidget m_selfWidget;
        public PELLAREX.TMTextBlock txtTime;
        public PELLAREX.ProgressBar bar;

        public ZMChuanDaoProgress(PELLAREX.PrefabWidget widget)
        {
            m_selfWidget = widget;
            txtTime = m_selfWidget.GetWidgetByName("TMTextBlock_307") as PELLAREX.TMTextBlock;
            bar = m_selfWidget.GetWidgetByName("_TMProgressBar_104") as PELLAREX.ProgressBar;
        }
    }

    public class ZMChuanDaoEffect
    {
        public GSprite Targeter = null;

        public bool hasInit = false;

        private ParticleContainer mContainer;
        public ZalbeRia.GameObject self;
        public ZalbeRia.GameObject obj_1;
        public ZalbeRia.GameObject obj_2;
        public long idOther;

        /// <summary>
        /// Looks the target up again on every call. After Destroy, hasInit is false, so the effect
        /// starts again if the target returns with its weapon loaded.
        /// </summary>
        public void Update()
        {
            Targeter = ObjectsManager.FindSprite(idOther);
            if (!this.hasInit && 
                Targeter != null && ((RoleSpriteBase)Targeter).mIsWeaponLoadComplete)
            {
                this.Start();
            }

            if (
                this.hasInit && 
                (Targeter == null || Targeter.BodyObject == null)
                )
            {
                this.Destroy();
            }
        }

        /// <summary>
        /// The container's particle is detached and its parameters are reset. The two empty
        /// objects, "Start" and "End", then become the line's endpoints on the two right-hand
        /// bones. Only obj_1's local position is set to zero.
        /// </summary>
        public void Start()
        {
            this.hasInit = true;

            mContainer = ParticleEffectManager.GetParticleContainer();
            mContainer.particle.Play("ArtResources/Effect/Particle/Skill/P_Teach_Line_01", 0.0f, 0, 1.0f);
            mContainer.particle.Detach();
            mContainer.particle.ResetParticleSysParam();

            obj_1 = new ZalbeRia.GameObject(false);
            mContainer.particle.CreateAActorParticleSysParam(obj_1, "Start");
            obj_1.AttachToSkeleton(this.self, "02_HAND_R");
            obj_1.cachedTransform.localPosition = ZalbeRia.Vector3.zero;

            obj_2 = new ZalbeRia.GameObject(false);
            mContainer.particle.CreateAActorParticleSysParam(obj_2, "End");
            obj_2.AttachToSkeleton(Targeter.BodyObject, "02_HAND_R");
        }

        public void Init(ZalbeRia.GameObject self, long idOther)
        {
            this.self = self;
            this.idOther = idOther;
        }

        /// <summary>
        /// The endpoint objects are detached before they are destroyed. The container goes back to
        /// ParticleEffectManager, and hasInit is cleared so Update can start the effect again.
        /// </summary>
        public  void Destroy()
        {
            this.hasInit = false;
            if (obj_1)
            {
                obj_1.cachedTransform.Detach();
                obj_1.Destroy();
            }
            if (obj_2)
            {
                obj_2.cachedTransform.Detach();
                obj_2.Destroy();
            }

            ParticleEffectManager.ReleaseParticleContainer(mContainer);
            mContainer = null;
        }
    }
}
