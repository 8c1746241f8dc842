/*
 * Pools empty root objects for roles, together with the decal shadow actors attached to them.
 * Containers from GetContainer are marked cached and go back to a pool of up to 32 through
 * ReleaseContainer, which detaches them, resets their scale and returns their shadow. Containers
 * from GetUncachedContainer are destroyed on release. Shadows come from a separate pool of up to
 * 32 and are returned rather than destroyed whenever a container drops its shadow.
 */
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameCore
{
public class RoleRootContainer
{
    public GameObject RootObject;
    public Transform RootTransform;
    public GameObject DecalShadowActor;

    /// <summary>
    /// True only for containers made by GetContainer; it decides whether ReleaseContainer pools or
    /// destroys a container.
    /// </summary>
    public bool mCached = false;
    public bool IsCached
    {
        get { return this.mCached; }
    }


    public RoleRootContainer(string name)
    {
        RootObject = new GameObject(name, true);
        RootObject.SetForbidHidden(true);
        RootTransform = RootObject.cachedTransform;
        DecalShadowActor = null;

    }

    public void InitDecalShadow()
    {
        // Unlike SetDecalShadow, this attaches the shadow without calling SetActive on it.
        if (DecalShadowActor == null)
        {
            DecalShadowActor = GetShadowActor();
            DecalShadowActor.cachedTransform.AttachTo(RootTransform, EAttachMethod.SnapToTarget, null);
        }
    }

    public void SetDecalShadow(bool enable)
    {

        // Enabling when a shadow already exists, or disabling when none exists, does nothing.
        if (enable && DecalShadowActor == null)
        {
            DecalShadowActor = GetShadowActor();
            DecalShadowActor.cachedTransform.AttachTo(RootTransform, EAttachMethod.SnapToTarget, null);
            DecalShadowActor.SetActive(true);
        }
        else if (!enable && DecalShadowActor != null)
        {
            ReleaseShadowActor(DecalShadowActor);
            DecalShadowActor = null;
        }
    }

    private static List<GameObject> DecalShadowPool = new List<GameObject>(32);
    private static List<RoleRootContainer> mContainerPool = new List<RoleRootContainer>(32);

    public static RoleRootContainer GetContainer()
    {

        #region 容器
        RoleRootContainer container = null;
        // Pooled containers were all created below without a name, and they keep mCached true.
        if (mContainerPool.Count > 0)
        {
            container = mContainerPool[mContainerPool.Count - 1];
            mContainerPool.RemoveAt(mContainerPool.Count - 1);
            return container;
        }
        else
        {
            container = new RoleRootContainer(null);
            container.mCached = true;
            return container;
        }
        #endregion
    }

    //是否缓存
    public static RoleRootContainer GetUncachedContainer(string name)
    {
        return new RoleRootContainer(name);
    }

    public static void ReleaseContainer(RoleRootContainer container)
    {
        if (!container.IsCached)
        {
            container.Destroy();
        }
        else if (!mContainerPool.Contains(container))
        {
            // Containers whose RootObject has already been destroyed are not pooled.
            if (mContainerPool.Count < 32 && container.RootObject != null)
            {

                container.RootTransform.Detach();
                container.RootTransform.localScale = Vector3.one;

                if (container.DecalShadowActor != null)
                {
                    RoleRootContainer.ReleaseShadowActor(container.DecalShadowActor);
                    container.DecalShadowActor = null;
                }

                mContainerPool.Add(container);
            }
            else
            {
                container.Destroy();
            }
        }
    }

    public static void ClearCache()
    {
        // Pooled containers gave back their shadows on release, so destroying them first leaves
        // the shadow pool complete for the loop below.
        for (int i = 0; i < mContainerPool.Count; i++)
        {
            mContainerPool[i].Destroy();
        }
        mContainerPool.Clear();

        for (int i = 0; i < DecalShadowPool.Count; i++)
        {
            DecalShadowPool[i].Destroy();
        }
        DecalShadowPool.Clear();
    }

    public GameObject GetShadowActor()
    {
        // Skips pooled entries whose object no longer exists; a new prefab is instantiated only
        // when the pool runs out.
        while (DecalShadowPool.Count > 0)
        {
            GameObject actor = DecalShadowPool[DecalShadowPool.Count - 1];
            DecalShadowPool.RemoveAt(DecalShadowPool.Count - 1);
            if (actor)
                return actor;
        }

        return GameObject.InstantiatePrefab("/Game/Prefabs/Foot/DecalShadow.DecalShadow_C", false);
    }

    public static void ReleaseShadowActor(GameObject shadowActor)
    {
        // Once 32 shadows are pooled, any extra shadow is destroyed.
        if (DecalShadowPool.Count < 32)
        {
            shadowActor.SetActive(false);
            shadowActor.cachedTransform.Detach();
            DecalShadowPool.Add(shadowActor);
        }
        else
            shadowActor.Destroy();
    }

    public void Destroy()
    {
        // The shadow goes back to the shadow pool rather than being destroyed.
        if (DecalShadowActor)
        {
            ReleaseShadowActor(DecalShadowActor);
            DecalShadowActor = null;
        }

        if (RootObject)
        {
            RootObject.Destroy();
            RootObject = null;
        }

        RootTransform = null;
    }
}
}
