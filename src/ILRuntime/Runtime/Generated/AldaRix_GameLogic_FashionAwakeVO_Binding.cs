/*
 * Lets script code run by ILRuntime call FashionAwakeVO's GetAbility(int) and
 * GetAwakeResource(int), and read or write its integer field AwakeTime, directly on the host type.
 * Register must be called on the AppDomain before the script runs, so that the interpreter sends
 * these calls to the static handlers below. Each method handler takes its arguments off the
 * interpreter stack, calls the host method, and writes the result over the first argument slot.
 * The field handlers work either on boxed objects or directly on stack slots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FashionAwakeVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on FashionAwakeVO itself, so
            // inherited members with the same names are not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FashionAwakeVO);
            // The parameter type array selects the overload that takes one int; a method with any
            // other signature would not match this lookup.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAbility", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAbility_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAwakeResource", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAwakeResource_1);

            field = type.GetField("AwakeTime", flag);
            app.RegisterCLRFieldGetter(field, get_AwakeTime_0);
            app.RegisterCLRFieldSetter(field, set_AwakeTime_0);
            // This pair lets the interpreter move the value straight between the field and a stack
            // slot. The getter and setter registered above serve callers that work with boxed
            // objects.
            app.RegisterCLRFieldBinding(field, CopyToStack_AwakeTime_0, AssignFromStack_AwakeTime_0);


        }

        static StackObject* GetAbility_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The call uses two slots: the instance at esp-2 and the int at esp-1. The result
            // overwrites the instance slot, so the pointer returned after the call is esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int argument is read straight from the slot's Value; as a primitive it has no
            // managed-stack entry, so it is not freed.
            System.Int32 _lvl = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.FashionAwakeVO instance_of_this_method = (AldaRix.GameLogic.FashionAwakeVO)typeof(AldaRix.GameLogic.FashionAwakeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before __ret, which is the same slot, is reused for the
            // return value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAbility(_lvl);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetAwakeResource_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack layout matches GetAbility_0: the instance is at esp-2, _lvl is at esp-1,
            // and the result replaces the instance.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 _lvl = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.FashionAwakeVO instance_of_this_method = (AldaRix.GameLogic.FashionAwakeVO)typeof(AldaRix.GameLogic.FashionAwakeVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetAwakeResource(_lvl);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static object get_AwakeTime_0(ref object o)
        {
            return ((AldaRix.GameLogic.FashionAwakeVO)o).AwakeTime;
        }

        static StackObject* CopyToStack_AwakeTime_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.FashionAwakeVO)o).AwakeTime;
            // The slot is tagged Integer and holds the raw int, with no managed-stack entry, so
            // one slot is filled and __ret + 1 is the next free one.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_AwakeTime_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.FashionAwakeVO)o).AwakeTime = (System.Int32)v;
        }

        static StackObject* AssignFromStack_AwakeTime_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The new field value is the slot's raw Value, and the slot pointer is returned
            // unchanged.
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.FashionAwakeVO)o).AwakeTime = v;
            return ptr_of_this_method;
        }

    }
}
