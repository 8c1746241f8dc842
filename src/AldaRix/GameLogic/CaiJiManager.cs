/*
 * Central owner of the single collect action in progress. It keeps one pooled instance per collect
 * type, keyed by class name. GetInstance<T> checks out the requested type and makes it
 * CurrentCaiJi; Execute and Update forward to it, and ClearCurrentState clears it and puts it
 * back. The first GetInstance call also subscribes to the joystick press event, so a press cancels
 * collecting through OnLeaderPressDown. Clear unsubscribes and lets the next GetInstance subscribe
 * again.
 */
using ZalbeRia;
using System.Collections.Generic;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using Server.Data;
using AldaRix.GameData;

namespace AldaRix.GameLogic
{
    //--------------------------------------------------------------------------------------------
    public class CaiJiManager
    {
        //单列
        public static readonly CaiJiManager instance = new CaiJiManager();
        public static CaiJiManager Instance
        {
            get { return instance; }
        }

        //从内部动作状态表中：拷贝复制内部动作状态类型实例 过来放在该变量中：进行数据操作
        public CaiJiBase _CurrentCaiJi = null;
        public CaiJiBase CurrentCaiJi
        {
            get
            {
                return _CurrentCaiJi;
            }
            set
            {
                _CurrentCaiJi = value;
            }
        }

        //------------------------Cache ------------------------------
        //对我们 需要操作的内部存储的状态：进行一个缓存
        public Dictionary<string, CaiJiBase> Dict = new Dictionary<string, CaiJiBase>();
        private bool isInit = false;
        void InitCache()
        {
            // The cache is filled once; a second Add of the same key would throw.
            if (isInit)
                return;

            Dict.Add(typeof(CaiJiMonster).Name, new CaiJiMonster());
            Dict.Add(typeof(CaiJiNPC).Name, new CaiJiNPC());
            Dict.Add(typeof(CaiJiSceneObject).Name, new CaiJiSceneObject());
            Dict.Add(typeof(CaiJiBossBaoXiang).Name, new CaiJiBossBaoXiang());
            Dict.Add(typeof(CaiJiSpecialTarget).Name, new CaiJiSpecialTarget());

            isInit = true;
        }
        public string className = "";
        public T GetInstance<T>() where T : CaiJiBase
        {
            InitCache();
            InitEvent();

            className = typeof(T).Name;
          
            // Any current instance is parked back in the pool without Clear, so it keeps its
            // fields. For example, asking for CaiJiNPC while CaiJiMonster is current logs an
            // error, stores the monster under "CaiJiMonster" and then hands out the NPC instance.
            if (CurrentCaiJi != null)
            {
                // Asking for the type that is already current puts it back and then takes the same
                // object out again below.
                if (CurrentCaiJi is T)
                {
                    var result = CurrentCaiJi as T;
                    Dict[className] = CurrentCaiJi; //这个状态不用了，就清掉
                    CurrentCaiJi = null;
                }
                else
                {
                    Debug.LogError("--------CurrentCaiJi---------className " + CurrentCaiJi.ToString());
                    Dict[CurrentCaiJi.GetType().Name] = CurrentCaiJi; //这个状态不用了，就清掉
                    CurrentCaiJi = null;
                }
            }

            CaiJiBase temp = null;
            if (Dict.TryGetValue(className, out temp))
            {
                if (temp != null && (temp is T))
                {
                    CurrentCaiJi = temp;
                    Dict[className] = null;
                    return temp as T;
                }
            }
            else
            {
                Debug.LogError("--------className Is Not Contain Dict---------className= " + className);
            }


            // This is reached only when the slot is missing or empty; callers get null and must
            // check for it.
            Debug.LogError("--------采集初始化数据有误---------className： " + className, true);
            return null;
        }

        public void Execute()
        {
            if (CurrentCaiJi != null)
            {
                CurrentCaiJi.Execute();
                //执行采集中
                UIEventCenter.Instance.Execute(EventType.CaiJiManager_Execute);
            }
        }

        public void Update()
        {
            if (CurrentCaiJi != null)
            {
                CurrentCaiJi.Update();
            }
        }

        //清理清理数据--[CaiJiManager 外面继续做清理与结束]
        //在[采集管理器]其中去调 Clear() 方法
        public void Clear()
        {
            ClearCurrentState();

            // Resetting the flag lets the next GetInstance register the joystick listener again.
            isInitEvent = false;
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressDown,OnLeaderPressDown);
        }

        public void ClearCurrentState()
        {
            if (CurrentCaiJi != null)
            {
                CurrentCaiJi.Clear();

                // The instance is returned under its runtime class name, which is the key
                // InitCache used.
                string typename = CurrentCaiJi.GetType().Name;
                Dict[typename] = CurrentCaiJi;

                CurrentCaiJi = null;
            }
        }

        private bool isInitEvent = false;

        //初始化事件监听
        private void InitEvent()
        {
            if(isInitEvent)
                return;

            UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressDown,OnLeaderPressDown);

            isInitEvent = true;
        }

        public void OnLeaderPressDown(EventObject obj)
        {
            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            if (leader == null)
                return;

            RoleActionController leaderaction = leader.RoleAction;
            leaderaction.Vars.CutMonsterID   = 0;
            leader.CollectWidgetAttachment.Hide();
            leader.TargetCollectExtensionID  = 0;	
            leader.TargetCollectNPCPoint = AldaRix.Grid.Point.zero;
            // Only a leader still in Collect is forced back to the ground sub state; other actions
            // are left alone.
            if (leaderaction.ActiveState == GActions.Collect)
            {
                leaderaction.SetAction(GActions.GroundSubState);
            }

            UIEventCenter.Instance.Execute(EventType.StopCollectionEvt);
            ClearCurrentState();
        }

        public void StopCollect()
        {
            // Runs the same cleanup as a joystick press; the handler never reads its event
            // argument.
            OnLeaderPressDown(null);
        }
    }
}
