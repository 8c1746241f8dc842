/*
 * Gives ILRuntime-interpreted code access to the CSRideUseReq type: it can create the type and
 * read or set its long roleId and int state fields. Register must be invoked on the AppDomain
 * before scripts use the type. It wires each field to a boxed getter and setter and to a stack
 * copy/assign pair, and it redirects the parameterless constructor to Ctor_0. state travels as a
 * raw Integer slot, while roleId uses PushObject and ToObject.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using System;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 0219
#pragma warning disable 0105
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_CSRideUseReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Because DeclaredOnly is set, members inherited from a base class are not visible to
            // the lookups below.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type __type = typeof(global::Server.Data.CSRideUseReq);
            field = __type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_0);
            app.RegisterCLRFieldSetter(field, set_roleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_0, AssignFromStack_roleId_0);
            field = __type.GetField("state", flag);
            app.RegisterCLRFieldGetter(field, get_state_1);
            app.RegisterCLRFieldSetter(field, set_state_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_state_1, AssignFromStack_state_1);


            // An empty Type array binds only the public constructor that takes no arguments.
            Type[] Ctor_0_Args = new Type[]{};
            method = __type.GetConstructor(flag, null, Ctor_0_Args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_roleId_0(ref object o)
        {
            return ((global::Server.Data.CSRideUseReq)o).roleId;
        }
        /// <summary>
        /// v must be a boxed long; unboxing a boxed int with this cast throws rather than
        /// converting.
        /// </summary>
        static void set_roleId_0(ref object o, object v)
        {
            ((global::Server.Data.CSRideUseReq)o).roleId = (long)v;
        }


        static object get_state_1(ref object o)
        {
            return ((global::Server.Data.CSRideUseReq)o).state;
        }
        /// <summary>
        /// Tags the slot at __ret as Integer with state's value and returns the following slot; for
        /// example, state 1 becomes {Integer, 1}.
        /// </summary>
        static StackObject* CopyToStack_state_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRideUseReq)o).state;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Requires v to be a boxed int.
        /// </summary>
        static void set_state_1(ref object o, object v)
        {
            ((global::Server.Data.CSRideUseReq)o).state = (int)v;
        }
        /// <summary>
        /// Assigns the slot's Value to state and returns the same pointer, so the stack position is
        /// unchanged by this call.
        /// </summary>
        static StackObject* AssignFromStack_state_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @state = ptr_of_this_method->Value;
            ((global::Server.Data.CSRideUseReq)o).state = state;
            return ptr_of_this_method;
        }



        /// <summary>
        /// With no arguments to remove, Minus(__esp, 0) gives __esp, where the newly built object
        /// is pushed.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.CSRideUseReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// roleId is a long, so it goes through PushObject rather than the direct Integer write
        /// used for state.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRideUseReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot to an object, coerces it to long via CheckCLRTypes, casts it, and
        /// stores it in roleId without moving the pointer.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSRideUseReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
