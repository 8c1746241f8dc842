/*
 * Lets interpreted scripts call IsShowRewardTag and use the currentJiFen field of
 * Server.Data.SCFirstAward without reflection. Register redirects the parameterless method to a
 * stub that works on the interpreter stack directly, and registers a boxed getter and setter plus
 * a stack pair for the int field. The method and field suffixes are counted separately, which is
 * why both end in _0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFirstAward_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFirstAward);
            // An empty argument-type array makes GetMethod match only the overload of
            // IsShowRewardTag that takes no parameters.
            args = new Type[]{};
            method = type.GetMethod("IsShowRewardTag", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowRewardTag_0);

            field = type.GetField("currentJiFen", flag);
            app.RegisterCLRFieldGetter(field, get_currentJiFen_0);
            app.RegisterCLRFieldSetter(field, set_currentJiFen_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_currentJiFen_0, AssignFromStack_currentJiFen_0); 


        }


        /// <summary>
        /// The instance is the only entry on the stack for this call, so the bool result reuses its
        /// slot.
        /// </summary>
        static StackObject* IsShowRewardTag_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and ptr_of_this_method both point at the slot just below __esp, where the
            // instance sits; the result is written back into that same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance is rebuilt from the slot through __mStack and CheckCLRTypes; a value
            // that is not an SCFirstAward throws InvalidCastException here.
            global::Server.Data.SCFirstAward instance_of_this_method = (global::Server.Data.SCFirstAward)typeof(global::Server.Data.SCFirstAward).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the call so the reference it held is released, and the slot
            // can then be reused for the return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsShowRewardTag();

            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as Integer 1 for true and 0 for false. If __esp was slot n, the
            // result lands in slot n-1, and n is returned as the new top.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static object get_currentJiFen_0(ref object o)
        {
            return ((global::Server.Data.SCFirstAward)o).currentJiFen;
        }

        /// <summary>
        /// currentJiFen is written as an Integer slot at __ret, and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_currentJiFen_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFirstAward)o).currentJiFen;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires a boxed Int32; anything else throws.
        /// </summary>
        static void set_currentJiFen_0(ref object o, object v)
        {
            ((global::Server.Data.SCFirstAward)o).currentJiFen = (System.Int32)v;
        }

        /// <summary>
        /// The raw slot Value is assigned to currentJiFen unchecked, and the pointer is returned as
        /// given.
        /// </summary>
        static StackObject* AssignFromStack_currentJiFen_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @currentJiFen = ptr_of_this_method->Value;
            ((global::Server.Data.SCFirstAward)o).currentJiFen = @currentJiFen;
            return ptr_of_this_method;
        }


    }
}
