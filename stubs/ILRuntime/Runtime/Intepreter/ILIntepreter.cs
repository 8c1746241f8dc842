// Stands in for ILRuntime (no registry serves it). ILRuntime's interpreter runs the hot-update IL;
// the stand-in runs that assembly natively, so this keeps only the value stack and the stack
// operations that the generated CLR redirections and field bindings call.
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter : IDisposable
    {
        RuntimeStack stack;

        public ILIntepreter(ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            AppDomain = domain;
            stack = new RuntimeStack();
        }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

        public RuntimeStack Stack { get { return stack; } }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        public static StackObject* ResolveReference(StackObject* esp)
        {
            return (StackObject*)*(long*)&esp->Value;
        }

        public static StackObject* GetObjectAndResolveReference(StackObject* esp)
        {
            if (esp->ObjectType == ObjectTypes.StackObjectReference)
                return ResolveReference(esp);
            return esp;
        }

        public static StackObject* PushNull(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = -1;
            esp->ValueLow = 0;
            return esp + 1;
        }

        /// <summary>
        /// Numbers, bools and chars go into the slot itself unless isBox asks for the boxed object;
        /// everything else goes onto the managed stack.
        /// </summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
                return PushNull(esp);
            if (!isBox && obj.GetType().IsPrimitive)
            {
                UnboxObject(esp, obj);
                return esp + 1;
            }
            esp->ObjectType = ObjectTypes.Object;
            esp->Value = mStack.Count;
            mStack.Add(obj);
            return esp + 1;
        }

        /// <summary>
        /// Writes a primitive value into the slot; other objects replace the slot's managed object.
        /// </summary>
        public static void UnboxObject(StackObject* esp, object obj, IList<object> mStack = null, ILRuntime.Runtime.Enviorment.AppDomain domain = null)
        {
            if (obj is int || obj is uint || obj is short || obj is ushort || obj is byte || obj is sbyte || obj is char || obj is bool)
            {
                esp->ObjectType = ObjectTypes.Integer;
                esp->Value = obj is bool ? ((bool)obj ? 1 : 0) : obj is uint ? (int)(uint)obj : Convert.ToInt32(obj);
            }
            else if (obj is long || obj is ulong)
            {
                esp->ObjectType = ObjectTypes.Long;
                *(long*)&esp->Value = obj is ulong ? (long)(ulong)obj : (long)obj;
            }
            else if (obj is float)
            {
                esp->ObjectType = ObjectTypes.Float;
                *(float*)&esp->Value = (float)obj;
            }
            else if (obj is double)
            {
                esp->ObjectType = ObjectTypes.Double;
                *(double*)&esp->Value = (double)obj;
            }
            else if (esp->ObjectType >= ObjectTypes.Object)
                mStack[esp->Value] = obj;
            else
                PushObject(esp, mStack, obj, true);
        }

        /// <summary>
        /// Drops the slot's managed object when it is the top one of the managed stack.
        /// </summary>
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType >= ObjectTypes.Object)
            {
                var mStack = stack.ManagedStack;
                if (esp->Value == mStack.Count - 1)
                    mStack.RemoveAt(esp->Value);
            }
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = -1;
            esp->ValueLow = 0;
        }

        /// <summary>
        /// Value types are kept on the managed stack, so freeing one is freeing the slot.
        /// </summary>
        public void FreeStackValueType(StackObject* esp)
        {
            Free(esp);
        }

        public int RetriveInt32(StackObject* esp, IList<object> mStack)
        {
            var obj = GetObjectAndResolveReference(esp);
            if (obj->ObjectType == ObjectTypes.Integer)
                return obj->Value;
            return Convert.ToInt32(StackObject.ToObject(obj, AppDomain, mStack));
        }

        public object RetriveObject(StackObject* esp, IList<object> mStack)
        {
            return StackObject.ToObject(GetObjectAndResolveReference(esp), AppDomain, mStack);
        }

        public void Dispose()
        {
            stack.Dispose();
        }
    }
}
