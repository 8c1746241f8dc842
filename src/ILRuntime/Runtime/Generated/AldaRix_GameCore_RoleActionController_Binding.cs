/*
 * Lets code run by the ILRuntime interpreter call straight into the compiled RoleActionController
 * type. Register looks up seven methods and property getters, plus the Vars field, and gives the
 * AppDomain a static handler for each one. When interpreted code later calls one of those members,
 * the interpreter passes the handler a pointer just past the arguments it pushed. Each handler
 * reads the instance and arguments off those stack slots and frees them. It then makes the real
 * call and writes any result back where the instance slot was. Register has to run on the
 * AppDomain before interpreted code reaches these members, otherwise the handlers are not used.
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
using AldaRix.GameCore;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members; the only thing kept after Register returns is what it hands to
    /// the AppDomain.
    /// </summary>
    unsafe class AldaRix_GameCore_RoleActionController_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on RoleActionController itself,
            // so an inherited member with the same name is not found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.RoleActionController);
            // GetMethod matches this exact parameter list in this order, so an overload with other
            // parameter types is not picked.
            args = new Type[]{typeof(GActions), typeof(System.Action)};
            method = type.GetMethod("SetTargetAction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTargetAction_0);
            // An empty array matches only the parameterless overload; properties are found through
            // their C# accessor names such as get_ActiveState.
            args = new Type[]{};
            method = type.GetMethod("get_ActiveState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ActiveState_1);
            args = new Type[]{};
            method = type.GetMethod("get_IsOnGround", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsOnGround_2);
            args = new Type[]{typeof(GActions)};
            method = type.GetMethod("SetAction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAction_3);
            args = new Type[]{};
            method = type.GetMethod("get_IsFlying", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFlying_4);
            args = new Type[]{};
            method = type.GetMethod("get_IsJumpState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsJumpState_5);
            args = new Type[]{};
            method = type.GetMethod("GetPhotoState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetPhotoState_6);

            // The field gets two kinds of access: a boxed getter and setter, and a pair that
            // copies the value to and from interpreter stack slots.
            field = type.GetField("Vars", flag);
            app.RegisterCLRFieldGetter(field, get_Vars_0);
            app.RegisterCLRFieldSetter(field, set_Vars_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Vars_0, AssignFromStack_Vars_0);


        }


        /// <summary>
        /// Handles a call that occupies three slots: the instance at __esp - 3, action at __esp - 2
        /// and callback on top at __esp - 1, because the last argument is pushed last.
        /// </summary>
        static StackObject* SetTargetAction_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result replaces the instance slot. For example, with __esp at slot 10, __ret is
            // slot 7 and the handler returns slot 8 as the new top, so three inputs shrink to one
            // boolean.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the value unwrapped from the slot to the declared CLR type
            // before the cast is applied.
            System.Action @callback = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once its value has been copied out, because it is either
            // overwritten by the result or left above the new top.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            GActions action = (GActions)typeof(GActions).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The instance is read last because it was pushed first and sits lowest of the three.
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SetTargetAction(action, @callback);

            // Booleans travel as Integer slots holding 1 or 0, which is the same encoding the
            // RoleActionVariables field binders read back with Value == 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Property getter handler: the only slot is the instance at __esp - 1.
        /// </summary>
        static StackObject* get_ActiveState_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A getter consumes only the instance slot, so the result overwrites it and the stack
            // depth does not change.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ActiveState;

            // PushObject stores whatever ActiveState returns in the slot and returns the pointer
            // past it, so this handler does not need to encode the value itself.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same layout as the other boolean getters: one instance slot in, one Integer slot holding
        /// 1 or 0 out.
        /// </summary>
        static StackObject* get_IsOnGround_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsOnGround;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 leaves the single result slot on the stack.
            return __ret + 1;
        }

        /// <summary>
        /// Takes two slots: the instance at __esp - 2 and action on top at __esp - 1.
        /// </summary>
        static StackObject* SetAction_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no return value, __ret marks where the stack top will be after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            GActions action = (GActions)typeof(GActions).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result of SetAction, if any, is not pushed back to the interpreter.
            instance_of_this_method.SetAction(action);

            // Returning the old instance slot itself as the new top pops both inputs and leaves no
            // value behind, unlike the handlers that return __ret + 1.
            return __ret;
        }

        /// <summary>
        /// Boolean getter with the same one-slot-in, one-slot-out layout as IsOnGround.
        /// </summary>
        static StackObject* get_IsFlying_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsFlying;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Boolean getter with the same one-slot-in, one-slot-out layout as IsOnGround.
        /// </summary>
        static StackObject* get_IsJumpState_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsJumpState;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// GetPhotoState is an ordinary method, not a property, but it takes no arguments, so it
        /// uses the getter layout with a single instance slot.
        /// </summary>
        static StackObject* GetPhotoState_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameCore.RoleActionController instance_of_this_method = (AldaRix.GameCore.RoleActionController)typeof(AldaRix.GameCore.RoleActionController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetPhotoState();

            // As with ActiveState, PushObject picks the slot encoding from the returned value.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed read used outside the stack path; o must hold a RoleActionController, otherwise
        /// the cast throws.
        /// </summary>
        static object get_Vars_0(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionController)o).Vars;
        }

        /// <summary>
        /// Writes the field's current value at __ret and returns the slot above it as the new top.
        /// </summary>
        static StackObject* CopyToStack_Vars_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleActionController)o).Vars;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast with no conversion step, unlike the stack path below, so it must already be a
        /// RoleActionVariables.
        /// </summary>
        static void set_Vars_0(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionController)o).Vars = (AldaRix.GameCore.RoleActionVariables)v;
        }

        /// <summary>
        /// Reads the new value from the given slot, stores it in the field, and returns the same
        /// pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Vars_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the unwrapped slot value before the cast, just as the method
            // handlers do for their arguments.
            AldaRix.GameCore.RoleActionVariables @Vars = (AldaRix.GameCore.RoleActionVariables)typeof(AldaRix.GameCore.RoleActionVariables).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.RoleActionController)o).Vars = @Vars;
            return ptr_of_this_method;
        }



    }
}
