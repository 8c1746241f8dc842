/*
 * Lets interpreted ILRuntime code read and call members of Server.Data.SCSessionTimeStageSubState
 * through static stubs instead of reflective invocation. Register looks up three parameterless
 * methods and eleven fields by reflection and passes the matching stub delegates to the AppDomain.
 * When interpreted code then reaches one of those members, the interpreter calls the stub with a
 * pointer into its evaluation stack or with the boxed instance. Method stubs take the instance
 * from the top slot, call the real member and write the result back into that same slot. Each
 * field has four stubs: a boxed getter and setter working on plain objects, and a
 * CopyToStack/AssignFromStack pair that move the value straight between the field and a stack
 * slot.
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
    unsafe partial class Server_Data_SCSessionTimeStageSubState_Binding
    {
        /// <summary>
        /// Has to run against the AppDomain before interpreted code uses these members, because the
        /// stubs below are only reachable through the redirection and binding tables filled here.
        /// The method and field lookups all follow one pattern, so adding a member means repeating
        /// a block here and adding its stubs below.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on this type itself, so a member
            // inherited from a base class would not be found by these GetMethod and GetField
            // calls.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // Every lookup below is made on this one type, so every stub casts its instance to it.
            Type type = typeof(global::Server.Data.SCSessionTimeStageSubState);
            // An empty argument-type array picks the overload that takes no parameters; property
            // getters are looked up by their compiled accessor names such as get_StartTime.
            args = new Type[]{};
            method = type.GetMethod("get_StartTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_StartTime_0);
            args = new Type[]{};
            method = type.GetMethod("get_EndTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_EndTime_1);
            // CurrentIsFinish is an ordinary instance method, so it is matched the same way as the
            // property getters, by name and an empty parameter list.
            args = new Type[]{};
            method = type.GetMethod("CurrentIsFinish", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CurrentIsFinish_2);

            // For each field the getter/setter pair handles boxed access and the binding pair
            // handles direct stack access. The numeric suffix only keeps the stub names apart per
            // field.
            field = type.GetField("Lun", flag);
            app.RegisterCLRFieldGetter(field, get_Lun_0);
            app.RegisterCLRFieldSetter(field, set_Lun_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Lun_0, AssignFromStack_Lun_0);
            field = type.GetField("Change", flag);
            app.RegisterCLRFieldGetter(field, get_Change_1);
            app.RegisterCLRFieldSetter(field, set_Change_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Change_1, AssignFromStack_Change_1);
            field = type.GetField("RewardId", flag);
            app.RegisterCLRFieldGetter(field, get_RewardId_2);
            app.RegisterCLRFieldSetter(field, set_RewardId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RewardId_2, AssignFromStack_RewardId_2);
            field = type.GetField("IsStateEnd", flag);
            app.RegisterCLRFieldGetter(field, get_IsStateEnd_3);
            app.RegisterCLRFieldSetter(field, set_IsStateEnd_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsStateEnd_3, AssignFromStack_IsStateEnd_3);
            field = type.GetField("SubIndex", flag);
            app.RegisterCLRFieldGetter(field, get_SubIndex_4);
            app.RegisterCLRFieldSetter(field, set_SubIndex_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_SubIndex_4, AssignFromStack_SubIndex_4);
            field = type.GetField("arg", flag);
            app.RegisterCLRFieldGetter(field, get_arg_5);
            app.RegisterCLRFieldSetter(field, set_arg_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_arg_5, AssignFromStack_arg_5);
            field = type.GetField("uiIsRunIng", flag);
            app.RegisterCLRFieldGetter(field, get_uiIsRunIng_6);
            app.RegisterCLRFieldSetter(field, set_uiIsRunIng_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_uiIsRunIng_6, AssignFromStack_uiIsRunIng_6);
            field = type.GetField("State", flag);
            app.RegisterCLRFieldGetter(field, get_State_7);
            app.RegisterCLRFieldSetter(field, set_State_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_State_7, AssignFromStack_State_7);
            field = type.GetField("uiLogicEndTime", flag);
            app.RegisterCLRFieldGetter(field, get_uiLogicEndTime_8);
            app.RegisterCLRFieldSetter(field, set_uiLogicEndTime_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_uiLogicEndTime_8, AssignFromStack_uiLogicEndTime_8);
            field = type.GetField("uiPkState", flag);
            app.RegisterCLRFieldGetter(field, get_uiPkState_9);
            app.RegisterCLRFieldSetter(field, set_uiPkState_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_uiPkState_9, AssignFromStack_uiPkState_9);
            field = type.GetField("startTime", flag);
            app.RegisterCLRFieldGetter(field, get_startTime_10);
            app.RegisterCLRFieldSetter(field, set_startTime_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_startTime_10, AssignFromStack_startTime_10);


        }



        /// <summary>
        /// The instance is the only argument, so it sits in the top slot at __esp - 1. The stub
        /// replaces it with the property value, and the returned pointer marks the new top of the
        /// stack.
        /// </summary>
        static StackObject* get_StartTime_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and ptr_of_this_method point at the same slot, so the instance's slot is
            // reused for the return value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the object the slot refers to from __mStack, and CheckCLRTypes
            // converts it to its CLR form before the cast. An object of any other type makes the
            // cast throw InvalidCastException.
            global::Server.Data.SCSessionTimeStageSubState instance_of_this_method = (global::Server.Data.SCSessionTimeStageSubState)typeof(global::Server.Data.SCSessionTimeStageSubState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed before the result is written into it, so the reference it held is
            // released and does not linger beside the new value.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.StartTime;

            // PushObject chooses how to encode the value from its runtime type and returns a
            // pointer just past the written slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Follows the same steps as get_StartTime_0: the instance comes from the top slot and
        /// EndTime's value goes back into that slot.
        /// </summary>
        static StackObject* get_EndTime_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SCSessionTimeStageSubState instance_of_this_method = (global::Server.Data.SCSessionTimeStageSubState)typeof(global::Server.Data.SCSessionTimeStageSubState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.EndTime;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The result is a bool, so it is written into the slot directly instead of through
        /// PushObject.
        /// </summary>
        static StackObject* CurrentIsFinish_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Server.Data.SCSessionTimeStageSubState instance_of_this_method = (global::Server.Data.SCSessionTimeStageSubState)typeof(global::Server.Data.SCSessionTimeStageSubState).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.CurrentIsFinish();

            // Booleans travel on the interpreter stack as Integer slots. For example, a true
            // result gives ObjectType Integer and Value 1, and __ret + 1 makes that slot the new
            // top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// Value-type fields such as this int come back boxed as object. The boxed getters and
        /// setters let the interpreter read or write the field through a plain object reference.
        /// </summary>
        static object get_Lun_0(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).Lun;
        }

        /// <summary>
        /// Writes the int straight into the slot's Value with no entry in __mStack, then returns
        /// the next free slot.
        /// </summary>
        static StackObject* CopyToStack_Lun_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).Lun;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly. A boxed long or short throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_Lun_0(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).Lun = (System.Int32)v;
        }

        /// <summary>
        /// Reads the new value from the slot the interpreter passes in, stores it in the field, and
        /// returns that same pointer without moving the stack.
        /// </summary>
        static StackObject* AssignFromStack_Lun_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // For an Integer slot the int is kept inline in Value, so nothing is looked up in
            // __mStack.
            System.Int32 @Lun = ptr_of_this_method->Value;
            ((global::Server.Data.SCSessionTimeStageSubState)o).Lun = Lun;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the int field Change, in the same form as get_Lun_0.
        /// </summary>
        static object get_Change_1(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).Change;
        }

        /// <summary>
        /// Same inline Integer encoding as CopyToStack_Lun_0.
        /// </summary>
        static StackObject* CopyToStack_Change_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).Change;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Int32, as in set_Lun_0.
        /// </summary>
        static void set_Change_1(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).Change = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_Change_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Change = ptr_of_this_method->Value;
            ((global::Server.Data.SCSessionTimeStageSubState)o).Change = Change;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the int field RewardId.
        /// </summary>
        static object get_RewardId_2(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).RewardId;
        }

        /// <summary>
        /// RewardId is written into the slot inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_RewardId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).RewardId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast, so only a boxed Int32 is accepted.
        /// </summary>
        static void set_RewardId_2(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).RewardId = (System.Int32)v;
        }

        /// <summary>
        /// Same inline read as AssignFromStack_Lun_0.
        /// </summary>
        static StackObject* AssignFromStack_RewardId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @RewardId = ptr_of_this_method->Value;
            ((global::Server.Data.SCSessionTimeStageSubState)o).RewardId = RewardId;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The bool field comes back boxed as System.Boolean, not as the 0/1 int used on the stack.
        /// </summary>
        static object get_IsStateEnd_3(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).IsStateEnd;
        }

        /// <summary>
        /// The bool is turned into the stack's Integer form: true becomes 1 and false becomes 0.
        /// </summary>
        static StackObject* CopyToStack_IsStateEnd_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).IsStateEnd;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Boolean. A boxed int 1 throws InvalidCastException instead of being read
        /// as true.
        /// </summary>
        static void set_IsStateEnd_3(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).IsStateEnd = (System.Boolean)v;
        }

        /// <summary>
        /// Turns the Integer slot back into a bool.
        /// </summary>
        static StackObject* AssignFromStack_IsStateEnd_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 yields true, so 0, 2 or -1 all store false.
            System.Boolean @IsStateEnd = ptr_of_this_method->Value == 1;
            ((global::Server.Data.SCSessionTimeStageSubState)o).IsStateEnd = IsStateEnd;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the int field SubIndex.
        /// </summary>
        static object get_SubIndex_4(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).SubIndex;
        }

        /// <summary>
        /// SubIndex is written into the slot inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_SubIndex_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).SubIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Int32, as in set_Lun_0.
        /// </summary>
        static void set_SubIndex_4(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).SubIndex = (System.Int32)v;
        }

        /// <summary>
        /// Same inline read as AssignFromStack_Lun_0.
        /// </summary>
        static StackObject* AssignFromStack_SubIndex_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SubIndex = ptr_of_this_method->Value;
            ((global::Server.Data.SCSessionTimeStageSubState)o).SubIndex = SubIndex;
            return ptr_of_this_method;
        }

        /// <summary>
        /// arg is a string, so it is returned as-is with no boxing.
        /// </summary>
        static object get_arg_5(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).arg;
        }

        /// <summary>
        /// A reference value cannot sit in the slot's Value, so PushObject stores it through
        /// __mStack instead.
        /// </summary>
        static StackObject* CopyToStack_arg_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).arg;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast takes a string or null; any other object throws InvalidCastException.
        /// </summary>
        static void set_arg_5(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).arg = (System.String)v;
        }

        /// <summary>
        /// Reference fields are read back through __mStack, not from Value.
        /// </summary>
        static StackObject* AssignFromStack_arg_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the string referenced by the slot from __mStack, and CheckCLRTypes
            // converts it to its CLR form before the cast.
            System.String @arg = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCSessionTimeStageSubState)o).arg = arg;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the bool field uiIsRunIng, in the same form as get_IsStateEnd_3.
        /// </summary>
        static object get_uiIsRunIng_6(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).uiIsRunIng;
        }

        /// <summary>
        /// Same 1/0 encoding as CopyToStack_IsStateEnd_3.
        /// </summary>
        static StackObject* CopyToStack_uiIsRunIng_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).uiIsRunIng;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Boolean, as in set_IsStateEnd_3.
        /// </summary>
        static void set_uiIsRunIng_6(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).uiIsRunIng = (System.Boolean)v;
        }

        /// <summary>
        /// As in AssignFromStack_IsStateEnd_3, only a Value of exactly 1 reads as true.
        /// </summary>
        static StackObject* AssignFromStack_uiIsRunIng_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @uiIsRunIng = ptr_of_this_method->Value == 1;
            ((global::Server.Data.SCSessionTimeStageSubState)o).uiIsRunIng = uiIsRunIng;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the int field State.
        /// </summary>
        static object get_State_7(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).State;
        }

        /// <summary>
        /// State is written into the slot inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_State_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).State;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast, so only a boxed Int32 is accepted.
        /// </summary>
        static void set_State_7(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).State = (System.Int32)v;
        }

        /// <summary>
        /// Same inline read as AssignFromStack_Lun_0.
        /// </summary>
        static StackObject* AssignFromStack_State_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @State = ptr_of_this_method->Value;
            ((global::Server.Data.SCSessionTimeStageSubState)o).State = State;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The DateTime struct comes back boxed as object.
        /// </summary>
        static object get_uiLogicEndTime_8(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).uiLogicEndTime;
        }

        /// <summary>
        /// A DateTime does not fit the inline int Value, so it goes through PushObject like a
        /// reference value.
        /// </summary>
        static StackObject* CopyToStack_uiLogicEndTime_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).uiLogicEndTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Needs a boxed DateTime; null throws NullReferenceException at the unboxing cast.
        /// </summary>
        static void set_uiLogicEndTime_8(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).uiLogicEndTime = (System.DateTime)v;
        }

        /// <summary>
        /// Reads the DateTime back through ToObject and __mStack, the same way arg is read.
        /// </summary>
        static StackObject* AssignFromStack_uiLogicEndTime_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The unboxing cast needs the converted object to be a boxed DateTime.
            System.DateTime @uiLogicEndTime = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCSessionTimeStageSubState)o).uiLogicEndTime = uiLogicEndTime;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of the int field uiPkState.
        /// </summary>
        static object get_uiPkState_9(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).uiPkState;
        }

        /// <summary>
        /// uiPkState is written into the slot inline as an Integer.
        /// </summary>
        static StackObject* CopyToStack_uiPkState_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).uiPkState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Needs a boxed Int32, as in set_Lun_0.
        /// </summary>
        static void set_uiPkState_9(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).uiPkState = (System.Int32)v;
        }

        /// <summary>
        /// Same inline read as AssignFromStack_Lun_0.
        /// </summary>
        static StackObject* AssignFromStack_uiPkState_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @uiPkState = ptr_of_this_method->Value;
            ((global::Server.Data.SCSessionTimeStageSubState)o).uiPkState = uiPkState;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The 64-bit field comes back boxed as Int64.
        /// </summary>
        static object get_startTime_10(ref object o)
        {
            return ((global::Server.Data.SCSessionTimeStageSubState)o).startTime;
        }

        /// <summary>
        /// The unboxing cast needs a boxed Int64. A boxed int such as 5 throws InvalidCastException
        /// even though the value would fit.
        /// </summary>
        static void set_startTime_10(ref object o, object v)
        {
            ((global::Server.Data.SCSessionTimeStageSubState)o).startTime = (System.Int64)v;
        }



        /// <summary>
        /// Pushed through PushObject, not by an inline Value write like the int fields, so the
        /// 64-bit value is encoded by PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_startTime_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCSessionTimeStageSubState)o).startTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads startTime with the same ToObject-then-CheckCLRTypes path used for arg and
        /// uiLogicEndTime.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_startTime_10(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Calls CheckCLRTypes as a plain static method rather than with extension syntax,
            // which is the same method. The result is unboxed to long.
            long @startTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCSessionTimeStageSubState)o).startTime = @startTime;
            return ptr_of_this_method;
        }
    }
}
