/*
 * Shows one shared selection marker over a chosen sprite, or hides it, with the marker created
 * from a prefab the first time it is needed. SetSelection checks the current map's TargetShowType
 * to decide whether the sprite's type may be marked. It then scales the widget from the body
 * capsule radius, attaches the marker at half the body height, and plays an intro animation
 * followed by a looping one. CheckClearSelection hides and detaches the marker. Both methods share
 * the singleton's obj, widgetComponent and curRoleID.
 */
using System;
using AldaRix.GameLogic;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameCore
{
    public class SelectedInfoManager
    {
        public static SelectedInfoManager _instance;
        /// <summary>
        /// The instance is created on first access and reused after that.
        /// </summary>
        public static SelectedInfoManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SelectedInfoManager();

                }
                return _instance;
            }

        }
        public GameObject obj;
        public TMWidgetComponent widgetComponent;
        /// <summary>
        /// Holds the role currently marked, or 0 when no role is marked.
        /// </summary>
        public long curRoleID;

        /// <summary>
        /// A negative roleID (the default is -1) clears the marker whoever holds it. Any other
        /// value clears it only when that role is the one marked. The method does nothing if the
        /// marker has not been created yet.
        /// </summary>
        public static void CheckClearSelection(long roleID = -1)
        {
            if (Instance.obj != null && Instance.widgetComponent != null)
            {
                if (roleID < 0 || roleID == Instance.curRoleID)
                {
                    Instance.obj.SetActive(false);
                    Instance.obj.cachedTransform.Detach();
                    Instance.curRoleID = 0;
                }
            }
        }

        public static void SetSelection(long roleID, bool show)
        {
            // The marker is recreated if either part is missing, and it starts hidden.
            if (Instance.obj == null || Instance.widgetComponent == null)
            {
                Instance.obj = GameObject.InstantiatePrefab("/Game/Prefabs/SelectedInfoActor.SelectedInfoActor_C", false);
                Instance.widgetComponent = Instance.obj.GetComponent<TMWidgetComponent>();
                Instance.obj.SetActive(false);
            }

            SettingMapVO _MapConfig = FlatBufferVO<SettingMapVO>.Instance.GetData(Global.Data.roleData.MapCode);


            GSprite sprite = ObjectsManager.FindSprite(roleID);
            // If there is no map config or no sprite for the ID, the marker is hidden and detached
            // and the method returns.
            if (_MapConfig != null && sprite != null)
            {
                // TargetShowType 0 allows no marker, 1 allows monsters only and 2 allows Other
                // sprites only. Any other value lets every type through. A rejected sprite returns
                // early and leaves the marker exactly as it was.
                if (_MapConfig.TargetShowType == 0)
                {
                    return;
                }
                else if (_MapConfig.TargetShowType == 1)
                {
                    if (!(sprite.SpriteType == GSpriteTypes.Monster))
                    {
                        return;
                    }

                }
                else if (_MapConfig.TargetShowType == 2)
                {
                    if (!(sprite.SpriteType == GSpriteTypes.Other))
                    {
                        return;


                    }
                }
            }
            else
            {
                Instance.obj.SetActive(false);
                Instance.obj.cachedTransform.Detach();
                Instance.curRoleID = 0;
                return;
            }



            // The show flag is applied only after the sprite has passed the type filter.
            Instance.obj.SetActive(show);
            if (show)
            {




                if (sprite != null)
                {
                    Instance.curRoleID = sprite.RoleID;
                    if (sprite.SpriteType == GSpriteTypes.Monster)
                    {
                        var monster = sprite as MonsterSprite;
                        if (monster != null)
                        {
                            if (monster.BodyObject != null)
                            {
                                var capsuleComponent = monster.BodyObject.GetComponent<CapsuleComponent>();
                                if (capsuleComponent)
                                {
                                    if (Instance.widgetComponent != null)
                                    {
                                        // Both scales come from radius/165, and the maximum is
                                        // twice the minimum before clamping. A radius of 82.5
                                        // gives 0.5, so the range is 0.5 to 1. A radius of 330
                                        // gives 2, so the range is clamped to 1 to 2.
                                        Instance.widgetComponent.SetFakeProjectionMinMaxScale(Mathf.Clamp(1 * (capsuleComponent.radius / 165f), 0.5f, 1), Mathf.Clamp(2 * (capsuleComponent.radius / 165f), 1f, 2));
                                    }
                                }
                            }
                        }

                    }
                    else if (sprite.SpriteType == GSpriteTypes.Other)
                    {
                        // Other sprites are cast to RoleSpriteBase and scaled by the same formula
                        // as monsters.
                        var monster = sprite as RoleSpriteBase;
                        if (monster != null)
                        {
                            if (monster.BodyObject != null)
                            {
                                var capsuleComponent = monster.BodyObject.GetComponent<CapsuleComponent>();
                                if (capsuleComponent)
                                {
                                    if (Instance.widgetComponent != null)
                                    {
                                        Instance.widgetComponent.SetFakeProjectionMinMaxScale(Mathf.Clamp(1 * (capsuleComponent.radius / 165f), 0.5f, 1), Mathf.Clamp(2 * (capsuleComponent.radius / 165f), 1f, 2));
                                    }
                                }
                            }
                        }

                    }
                    Instance.obj.cachedTransform.AttachTo(sprite.RootTrans, EAttachMethod.SnapToTarget, null);
                    // After snapping to the sprite's root, the marker is raised along Z by half
                    // the body height.
                    Instance.obj.cachedTransform.localPosition = new Vector3(0, 0, sprite.BodyHeight / 2);

                    // The returned time is used as the delay before LoopAnim starts.
                    var time = Instance.widgetComponent.PlayUMGAnimationByName("ChuXianAnim", 0f, 1, 0, 1);

                    UIHelper.DelayInvoke(time,
                        new EventHandler((System.Object s, EventArgs e) =>
                            {
                                // The widget is checked again because it may have been cleared
                                // before the delay ends.
                                if (Instance.widgetComponent != null)
                                {
                                    Instance.widgetComponent.PlayUMGAnimationByName("LoopAnim", 0, 0, 0, 1);
                                }
                            }), false);

                }
            }
            else
            {
                Instance.obj.cachedTransform.Detach();
                Instance.curRoleID = 0;
            }
        }
    }
}
