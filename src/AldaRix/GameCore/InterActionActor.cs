/*
 * Builds and places an interaction button that floats over an NPC in the world. The constructor
 * instantiates a prefab, loads the icon template into its widget component and wraps that in an
 * InterActionIcon, which starts hidden and unclickable. RefreshUI passes the NPC and its
 * interaction data to the icon, then moves the actor to an anchor point plus an offset. Destroy
 * releases the prefab instance.
 */
using AldaRix.Network;
using AldaRix.GameLogic;
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class InterActionActor
    {
        public TMWidgetComponent m_WidgetComponent;
        public InterActionIcon m_InterActionIcon;
        public GameObject m_Actor;

        public InterActionActor()
        {
            m_Actor = GameObject.InstantiatePrefab("/Game/Prefabs/InterActionActor.InterActionActor_C", false);
            m_WidgetComponent = m_Actor.GetComponent<TMWidgetComponent>();
            m_WidgetComponent.LoadTemplate("UI/CommonUI/interActionIcon.interActionIcon");
            m_InterActionIcon = new InterActionIcon();
            m_InterActionIcon.InitInterActionIcon(m_WidgetComponent);
            m_InterActionIcon.SetVisibility(false);
            m_InterActionIcon.m_IsActive = false;
        }

        public void Destroy()
        {
            m_Actor.Destroy();
            m_Actor = null;
        }

        public void RefreshUI(NpcSprite tempSprite, InterActVO tempInterActionVO)
        {
            // Nothing is updated unless the sprite has both a root transform and a body, since
            // positioning reads the root and the socket lookup reads the body.
            if (tempSprite == null || tempInterActionVO == null || !tempSprite.RootTrans ||
                tempSprite.BodyObject == null)
                return;

            m_InterActionIcon.RefreshUI(tempSprite, tempInterActionVO);
            Vector3 tMountPoint = tempSprite.RootTrans.position;
            Quaternion tAngle = tempSprite.RootTrans.rotation;
            // The anchor is the sprite's root position unless MountPoint names a socket and the
            // body has a mesh tagged "RootSkeletalMesh".
            if(!string.IsNullOrEmpty(tempInterActionVO.MountPoint))
            {
                ZalbeRia.MeshComponent mesh = tempSprite.BodyObject.GetComponentByTag<ZalbeRia.MeshComponent>("RootSkeletalMesh");
                if (mesh)
                {
                    tMountPoint = mesh.GetSocketPosition(tempInterActionVO.MountPoint);
                }
            }
            // The offset turns with the NPC: with no rotation, a buttonPos of (0,0,50) puts the
            // button 50 units along z from the anchor.
            m_Actor.cachedTransform.position = tMountPoint + tempSprite.RootTrans.rotation * tempInterActionVO.buttonPos;
        }

        public void SetVisibility(bool visibility)
        {
            m_InterActionIcon.SetVisibility(visibility);
        }
    }
}
