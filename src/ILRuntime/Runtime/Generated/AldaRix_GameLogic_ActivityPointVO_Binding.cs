/*
 * Lets interpreted script code read ActivityPointVO.MaxActivityPoint and read or write its int
 * fields TargetActivityShowLevel and TargetActivityPriority through static handlers instead of
 * reflection. Register must run on the AppDomain before script code touches these members. It
 * looks each member up by name and gives the interpreter a handler for it. The property handler
 * pops the instance and writes an integer result into the same stack slot. Each field gets boxed
 * get/set handlers and a pair that copies directly between a StackObject slot and the field.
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
    unsafe class AldaRix_GameLogic_ActivityPointVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the name lookups to members declared on ActivityPointVO
            // itself. A name that is not found gives null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ActivityPointVO);
            args = new Type[]{};
            method = type.GetMethod("get_MaxActivityPoint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MaxActivityPoint_0);

            field = type.GetField("TargetActivityShowLevel", flag);
            app.RegisterCLRFieldGetter(field, get_TargetActivityShowLevel_0);
            app.RegisterCLRFieldSetter(field, set_TargetActivityShowLevel_0);
            // The stack-level pair moves the int straight between a slot's Value and the field,
            // avoiding the boxing done by the getter and setter registered just above.
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetActivityShowLevel_0, AssignFromStack_TargetActivityShowLevel_0);
            field = type.GetField("TargetActivityPriority", flag);
            app.RegisterCLRFieldGetter(field, get_TargetActivityPriority_1);
            app.RegisterCLRFieldSetter(field, set_TargetActivityPriority_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetActivityPriority_1, AssignFromStack_TargetActivityPriority_1);


        }


        static StackObject* get_MaxActivityPoint_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method;
            // With no arguments, the instance is the only stack entry, at __esp - 1, and the
            // result overwrites that same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.ActivityPointVO instance_of_this_method = (global::AldaRix.GameLogic.ActivityPointVO)typeof(global::AldaRix.GameLogic.ActivityPointVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // Freeing the slot before the call releases its managed-stack entry. The instance
            // stays reachable through the local variable.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = instance_of_this_method.MaxActivityPoint;

            // An int is stored inline in Value under the Integer tag. Returning __ret + 1 leaves
            // one entry, so one value is popped and one pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static object get_TargetActivityShowLevel_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityShowLevel;
        }

        static StackObject* CopyToStack_TargetActivityShowLevel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityShowLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// This is a direct unboxing cast, so v must be a boxed Int32. Null or a boxed long throws.
        /// </summary>
        static void set_TargetActivityShowLevel_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityShowLevel = (System.Int32)v;
        }

        /// <summary>
        /// Reads the raw int from the slot's Value and returns that same slot rather than advancing
        /// past it.
        /// </summary>
        static StackObject* AssignFromStack_TargetActivityShowLevel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityShowLevel = result_of_this_method;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same four-handler pattern as TargetActivityShowLevel, applied to the int field
        /// TargetActivityPriority.
        /// </summary>
        static object get_TargetActivityPriority_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityPriority;
        }

        static StackObject* CopyToStack_TargetActivityPriority_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityPriority;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TargetActivityPriority_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityPriority = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TargetActivityPriority_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.ActivityPointVO)o).TargetActivityPriority = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
