/*
 * Binds the SceneLimits list field for interpreted ILRuntime code, using boxed get and set
 * delegates plus stack copy and assign routines; no constructor redirection is registered. The
 * field holds a reference to a List, so the stack routines go through PushObject and through
 * ToObject with CheckCLRTypes rather than through a slot's Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_TencentCreditAllLimit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TencentCreditAllLimit);
            field = type.GetField("SceneLimits", flag);
            app.RegisterCLRFieldGetter(field, get_SceneLimits_0);
            app.RegisterCLRFieldSetter(field, set_SceneLimits_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SceneLimits_0, AssignFromStack_SceneLimits_0);


        }



        /// <summary>
        /// Returns the same list reference the field holds, not a copy, so changes made to the list
        /// are seen through the object.
        /// </summary>
        static object get_SceneLimits_0(ref object o)
        {
            return ((global::Server.Data.TencentCreditAllLimit)o).SceneLimits;
        }
        static StackObject* CopyToStack_SceneLimits_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Pushes the list reference with PushObject and returns the next free slot position.
            var result_of_this_method = ((global::Server.Data.TencentCreditAllLimit)o).SceneLimits;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v passes this cast and clears the field; any object that is not this list type
        /// throws InvalidCastException.
        /// </summary>
        static void set_SceneLimits_0(ref object o, object v)
        {
            ((global::Server.Data.TencentCreditAllLimit)o).SceneLimits = (System.Collections.Generic.List<global::Server.Data.TencentCreditSceneLimit>)v;
        }
        static StackObject* AssignFromStack_SceneLimits_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back as an object, and CheckCLRTypes is asked for the list
            // type before the cast. The pointer is returned unchanged.
            System.Collections.Generic.List<global::Server.Data.TencentCreditSceneLimit> @SceneLimits = (System.Collections.Generic.List<global::Server.Data.TencentCreditSceneLimit>)typeof(System.Collections.Generic.List<global::Server.Data.TencentCreditSceneLimit>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.TencentCreditAllLimit)o).SceneLimits = @SceneLimits;
            return ptr_of_this_method;
        }


    }
}
