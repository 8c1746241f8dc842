/*
 * Lets interpreted scripts read four public getters of NewMotor2D (MoveType, PathNodeIndex,
 * RemainDistance and Path) through direct stack handlers instead of reflection. Register finds
 * each accessor by its get_ name with an empty parameter list and attaches a handler. Every
 * handler follows one pattern: the instance sits alone at esp-1, is converted and freed, the
 * getter is called, and the result is written back into that same slot so the call leaves one
 * value on the stack. Only PathNodeIndex is written as a raw integer; the other three go through
 * PushObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameCore;
using AldaRix.Grid;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_NewMotor2D_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps lookup to members declared on NewMotor2D, so an accessor it only
            // inherits is not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.NewMotor2D);
            // An empty type array selects the parameterless overload, which is what a property
            // getter has.
            args = new Type[]{};
            method = type.GetMethod("get_MoveType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MoveType_0);
            args = new Type[]{};
            method = type.GetMethod("get_PathNodeIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PathNodeIndex_1);
            args = new Type[]{};
            method = type.GetMethod("get_RemainDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RemainDistance_2);
            args = new Type[]{};
            method = type.GetMethod("get_Path", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Path_3);
        }


        /// <summary>
        /// The argument slot and the return slot are the same, esp-1. PushObject fills it with
        /// MoveType and returns the pointer after it, so one value is left on the stack.
        /// </summary>
        static StackObject* get_MoveType_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The explicit cast throws InvalidCastException if the converted object is not a
            // NewMotor2D; a null instance passes the cast and fails on the property access
            // instead.
            AldaRix.GameCore.NewMotor2D instance_of_this_method = (AldaRix.GameCore.NewMotor2D)typeof(AldaRix.GameCore.NewMotor2D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.MoveType;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// PathNodeIndex is stored directly as an Integer in the slot's Value, bypassing the
        /// managed object list, and __ret + 1 marks that one value was pushed.
        /// </summary>
        static StackObject* get_PathNodeIndex_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.NewMotor2D instance_of_this_method = (AldaRix.GameCore.NewMotor2D)typeof(AldaRix.GameCore.NewMotor2D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.PathNodeIndex;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Same layout as get_MoveType_0, returning Path through PushObject.
        /// </summary>
        static StackObject* get_Path_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.NewMotor2D instance_of_this_method = (AldaRix.GameCore.NewMotor2D)typeof(AldaRix.GameCore.NewMotor2D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Path;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Follows the same one-slot pattern with fully qualified names, pushing RemainDistance
        /// through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_RemainDistance_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.NewMotor2D instance_of_this_method = (global::AldaRix.GameCore.NewMotor2D)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.NewMotor2D), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RemainDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
