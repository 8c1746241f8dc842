/*
 * Wraps one instantiated damage-info prefab and its widget component. GetNew builds the actor and
 * finds its widget component. InitTemplate loads the widget template once and looks up the two
 * text blocks. SetActive shows or hides the whole widget.
 */
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class DmgInfoObj
    {
        public GameObject obj;
        public TMWidgetComponent widgetComponent;
        public BMTextBlock bmText;
        public BMTextBlock bmText2;  
        public int endMillisecs;

        public string template;
        public bool mActive;
        public bool mInited;

        public DmgInfoObj()
        {
            mActive = true;
            mInited = false;
        }

        /// <summary>
        /// The widget is called only when the state actually changes, so repeated calls with the
        /// same value do nothing.
        /// </summary>
        public void SetActive(bool active)
        {
            if (active != mActive)
            {
                mActive = active;
                if (widgetComponent != null)
                {
                    widgetComponent.SetWidgetVisibility(null, active);
                }
            }
        }

        public virtual void InitTemplate(string inTemplate)
        {            
            // Without a widget component it returns before mInited is set, so a template can still
            // be applied by a later call.
            if (!widgetComponent) return;
            // A template can be applied only once per object; a second call logs an error and
            // keeps the first template.
            if (mInited)
            {
                Debug.LogError("DmgInfoObj is initialized already, can't set template " + inTemplate);
                return;
            }
            template = inTemplate;
            mInited = true;
            widgetComponent.LoadTemplate(template);
            // Each lookup yields null when the template has no text block under that name, because
            // the cast uses as.
            bmText = widgetComponent.FindWidgetByName("text") as BMTextBlock;
            bmText2 = widgetComponent.FindWidgetByName("BMTextBlock_0") as BMTextBlock;
        }

        public static DmgInfoObj GetNew()
        {
            DmgInfoObj obj = new DmgInfoObj();
            obj.obj = GameObject.InstantiatePrefab("/Game/Prefabs/DmgInfoActor.DmgInfoActor_C");
            obj.widgetComponent = obj.obj.GetComponent<TMWidgetComponent>();
            return obj;
        }
    }
}
