/*
 * Wraps a loaded wing object together with its animation, skeletal mesh and particle systems. Wing
 * visibility and particle visibility are tracked separately. InitWingObject must run first; when
 * particles are not wanted it stops and hides them and hides the particle materials on the mesh.
 * SetVisibility switches the object on or off and hides the particles again whenever the wing is
 * shown with particles off. Destroy releases the object and clears both flags.
 */
using ZalbeRia;

namespace AldaRix.GameCore
{
    public class WingContainer
    {
        public ZalbeRia.GameObject WingObject;
        public ZalbeRia.Animation WingAnim;
        public ZalbeRia.SkeletalMeshComponent WingMesh;
        public ZalbeRia.ParticleSystem[] WingParticles;

        // 特效和翅膀显示，拆分到两个参数上
        private bool mParticleVisible = false;

        private bool mWingVisible = false;
        public bool IsWingVisible
        {
            get
            {
                return mWingVisible;
            }
        }

        public WingContainer()
        {
        }
        
        public void InitWingObject(ZalbeRia.GameObject wingObj, bool showParticle = false)
        {
            WingObject = wingObj;
            WingAnim = wingObj.GetComponent<ZalbeRia.Animation>();
            WingMesh = wingObj.GetComponent<ZalbeRia.SkeletalMeshComponent>();
            WingParticles = wingObj.GetComponents<ZalbeRia.ParticleSystem>();
            mWingVisible = true;
            mParticleVisible = showParticle;
            // The mesh call hides particle transparency in the shared material instance data, as
            // well as stopping the particle systems.
            if (!showParticle)
            {
                HideParticles();
                // 隐藏共享材质实例数据中的粒子透明度
                WingMesh.HideParticleMaterials();
            }
        }

        public void Destroy()
        {
            if (WingObject)
            {
                WingObject.Destroy();
                WingObject = null;
                WingAnim = null;
                WingMesh = null;
                WingParticles = null;
            }
            // Both flags are cleared even when there was no object to destroy.
            mParticleVisible = false;
            mWingVisible = false;
        }

        public void SetVisibility(bool visible)
        {
            // Repeating the current state does nothing. Without a WingObject, mWingVisible is left
            // unchanged.
            if (mWingVisible == visible)
                return;

            if (WingObject)
            {
                mWingVisible = visible;
                WingObject.SetActive(visible);
            }

            // 如果是显示状态，但当前是隐藏特效状态，隐藏特效
            if (mWingVisible && !mParticleVisible)
            {
                HideParticles();
            }
        }

        /// <summary>
        /// Each particle system is stopped and then made invisible. Nothing happens before
        /// InitWingObject or after Destroy.
        /// </summary>
        public void HideParticles()
        {
            if (WingParticles != null)
            {
                for (int i = 0; i < WingParticles.Length; i++)
                {
                    WingParticles[i].Stop();
                    WingParticles[i].SetVisible(false, false);
                }
            }
        }
    }
}
