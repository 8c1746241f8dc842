/*
 * Spawns a world-space collect prompt: it instantiates an actor prefab, puts the cutting-down
 * widget template on it and wraps that widget in a CuttingDownIcon. RefreshUI hands the target
 * sprite to the icon, then moves the actor to the sprite's root position.
 */
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class CuttingDownActor
    {
        public TMWidgetComponent m_WidgetComponent;
        public CuttingDownIcon m_CuttingDownIcon;
        public GameObject m_Actor;

        /// <summary>
        /// The widget is drawn at 500x500 and lifted 100 units along local Z. The icon starts
        /// hidden and inactive, so nothing shows until RefreshUI or SetVisibility runs.
        /// </summary>
        public CuttingDownActor()
        {
            m_Actor = GameObject.InstantiatePrefab("/Game/Prefabs/CuttingDownActor.CuttingDownActor_C");

            m_WidgetComponent = m_Actor.GetComponent<TMWidgetComponent>();
            m_WidgetComponent.LoadTemplate("UI/CommonUI/CuttingDown.CuttingDown");
            m_WidgetComponent.SetDrawSize(500, 500);
            m_WidgetComponent.AddLocalOffset(0.0f, 0.0f, 100.0f);

            m_CuttingDownIcon = new CuttingDownIcon();
            m_CuttingDownIcon.InitCuttingDownIcon(m_WidgetComponent);
            m_CuttingDownIcon.SetVisibility(false);
            m_CuttingDownIcon.m_IsActive = false;
        }

        /// <summary>
        /// m_Actor is null afterwards, so RefreshUI must not be called on this object again.
        /// </summary>
        public void Destroy()
        {
            m_Actor.Destroy();
            m_Actor = null;
        }

        public void RefreshUI(MonsterSprite tempSprite)
        {
            if (tempSprite == null)
            {
                return;
            }
            m_CuttingDownIcon.RefreshUI(tempSprite);
            // The position is copied once per call, so the prompt only tracks a moving sprite if
            // RefreshUI is called again.
            m_Actor.cachedTransform.position = tempSprite.RootTrans.position;
        }

        public void SetVisibility(bool visibility)
        {
            m_CuttingDownIcon.SetVisibility(visibility);
        }
    }
}
