/*
 * Lets interpreted code call three static members of LuoLanChengZhanGameInterface directly.
 * Register binds each member by name and parameter list, and each function reads its int arguments
 * from the interpreter stack, calls the static method, and writes any result at the lowest
 * consumed slot. No instance is involved, so no slot holds a target object and nothing is freed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_LuoLanChengZhanGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            System.Type[] args;
            Type type = typeof(AldaRix.GameLogic.LuoLanChengZhanGameInterface);
            args = new Type[]{};
            method = type.GetMethod("OpenMainUI", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, OpenMainUI_0);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetIconPath", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetIconPath_1);
            args = new Type[]{};
            method = type.GetMethod("ActivityIsOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ActivityIsOpen_2);
        }


        /// <summary>
        /// With no arguments and no return value, __ret equals esp, and returning it unchanged
        /// leaves the stack depth as it was.
        /// </summary>
        static StackObject* OpenMainUI_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            AldaRix.GameLogic.LuoLanChengZhanGameInterface.OpenMainUI();
            return __ret;
        }

        /// <summary>
        /// Two int slots: iconType at esp-1 and ramCityAcqID at esp-2. They are read from the top
        /// down but passed in declaration order, and the result replaces ramCityAcqID's slot.
        /// </summary>
        static StackObject* GetIconPath_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @iconType = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @ramCityAcqID = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.LuoLanChengZhanGameInterface.GetIconPath(@ramCityAcqID, @iconType);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The bool result is stored as an Integer slot, 1 for true and 0 for false, at esp itself
        /// since no arguments are consumed. __ret + 1 pushes it.
        /// </summary>
        static StackObject* ActivityIsOpen_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.LuoLanChengZhanGameInterface.ActivityIsOpen();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
    }
}
