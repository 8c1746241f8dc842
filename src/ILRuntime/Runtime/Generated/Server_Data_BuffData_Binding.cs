/*
 * Binds Server.Data.BuffData for ILRuntime-interpreted code: the EndMiliseconds property getter
 * and four public fields. Register first redirects the compiled accessor get_EndMiliseconds to a
 * stack-based wrapper, then gives each field a boxed getter/setter and a
 * CopyToStack/AssignFromStack pair. The int fields BuffID and ItemID and the byte LayerCnt are
 * written straight into a slot tagged Integer. The float RemainTime and the EndMiliseconds result
 * go through PushObject, and RemainTime comes back in through ToObject and CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BuffData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BuffData);
            args = new Type[]{};
            // A property getter is found by its accessor method name; the empty Type array matches
            // only a parameterless method.
            method = type.GetMethod("get_EndMiliseconds", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_EndMiliseconds_0);
            // Field delegates are numbered from 0 apart from the method delegates, so get_BuffID_0
            // and get_EndMiliseconds_0 share a suffix but are different methods.
            field = type.GetField("BuffID", flag);
            app.RegisterCLRFieldGetter(field, get_BuffID_0);
            app.RegisterCLRFieldSetter(field, set_BuffID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffID_0, AssignFromStack_BuffID_0);
            field = type.GetField("ItemID", flag);
            app.RegisterCLRFieldGetter(field, get_ItemID_1);
            app.RegisterCLRFieldSetter(field, set_ItemID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ItemID_1, AssignFromStack_ItemID_1);
            field = type.GetField("RemainTime", flag);
            app.RegisterCLRFieldGetter(field, get_RemainTime_2);
            app.RegisterCLRFieldSetter(field, set_RemainTime_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RemainTime_2, AssignFromStack_RemainTime_2);
            field = type.GetField("LayerCnt", flag);
            app.RegisterCLRFieldGetter(field, get_LayerCnt_3);
            app.RegisterCLRFieldSetter(field, set_LayerCnt_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_LayerCnt_3, AssignFromStack_LayerCnt_3);
        }

        private static object get_BuffID_0(ref object o)
        {
            return ((global::Server.Data.BuffData)o).BuffID;
        }
        /// <summary>
        /// Tags the slot Integer, stores BuffID in it and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_BuffID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffData)o).BuffID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        private static void set_BuffID_0(ref object o, object v)
        {
            ((global::Server.Data.BuffData)o).BuffID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_BuffID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @BuffID = ptr_of_this_method->Value;
            ((global::Server.Data.BuffData)o).BuffID = @BuffID;
            return ptr_of_this_method;
        }
        private static object get_ItemID_1(ref object o)
        {
            return ((global::Server.Data.BuffData)o).ItemID;
        }
        static StackObject* CopyToStack_ItemID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffData)o).ItemID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to Int32 needs a boxed int; a boxed byte or long throws InvalidCastException.
        /// </summary>
        private static void set_ItemID_1(ref object o, object v)
        {
            ((global::Server.Data.BuffData)o).ItemID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_ItemID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @ItemID = ptr_of_this_method->Value;
            ((global::Server.Data.BuffData)o).ItemID = @ItemID;
            return ptr_of_this_method;
        }
        private static object get_RemainTime_2(ref object o)
        {
            return ((global::Server.Data.BuffData)o).RemainTime;
        }

        /// <summary>
        /// The unbox needs a boxed float exactly; a boxed double such as 1.5 throws
        /// InvalidCastException.
        /// </summary>
        private static void set_RemainTime_2(ref object o, object v)
        {
            ((global::Server.Data.BuffData)o).RemainTime = (System.Single)v;
        }
        private static object get_LayerCnt_3(ref object o)
        {
            return ((global::Server.Data.BuffData)o).LayerCnt;
        }
        /// <summary>
        /// A byte still fills a whole Integer slot, so LayerCnt widens to int here; 200 is stored
        /// as 200.
        /// </summary>
        static StackObject* CopyToStack_LayerCnt_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffData)o).LayerCnt;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs a boxed byte; a boxed int throws even when its value would fit.
        /// </summary>
        private static void set_LayerCnt_3(ref object o, object v)
        {
            ((global::Server.Data.BuffData)o).LayerCnt = (System.Byte)v;
        }
        /// <summary>
        /// In the default unchecked context the explicit byte cast keeps only the low 8 bits. A
        /// slot value of 300 is stored as 44, and -1 as 255.
        /// </summary>
        static StackObject* AssignFromStack_LayerCnt_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            byte @LayerCnt = (byte)ptr_of_this_method->Value;
            ((global::Server.Data.BuffData)o).LayerCnt = @LayerCnt;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The instance is the only stack item, so ptr_of_this_method and __ret both point one slot
        /// below __esp. The result later overwrites the slot the instance came from.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_EndMiliseconds_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The instance is taken out of its slot before that slot is freed, so it stays usable
            // after Free.
            global::Server.Data.BuffData instance_of_this_method = (global::Server.Data.BuffData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.BuffData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before it is reused. PushObject then writes the property value at
            // __ret, the same address, and returns the slot after it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.EndMiliseconds;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The float is not written in place like the int fields; PushObject stores it and returns
        /// the pointer past it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RemainTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffData)o).RemainTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RemainTime_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is converted to an object and adapted to float before unboxing. The pointer
            // passed in is returned unchanged.
            float @RemainTime = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BuffData)o).RemainTime = @RemainTime;
            return ptr_of_this_method;
        }
    }
}
