/*
 * Lets ILRuntime-interpreted code create Server.Data.BuffDataUpdate objects and read or write
 * their RID and BuffData fields. Register binds each field with a boxed getter/setter and a stack
 * copy/assign pair. It then redirects the public parameterless constructor to Ctor_0, so a new
 * expression in interpreted code runs that wrapper. BuffData holds an object reference. Values
 * leaving through CopyToStack are unwrapped when they are cross-binding adaptors, and values
 * coming in are adapted with CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_BuffDataUpdate_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BuffDataUpdate);
            field = type.GetField("RID", flag);
            app.RegisterCLRFieldGetter(field, get_RID_0);
            app.RegisterCLRFieldSetter(field, set_RID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RID_0, AssignFromStack_RID_0);
            field = type.GetField("BuffData", flag);
            app.RegisterCLRFieldGetter(field, get_BuffData_1);
            app.RegisterCLRFieldSetter(field, set_BuffData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffData_1, AssignFromStack_BuffData_1);
            // An empty Type array selects the parameterless constructor; GetConstructor returns
            // null if there is no public one.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static object get_RID_0(ref object o)
        {
            return ((global::Server.Data.BuffDataUpdate)o).RID;
        }

        /// <summary>
        /// Unboxing to Int64 requires a boxed long exactly; a boxed int throws
        /// InvalidCastException.
        /// </summary>
        private static void set_RID_0(ref object o, object v)
        {
            ((global::Server.Data.BuffDataUpdate)o).RID = (System.Int64)v;
        }
        private static object get_BuffData_1(ref object o)
        {
            return ((global::Server.Data.BuffDataUpdate)o).BuffData;
        }
        /// <summary>
        /// If the stored BuffData is a CrossBindingAdaptorType, its ILInstance is pushed, so
        /// interpreted code gets back its own instance rather than the adaptor. A null value fails
        /// the is test and is pushed as it is.
        /// </summary>
        static StackObject* CopyToStack_BuffData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffDataUpdate)o).BuffData;
            object obj_result_of_this_method = result_of_this_method;
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            else
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is a reference cast: null is accepted, and an object of an unrelated type throws
        /// InvalidCastException.
        /// </summary>
        private static void set_BuffData_1(ref object o, object v)
        {
            ((global::Server.Data.BuffDataUpdate)o).BuffData = (global::Server.Data.BuffData)v;
        }
        static StackObject* AssignFromStack_BuffData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot as an object, and CheckCLRTypes adapts it to BuffData before
            // the cast.
            global::Server.Data.BuffData @BuffData = (global::Server.Data.BuffData)typeof(global::Server.Data.BuffData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BuffDataUpdate)o).BuffData = @BuffData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves __ret equal to __esp.
        /// Nothing is popped, and the new object is pushed at the current top. isNewObj is not
        /// read.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.BuffDataUpdate();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The long RID is stored through PushObject rather than by writing the slot directly, and
        /// the pointer past it is returned.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BuffDataUpdate)o).RID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read back as an object and adapted to long before unboxing. The pointer
            // passed in is returned unchanged.
            long @RID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BuffDataUpdate)o).RID = @RID;
            return ptr_of_this_method;
        }
    }
}
