/*
 * Routes UI events, keyed by integer id, to registered callbacks through one shared, lazily
 * created instance. Callers register handlers per id, or per EventType cast to int. Execute copies
 * that id's handlers onto a shared stack and invokes them. Overloads wrap raw argument arrays in a
 * DefaultEventObject before dispatch.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
namespace AldaRix.GameLogic    
{  

    public class UIEventCenter
    {
        public static UIEventCenter instance;
        public static UIEventCenter Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UIEventCenter();
                }
                return instance;
            }
        }
        public Dictionary<int,List<Action<EventObject>>> observers = new Dictionary<int, List<Action<EventObject>>>();
        public List<Action<EventObject>> mExcutionStack =new List<Action<EventObject>>();
		public UIEventCenter()
		{
		}

        public void RegisterObserver(int id, Action<EventObject> action)
		{
			List<Action<EventObject>> actions;
			if(this.observers.TryGetValue(id, out actions))
			{
				// The same delegate registered twice under one id is stored only once.
				if(!actions.Contains(action))
				{
					actions.Add(action);
				}
			}
			else
			{
				List<Action<EventObject>> newActions = new List<Action<EventObject>>(1);
				newActions.Add(action);
				this.observers.Add(id, newActions);
			}
		}
        public void UnRegisterObserver(int id, Action<EventObject> action) 
		{
			List<Action<EventObject>> list;
			if(this.observers.TryGetValue(id, out list))
			{
				list.Remove(action);
			}
		}
        public void UnRegisterObserver(int id)
		{
			List<Action<EventObject>> list;
			if(this.observers.TryGetValue(id, out list))
			{
				// The id's key stays with an empty list, and IsRegisterEvent then reports false
				// because it also checks the count.
				list.Clear();
			}
		}
        public void Execute(int id, EventObject obj)
		{
			List<Action<EventObject>> list;
			if(!this.observers.TryGetValue(id, out list))
			{
				return;
			}
			// Handlers are copied onto the shared stack above its current height. Nested Execute
			// calls made from inside a handler then pop only their own entries, and changes to the
			// registered list during dispatch don't affect this run.
			int count = this.mExcutionStack.Count;
			this.mExcutionStack.AddRange(list);
			while(this.mExcutionStack.Count > count)
			{
				// Handlers are popped from the end, so the last registered runs first: for [A, B],
				// B runs before A.
				Action<EventObject> value = this.mExcutionStack[this.mExcutionStack.Count - 1];
				this.mExcutionStack.RemoveAt(this.mExcutionStack.Count - 1);
				try
				{
					value(obj);
				}
				catch (Exception ex)
				{
					// A throwing handler is logged, and the remaining handlers still run.
					Debug.LogException(ex);
				}
			}
		}
		public void Execute(int id, params object[] values)
		{
			DefaultEventObject obj = new DefaultEventObject(values);
			this.Execute(id, obj);
		}
		public void Execute(int id)
		{
			this.Execute(id, DefaultEventObject.EmptyEventObject);
		}

		public bool IsRegisterEvent(int id)
		{
			List<Action<EventObject>> list = null;
			if(this.observers.TryGetValue(id,out list)&&list!=null&&list.Count>0)
			{
				return true;
			}
			return false;
		}

		public void ClearObservers()
		{
			this.observers.Clear();
		}
        public void RegisterObserver(EventType type, Action<EventObject> action)
		{
			this.RegisterObserver((int)type, action);
		}
        public void UnRegisterObserver(EventType type, Action<EventObject> action)
		{
			this.UnRegisterObserver((int)type, action);
		}
		public void Execute(EventType type, params object[] values)
		{
			this.Execute((int)type, values);
		}
	}
}
