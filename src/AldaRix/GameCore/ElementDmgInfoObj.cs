/*
 * Damage-info object that also shows one element marker. InitTemplate finds the element prefab
 * widget and maps six of its canvas panels into an array indexed by the element enum. Setting
 * ElementType then hides the previous element's panel and shows the new one.
 */
using ZalbeRia;
using PELLAREX;

namespace AldaRix.GameCore
{
    public class ElementDmgInfoObj : DmgInfoObj
    {
        public ElementPorpType mElementType = ElementPorpType.Null;
        public ElementPorpType ElementType
        {
            get { return mElementType; }
            // Only values strictly between Null and MAX touch the array, so assigning Null hides
            // the current panel and shows none. InitTemplate must run first, because the panels
            // are filled there.
            set
            {
                if (value == mElementType) return;

                if (mElementType > ElementPorpType.Null && mElementType < ElementPorpType.MAX) mElementCanvas[(int)mElementType].SetVisibility(false);
                mElementType = value;
                if (mElementType > ElementPorpType.Null && mElementType < ElementPorpType.MAX) mElementCanvas[(int)mElementType].SetVisibility(true);
            }
        }
        /// <summary>
        /// Holds one slot per enum value below MAX. Only the six elements assigned in InitTemplate
        /// get a panel; the other slots stay null.
        /// </summary>
        public CanvasPanel[] mElementCanvas = new CanvasPanel[(int)ElementPorpType.MAX];

        public ElementDmgInfoObj()
        {

        }

        public override void InitTemplate(string template)
        {
            // The base call loads the template, which has to happen before the element widget can
            // be found in it.
            base.InitTemplate(template);
            //如果有元素伤害含义 要设置相应的模板            
            var mElementWidget = widgetComponent.FindWidgetByName("DmgInfo_YuanSuTeXiao") as PrefabWidget;
            mElementCanvas[(int)ElementPorpType.Fire] = mElementWidget.GetWidgetByName("Huo") as CanvasPanel;
            mElementCanvas[(int)ElementPorpType.Water] = mElementWidget.GetWidgetByName("Shui") as CanvasPanel;
            mElementCanvas[(int)ElementPorpType.Air] = mElementWidget.GetWidgetByName("Feng") as CanvasPanel;
            mElementCanvas[(int)ElementPorpType.Earth] = mElementWidget.GetWidgetByName("Di") as CanvasPanel;
            mElementCanvas[(int)ElementPorpType.Dark] = mElementWidget.GetWidgetByName("An") as CanvasPanel;
            mElementCanvas[(int)ElementPorpType.Light] = mElementWidget.GetWidgetByName("Guang") as CanvasPanel;            
        }

        /// <summary>
        /// Hides the base GetNew so callers get the subclass, built from the same prefab with the
        /// same widget wiring.
        /// </summary>
        public static new ElementDmgInfoObj GetNew()
        {
            ElementDmgInfoObj obj = new ElementDmgInfoObj();
            obj.obj = GameObject.InstantiatePrefab("/Game/Prefabs/DmgInfoActor.DmgInfoActor_C");
            obj.widgetComponent = obj.obj.GetComponent<TMWidgetComponent>();
            return obj;
        }
    }
}
