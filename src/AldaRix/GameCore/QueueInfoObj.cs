/*
 * Holds one queued notice and one pooled on-screen widget for QueueInfoManager. GetNew
 * instantiates the actor prefab and finds its widget component, and InitTemplate then loads the
 * template once and locates the two text blocks. SetActive hides or shows the widget when a pooled
 * object is retired or reused.
 */
using System;
using ZalbeRia;
using PELLAREX;
using AldaRix.GameFramework;
using AldaRix.GameLogic;

namespace AldaRix.GameCore {
    public class ShowExpData
    {
        public QueueInfoType ShowInfoType;
        public Int64 NewExp;//经验值
        public int ExpPercent;
        /// <summary>
        /// Also carries the ZQRongYao reason when ShowInfoType is ZQRongYao.
        /// </summary>
        public int TaiLaShiLianType;
        public int Hint;
        public ShowExpData(Int64 exp, int percent, QueueInfoType showInfoType,int hint=0)
        {
            this.NewExp = exp;
            this.ExpPercent = percent;
            this.ShowInfoType = showInfoType;
            this.Hint = hint;
        }
    }


    public class QueueInfoObj
    {
        public ZalbeRia.GameObject obj;
        public TMWidgetComponent widgetComponent;
        public BMTextBlock bmText;
        public BMTextBlock bmText2;

        public int startTime;
        public int endTime;
        public string template;
        /// <summary>
        /// Starts true, so a fresh object counts as visible and SetActive(true) on it changes
        /// nothing.
        /// </summary>
        public bool mActive;
        public bool mInited;

        public QueueInfoObj()
        {
            mActive = true;
            mInited = false;
        }

        public void SetActive(bool active)
        {
            if (active != mActive)
            {
                mActive = active;
                if (widgetComponent != null)
                {
                    widgetComponent.SetWidgetVisibility(null, active, false);
                }
            }
        }

        /// <summary>
        /// Does nothing without a widget and logs an error on a second call. The stored template
        /// lets Update return the object to the matching pool.
        /// </summary>
        public virtual void InitTemplate(string inTemplate)
        {
            if (!widgetComponent)
                return;
            if (mInited)
            {
                Debug.LogError("DmgInfoObj is initialized already, can't set template " + inTemplate);
                return;
            }
            
            template = inTemplate;
            mInited = true;
            widgetComponent.LoadTemplate(template);
            bmText = widgetComponent.FindWidgetByName("text") as BMTextBlock;
            bmText2 = widgetComponent.FindWidgetByName("BMTextBlock_0") as BMTextBlock;
        }

        public static QueueInfoObj GetNew()
        {
            QueueInfoObj queueInfoObj = new QueueInfoObj();
            queueInfoObj.obj = ZalbeRia.GameObject.InstantiatePrefab("/Game/Prefabs/QueueInfoActor.QueueInfoActor_C", true);
            queueInfoObj.widgetComponent = queueInfoObj.obj.GetComponent<TMWidgetComponent>();
            return queueInfoObj;
        }
    }
}
