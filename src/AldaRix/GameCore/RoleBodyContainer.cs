/*
 * Pools role body models by occupation and sex. GetContainer pops the most recently released body
 * for that pair, or instantiates the occupation's model and caches its animation, collision and
 * mesh components. Release hides and detaches the body, resets its meshes and animations, and puts
 * it back in its pool, keeping at most 32 per pair. ClearCache destroys every pooled body, and
 * Destroy drops the object and its component references.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRia;
using AldaRix.Grid;
using AldaRix.SceneNav3D;
using AldaRix.GameLogic;
using AldaRix.GameData;
using AldaRix.GameFramework;
using Server.Data;

namespace AldaRix.GameCore
{
public class RoleBodyContainer
{
    /// <summary>
    /// 缓存池: one list per occupation and sex
    /// </summary>
    public static List<RoleBodyContainer>[][] mCachedPool = Enumerable.Range(0, (int)Occupation.MaxOccupation)
        .Select(o => new[] { new List<RoleBodyContainer>(), new List<RoleBodyContainer>() }).ToArray();


    /// <summary>
    /// //职业
    /// </summary>
    public int mOccupation;

    /// <summary>
    /// //性别
    /// </summary>
    public int mSex;

    /// <summary>
    /// Null once Destroy has run; Release then returns immediately.
    /// </summary>
    public GameObject BodyObject;

    /// <summary>
    /// 缓存的动画组件 仅限角色动作
    /// </summary>
    public Animation AnimComponent;

    /// <summary>
    /// 缓存的动画组件 仅限角色表情
    /// </summary>
    public Animation FaceAnimComponent;

    /// <summary>   
    /// 缓存的碰撞组件
    /// </summary>
    public CapsuleComponent CapsuleComponent;

    /// <summary>
    /// 缓存的装配骨骼网格体组件
    /// </summary>
    public AssambledMeshComponent AssambledMeshComponent;

    /// <summary>
    /// 缓存的根骨骼网格体组件
    /// </summary>
    public SkeletalMeshComponent RootSkeletalMeshComponent;

    /// <summary>
    /// 缓存的脸部骨骼网格体组件
    /// </summary>
    public SkeletalMeshComponent FaceMeshComponent;

    public SkeletalMeshComponent HairMeshComponent;

    public PinchDataManager PinchManager;


    /// <summary>
    /// 缓存的身体部位网格体组件
    /// </summary>
    public SkeletalMeshComponent[] BodyPartComponents = new SkeletalMeshComponent[5];


    /// <summary>
    /// occupation must be below Occupation.MaxOccupation and sex must be 0 or 1, because Release
    /// and GetContainer index the pool with these values.
    /// </summary>
    public RoleBodyContainer(int occupation, int sex)
    {
        mOccupation = occupation;
        mSex = sex;

        BodyObject = GameObject.InstantiatePrefab(FlatBufferVO<OccupationVO>.Instance.GetData(occupation).GetModel(sex), true);
        CapsuleComponent = BodyObject.GetComponent<CapsuleComponent>();
        AssambledMeshComponent = BodyObject.GetComponent<AssambledMeshComponent>();
        AnimComponent = BodyObject.GetComponentByName<Animation>("TMPlayerAnim");
        FaceAnimComponent = BodyObject.GetComponentByName<Animation>("TMPlayerAnim_Face");
        RootSkeletalMeshComponent = BodyObject.GetComponentByTag<SkeletalMeshComponent>("RootSkeletalMesh");
        // Five body parts, each found by the tag SkeletonUtil gives for its index.
        for (int partType = 0; partType < 5; partType++)
        {
            string partTag = SkeletonUtil.GetPartTag(partType);
            BodyPartComponents[partType] = AssambledMeshComponent.GetSkeletalMeshComponent(partTag);
        }

        PinchManager = new PinchDataManager();
    }

    public void Release()
    {
        if (!BodyObject)
            return;

        if (CapsuleComponent)
        {
            // Stops the pooled body from responding on the leader trigger channel.
            CapsuleComponent.SetRespondToChanel(LayerMask.LeaderTrigger, ECollisionResponseType.Ignore);
        }


        BodyObject.cachedTransform.Detach();
        BodyObject.SetActive(false);

        if (AssambledMeshComponent)
        {
            AssambledMeshComponent.ResetAllMeshes();//把自己重置为默认性别
            AssambledMeshComponent.SetCastShadow(false);
            AssambledMeshComponent.SetMinLOD(0);//default LOD[0]
        }

        RootSkeletalMeshComponent.SetCollisionType(ECollisionType.NoCollision);

        AnimComponent.Stop();

        if (FaceAnimComponent)
        {
            FaceAnimComponent.Stop();
        }


        List<RoleBodyContainer> containerList = mCachedPool[mOccupation][mSex];
        // Releasing the same container twice adds no duplicate; when the pool already holds 32,
        // the body is destroyed instead.
        if (!containerList.Contains(this))
        {
            if (containerList.Count < 32)
            {
                containerList.Add(this);
            }
            else
            {
                Destroy();
            }
        }
    }

    /// <summary>
    /// Does not take the container out of its pool list; ClearCache clears the lists itself after
    /// destroying them.
    /// </summary>
    public void Destroy()
    {
        if (BodyObject)
        {
            BodyObject.Destroy();
            BodyObject = null;
        }
        CapsuleComponent = null;
        AssambledMeshComponent = null;
        RootSkeletalMeshComponent = null;
        for (int i = 0; i < 5; i++)
        {
            BodyPartComponents[i] = null;
        }

        AnimComponent = null;
        FaceAnimComponent = null;
    }

    public static RoleBodyContainer GetContainer(int occ, int sex)
    {
        List<RoleBodyContainer> containerList = mCachedPool[occ][sex];

        if (containerList.Count > 0)
        {
            // Last in, first out; the body is reactivated and each body part's state is reset
            // before reuse.
            RoleBodyContainer container = containerList[containerList.Count - 1];
            containerList.RemoveAt(containerList.Count - 1);
            container.BodyObject.SetActive(true);
            for (int i = 0; i < container.BodyPartComponents.Length; i++)
            {
                if (container.BodyPartComponents[i])
                    container.BodyPartComponents[i].ResetStates();
            }
            return container;
        }
        else
            return new RoleBodyContainer(occ, sex);
    }

    public static void ClearCache()
    {

        for (int i = 0; i < mCachedPool.Length; i++)
        {
            for (int j = 0; j < mCachedPool[i].Length; j++)
            {
                List<RoleBodyContainer> containerList = mCachedPool[i][j];
                for (int k = 0; k < containerList.Count; k++)
                {
                    containerList[k].Destroy();
                }
                containerList.Clear();
            }
        }
    }
}
}
