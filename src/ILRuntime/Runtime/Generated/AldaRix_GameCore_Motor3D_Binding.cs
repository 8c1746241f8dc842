/*
 * Lets scripts run by the ILRuntime interpreter read Motor3D's path node index, remaining
 * distance, fly path, fly type and world coordinate, and call StopFly and SetFlyType, without
 * going through reflection at call time. Register looks up each public member by name and exact
 * parameter types and attaches a handler to it. Each handler reads the target instance and any
 * arguments straight off the interpreter stack, calls the member, and leaves the result where the
 * call's arguments began. None of the handlers take effect until Register has been run on the
 * AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AldaRix.GameCore;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_Motor3D_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared by Motor3D itself, so a getter
            // inherited from a base type would not be matched; Instance and Static together with
            // Public accept both kinds of public member.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.Motor3D);
            // An empty type array selects the parameterless overload, and property getters are
            // looked up by their accessor names, such as get_PathNodeIndex.
            args = new Type[]{};
            method = type.GetMethod("get_PathNodeIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PathNodeIndex_0);
            args = new Type[]{};
            method = type.GetMethod("get_RemainDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_RemainDistance_1);
            args = new Type[]{};
            method = type.GetMethod("get_FlyPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FlyPath_2);
            args = new Type[]{};
            method = type.GetMethod("get_FlyType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_FlyType_3);
            // StopFly is matched by its single bool parameter, so an overload with any other
            // signature is not picked.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("StopFly", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopFly_4);
            // The types are listed in declaration order (fly type, then the two bools), which is
            // the same order SetFlyType_5 expects to find the values in on the stack.
            args = new Type[]{typeof(AldaRix.GameCore.EFlyType), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("SetFlyType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetFlyType_5);
            args = new Type[]{};
            method = type.GetMethod("get_WorldCoord", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_WorldCoord_6);
        }


        /// <summary>
        /// The only argument is the instance at esp-1, and that same slot becomes the return slot.
        /// The getter's value is written there as an Integer directly into the slot's Value rather
        /// than through the managed object list, and returning __ret + 1 leaves exactly one value
        /// on the stack.
        /// </summary>
        static StackObject* get_PathNodeIndex_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The explicit cast throws InvalidCastException if the converted object is not a
            // Motor3D; a null instance passes the cast and fails on the property access instead.
            AldaRix.GameCore.Motor3D instance_of_this_method = (AldaRix.GameCore.Motor3D)typeof(AldaRix.GameCore.Motor3D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the same slot is overwritten with the integer
            // result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.PathNodeIndex;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Reads the instance the same way as get_PathNodeIndex_0, but hands FlyPath to PushObject,
        /// which stores it in the return slot and yields the pointer just past it.
        /// </summary>
        static StackObject* get_FlyPath_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.Motor3D instance_of_this_method = (AldaRix.GameCore.Motor3D)typeof(AldaRix.GameCore.Motor3D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FlyPath;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// FlyType is also returned through PushObject, not written into the slot as a raw integer
        /// the way PathNodeIndex is.
        /// </summary>
        static StackObject* get_FlyType_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.Motor3D instance_of_this_method = (AldaRix.GameCore.Motor3D)typeof(AldaRix.GameCore.Motor3D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.FlyType;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two slots are in use: the instance at esp-2 and the bool at esp-1. __ret points at the
        /// instance slot, and because StopFly returns nothing, returning __ret pops both slots
        /// without pushing a result.
        /// </summary>
        static StackObject* StopFly_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool is read from the slot's integer value: 1 gives true, while 0 or any other
            // value gives false. Only the instance slot is passed to Free afterwards.
            System.Boolean value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.Motor3D instance_of_this_method = (AldaRix.GameCore.Motor3D)typeof(AldaRix.GameCore.Motor3D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopFly(value);

            return __ret;
        }

        /// <summary>
        /// Four slots are in use, with the last argument on top: instance at esp-4, flyType at
        /// esp-3, destory at esp-2, syncMove at esp-1. For SetFlyType(t, true, false), esp-1 holds
        /// 0 and esp-2 holds 1, giving syncMove false and destory true. Returning esp-4 discards
        /// all four slots.
        /// </summary>
        static StackObject* SetFlyType_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean syncMove = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Boolean destory = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The enum argument is read as an object, converted with CheckCLRTypes and freed like
            // the instance, unlike the two bools, which are plain slot values.
            AldaRix.GameCore.EFlyType flyType = (AldaRix.GameCore.EFlyType)typeof(AldaRix.GameCore.EFlyType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            AldaRix.GameCore.Motor3D instance_of_this_method = (AldaRix.GameCore.Motor3D)typeof(AldaRix.GameCore.Motor3D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The values were read from the stack top-down but are passed in declaration order.
            instance_of_this_method.SetFlyType(flyType, destory, syncMove);

            return __ret;
        }

        /// <summary>
        /// Uses the same one-slot pattern as get_FlyPath_2, returning WorldCoord through
        /// PushObject.
        /// </summary>
        static StackObject* get_WorldCoord_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.Motor3D instance_of_this_method = (AldaRix.GameCore.Motor3D)typeof(AldaRix.GameCore.Motor3D).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.WorldCoord;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Follows the same one-slot pattern with fully qualified names: it reads the instance at
        /// esp-1, frees it, and pushes RemainDistance into that slot through PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_RemainDistance_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameCore.Motor3D instance_of_this_method = (global::AldaRix.GameCore.Motor3D)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameCore.Motor3D), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RemainDistance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
