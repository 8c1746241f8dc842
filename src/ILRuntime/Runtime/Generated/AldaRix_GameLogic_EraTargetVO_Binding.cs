/*
 * Binds EraTargetVO for interpreted code: four methods and two Int32 fields. One method is a
 * static lookup taking an Int32, and one takes an instance plus an Int32. Register resolves each
 * member by exact name and parameter types and hands the AppDomain a stack handler for it. Each
 * field also gets boxed and stack-based accessors. Method handlers read arguments from the top of
 * the stack downward, release the instance slot, call the real member and leave one result in the
 * lowest consumed slot.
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
    class AldaRix_GameLogic_EraTargetVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly excludes inherited members, while Instance and Static let the same
            // flags match the static lookup and the instance members.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.EraTargetVO);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GeEraTargetVOById", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GeEraTargetVOById_0);
            args = new Type[]{typeof(System.Int32)};
            // isTrigger is matched with one Int32 parameter; the instance is not listed because
            // GetMethod matches declared parameters only.
            method = type.GetMethod("isTrigger", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, isTrigger_1);
            args = new Type[]{};
            method = type.GetMethod("get_Description", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Description_2);
            args = new Type[]{};
            method = type.GetMethod("GetTargetType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTargetType_3);

            // Both fields are Int32, so their copy and assign handlers move values through the
            // slot's Value without using __mStack.
            field = type.GetField("TargetID", flag);
            app.RegisterCLRFieldGetter(field, get_TargetID_0);
            app.RegisterCLRFieldSetter(field, set_TargetID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetID_0, AssignFromStack_TargetID_0);
            field = type.GetField("TargetParams", flag);
            app.RegisterCLRFieldGetter(field, get_TargetParams_1);
            app.RegisterCLRFieldSetter(field, set_TargetParams_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetParams_1, AssignFromStack_TargetParams_1);


        }


        /// <summary>
        /// The Int32 targetId at __esp-1 is read straight from Value, and this slot then takes the
        /// returned object, so one slot in gives one slot out.
        /// </summary>
        static unsafe StackObject* GeEraTargetVOById_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @targetId = ptr_of_this_method->Value;


            var result_of_this_method = global::AldaRix.GameLogic.EraTargetVO.GeEraTargetVOById(@targetId);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with one argument: the argument sits above the instance, so count is at
        /// __esp-1 and the instance is at __esp-2.
        /// </summary>
        static unsafe StackObject* isTrigger_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the lowest consumed slot. For example, with __esp at slot 10, count
            // is read from 9 and the instance from 8. The bool then lands in 8 and the handler
            // returns 9, a net drop of one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // count is read first and needs no Free because it is a primitive held in Value.
            System.Int32 @count = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.EraTargetVO instance_of_this_method = (global::AldaRix.GameLogic.EraTargetVO)typeof(global::AldaRix.GameLogic.EraTargetVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed, because it refers into __mStack and is about to be
            // reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.isTrigger(@count);

            // The bool result is stored as an Integer slot holding 1 or 0, overwriting the former
            // instance slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Description getter: the instance at __esp-1 is both the only argument and the return
        /// slot.
        /// </summary>
        static unsafe StackObject* get_Description_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.EraTargetVO instance_of_this_method = (global::AldaRix.GameLogic.EraTargetVO)typeof(global::AldaRix.GameLogic.EraTargetVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Description;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same one-slot pattern, and GetTargetType's result is pushed as an object reference
        /// through PushObject rather than as an Integer slot.
        /// </summary>
        static unsafe StackObject* GetTargetType_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.EraTargetVO instance_of_this_method = (global::AldaRix.GameLogic.EraTargetVO)typeof(global::AldaRix.GameLogic.EraTargetVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTargetType();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter: o must be an EraTargetVO or the cast throws.
        /// </summary>
        static object get_TargetID_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.EraTargetVO)o).TargetID;
        }

        /// <summary>
        /// Writes TargetID into __ret as an Integer and returns the next free slot.
        /// </summary>
        static unsafe StackObject* CopyToStack_TargetID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.EraTargetVO)o).TargetID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32, or the unboxing cast throws.
        /// </summary>
        static void set_TargetID_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EraTargetVO)o).TargetID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the value from the slot's Value and returns the pointer unchanged.
        /// </summary>
        static unsafe StackObject* AssignFromStack_TargetID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TargetID = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.EraTargetVO)o).TargetID = @TargetID;
            return ptr_of_this_method;
        }

        static object get_TargetParams_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.EraTargetVO)o).TargetParams;
        }

        /// <summary>
        /// TargetParams is an Int32 field, so it is copied as one Integer slot, the same as
        /// TargetID.
        /// </summary>
        static unsafe StackObject* CopyToStack_TargetParams_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = ((global::AldaRix.GameLogic.EraTargetVO)o).TargetParams;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// As with TargetID, v must be a boxed Int32.
        /// </summary>
        static void set_TargetParams_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.EraTargetVO)o).TargetParams = (System.Int32)v;
        }

        /// <summary>
        /// Assigns straight from the slot's Value without touching __mStack, and does not advance
        /// the pointer.
        /// </summary>
        static unsafe StackObject* AssignFromStack_TargetParams_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TargetParams = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.EraTargetVO)o).TargetParams = @TargetParams;
            return ptr_of_this_method;
        }



    }
}
