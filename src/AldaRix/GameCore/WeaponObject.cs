/*
 * Represents a weapon object that carries its own attached effects. InitWeaponParticles builds one
 * effect per WeaponEffectInfo, either a blueprint prefab or a pooled particle container, attaches
 * it to the given mesh at "EffectPoint" with the entry's local offsets, and keeps it in one of two
 * lists. ActiveAllParticle and DeactiveAllParticle toggle everything in both lists, while
 * ReleaseAllParticle hands containers back to ParticleEffectManager, destroys blueprint instances
 * and empties the lists. Destroy runs that release before destroying the object itself.
 */
namespace AldaRix.GameCore
{
    using System.Collections.Generic;
    using ZalbeRia;
    using AldaRix.GameLogic;

    /// <summary>
    /// 武器对象 继承了GameObject
    /// 可以获取StaticMesh对象
    /// 持有一组武器特效
    /// </summary>
    public class WeaponObject:GameObject
    {
        public WeaponObject(string name):base(name,false){}
        public WeaponObject():base(false){}
        

        public StaticMeshComponent MeshComponent;

        /// <summary>
        /// Particle containers taken from ParticleEffectManager; they stay held here until
        /// ReleaseAllParticle returns them.
        /// </summary>
        public List<ParticleContainer> mWeaponParticleList = new List<ParticleContainer>();
        public List<GameObject> mWeaponEffectBPList = new List<GameObject>(); 

        public override void Destroy()
        {
            ReleaseAllParticle();
            ZalbeRia.Object.Destroy(this, 0f);
        }
        
        /// <summary>
        /// Entries are appended to the existing lists, so calling again without ReleaseAllParticle
        /// keeps the earlier effects. A null array adds nothing.
        /// </summary>
        public void InitWeaponParticles(WeaponEffectInfo[] effectInfos,StaticMeshComponent parent)
        {
            if (effectInfos == null)
                return;

            for (int i = 0; i < effectInfos.Length ; i++)
            {
                if (effectInfos[i].useBlueprint)
                {
                    // E.g. effectResPath "Sword01" gives
                    // "/Game/ArtResources/Effect/BluePrint/Weapon/Sword01.Sword01_C".
                    string path = string.Format("/Game/ArtResources/Effect/BluePrint/Weapon/{0}.{0}_C",
                        effectInfos[i].effectResPath);
                    GameObject tempEffectBP= GameObject.InstantiatePrefab(path, false);
                    if (tempEffectBP != null)
                    {
                        tempEffectBP.cachedTransform.AttachTo(parent, EAttachMethod.SnapToTarget,"EffectPoint");
                        // Local position, rotation and scale are set after attaching, so they act
                        // as offsets from the attach point.
                        tempEffectBP.cachedTransform.localPosition = effectInfos[i].position;
                        tempEffectBP.cachedTransform.localEulerAngles = effectInfos[i].rotation;
                        tempEffectBP.cachedTransform.localScale = effectInfos[i].scale;
                        mWeaponEffectBPList.Add(tempEffectBP);
                    }
                    else
                    {
                        // A failed instantiation is only logged; that entry gets no effect and the
                        // loop goes on.
                        Debug.LogError("InitWeaponParticles tempEffectBP == null", false, false);
                    }
                }
                else
                {
                    var particleContainer = ParticleEffectManager.GetParticleContainer();
                    // The particle path has no leading slash or class suffix, e.g.
                    // "ArtResources/Effect/Particle/Weapon/Sword01".
                    particleContainer.particle.Play("ArtResources/Effect/Particle/Weapon/" + effectInfos[i].effectResPath, 0.0f, 0, 1f);
                    particleContainer.tranform.AttachTo(parent, EAttachMethod.SnapToTarget, "EffectPoint");
                    particleContainer.tranform.localPosition = effectInfos[i].position;
                    particleContainer.tranform.localEulerAngles = effectInfos[i].rotation;
                    particleContainer.tranform.localScale = effectInfos[i].scale;
                    mWeaponParticleList.Add(particleContainer);
                }
            }
        }

        public void ActiveAllParticle()
        {
            for (int i = 0; i < mWeaponParticleList.Count; i++)
            {
                var particle = mWeaponParticleList[i].particle;
                // Entries whose particle is missing are skipped.
                if (particle)
                    particle.Active(true);
            }
            for (int i = 0; i < mWeaponEffectBPList.Count; i++)
            {
                if (mWeaponEffectBPList[i] != null)
                {
                    mWeaponEffectBPList[i].SetActive(true);
                }
            }
        }
        public void DeactiveAllParticle()
        {
            for (int i = 0; i < mWeaponParticleList.Count; i++)
            {
                var particle = mWeaponParticleList[i].particle;
                if (particle)
                    particle.Active(false);
            }
            for (int i = 0; i < mWeaponEffectBPList.Count; i++)
            {
                if (mWeaponEffectBPList[i] != null)
                {
                    mWeaponEffectBPList[i].SetActive(false);
                }
            }
        }

        public void ReleaseAllParticle()
        {
            for (int i = 0; i < mWeaponParticleList.Count; i++)
            {
                ParticleEffectManager.ReleaseParticleContainer(mWeaponParticleList[i]);
            }
            // Clearing both lists after release means later toggles and a second release do
            // nothing.
            mWeaponParticleList.Clear();

            for (int i = 0; i < mWeaponEffectBPList.Count; i++)
            {
                mWeaponEffectBPList[i].Destroy();
            }
            mWeaponEffectBPList.Clear();
        }
    }

    
}
