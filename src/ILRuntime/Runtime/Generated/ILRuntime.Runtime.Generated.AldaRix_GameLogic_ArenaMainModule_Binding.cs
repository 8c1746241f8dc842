/*
 * Connects interpreted code to ArenaMainModule's static members: the IsOpenArena query, the
 * SetOtherUIVisibleInArena call and two static bool fields. Booleans cross the boundary as integer
 * slot values, 1 for true and 0 for false. Every handler here therefore converts between bool and
 * the slot's Value instead of going through the managed object list. The field handlers ignore the
 * object reference o because both fields are static. They read or write shared module state that
 * every other user of these fields also sees.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ArenaMainModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ArenaMainModule);
            args = new Type[]{};
            method = type.GetMethod("IsOpenArena", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsOpenArena_0);

            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetOtherUIVisibleInArena", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetOtherUIVisibleInArena_1);

            field = type.GetField("ArenaIsSettleAccounts", flag);
            app.RegisterCLRFieldGetter(field, get_ArenaIsSettleAccounts_0);
            app.RegisterCLRFieldSetter(field, set_ArenaIsSettleAccounts_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ArenaIsSettleAccounts_0, AssignFromStack_ArenaIsSettleAccounts_0);
            field = type.GetField("ShowArenaLog", flag);
            app.RegisterCLRFieldGetter(field, get_ShowArenaLog_1);
            app.RegisterCLRFieldSetter(field, set_ShowArenaLog_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowArenaLog_1, AssignFromStack_ShowArenaLog_1);


        }


        /// <summary>
        /// IsOpenArena takes no arguments, so Minus(__esp, 0) makes __ret the current top. The
        /// result is pushed there instead of replacing an argument.
        /// </summary>
        static StackObject* IsOpenArena_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.Boolean IsOpenArena()
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.ArenaMainModule.IsOpenArena();
            // The bool is stored inline as an Integer slot, and returning __ret + 1 grows the
            // stack by one. For example, a top at N becomes N+1, with slot N holding 1 when
            // IsOpenArena returns true.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* SetOtherUIVisibleInArena_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //System.Void SetOtherUIVisibleInArena(System.Boolean isVisible)
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a Value of exactly 1 reads as true; 0 and any other number read as false.
            System.Boolean @isVisible = ptr_of_this_method->Value == 1;

            AldaRix.GameLogic.ArenaMainModule.SetOtherUIVisibleInArena(@isVisible);
            // For a void call, returning __ret (the argument slot) pops the bool.
            return __ret;
        }



        /// <summary>
        /// For a static field o is not used, and the bool is boxed to object for the generic
        /// getter.
        /// </summary>
        static object get_ArenaIsSettleAccounts_0(ref object o)
        {
            return AldaRix.GameLogic.ArenaMainModule.ArenaIsSettleAccounts;
        }

        static StackObject* CopyToStack_ArenaIsSettleAccounts_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = AldaRix.GameLogic.ArenaMainModule.ArenaIsSettleAccounts;
                     // Writes 1 or 0 into __ret as an Integer and returns the slot above it, the
                     // same way IsOpenArena does.
                     __ret->ObjectType = ObjectTypes.Integer; 
                     __ret->Value = result_of_this_method?1:0;
             return __ret + 1;
        }

        static void set_ArenaIsSettleAccounts_0(ref object o, object v)
        {
            // Unboxing throws NullReferenceException for null and InvalidCastException for a boxed
            // value of another type, such as an int 1.
            AldaRix.GameLogic.ArenaMainModule.ArenaIsSettleAccounts = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_ArenaIsSettleAccounts_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Follows the same 1-means-true rule as SetOtherUIVisibleInArena. The slot is returned
            // unchanged after the static field is written.
            System.Boolean @ArenaIsSettleAccounts = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.ArenaMainModule.ArenaIsSettleAccounts = @ArenaIsSettleAccounts;
            return ptr_of_this_method;
        }

        static object get_ShowArenaLog_1(ref object o)
        {
            return AldaRix.GameLogic.ArenaMainModule.ShowArenaLog;
        }

        static StackObject* CopyToStack_ShowArenaLog_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = AldaRix.GameLogic.ArenaMainModule.ShowArenaLog;
                     __ret->ObjectType = ObjectTypes.Integer; 
                     __ret->Value = result_of_this_method?1:0;
             return __ret + 1;
        }

        static void set_ShowArenaLog_1(ref object o, object v)
        {
            AldaRix.GameLogic.ArenaMainModule.ShowArenaLog = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_ShowArenaLog_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The conversion is the same here, so a Value of 2 on the stack sets ShowArenaLog to
            // false.
            System.Boolean @ShowArenaLog = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.ArenaMainModule.ShowArenaLog = @ShowArenaLog;
            return ptr_of_this_method;
        }


    }
}
