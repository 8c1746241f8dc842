/*
 * Exposes to ILRuntime script code the static methods GetCurrentTime and LoginReport of
 * MsdkDataReportModule, along with its static IsLogin field. Register binds the two parameterless
 * methods and attaches the four field delegates. The bool field travels on the interpreter stack
 * as an Integer slot holding 1 or 0. Because every member bound here is static, no receiver is
 * taken from the stack, and the ref object o parameter of the field helpers is ignored.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_MsdkDataReportModule_Binding
    {
        /// <summary>
        /// An empty Type[] selects the parameterless overloads, and DeclaredOnly keeps the lookup
        /// to members declared on this class.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.MsdkDataReportModule);
            args = new Type[] { };
            method = type.GetMethod("GetCurrentTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurrentTime_0);
            args = new Type[] { };
            method = type.GetMethod("LoginReport", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, LoginReport_1);

            // IsLogin gets both the boxed getter and setter pair and the direct stack pair, as
            // instance fields do elsewhere.
            field = type.GetField("IsLogin", flag);
            app.RegisterCLRFieldGetter(field, get_IsLogin_0);
            app.RegisterCLRFieldSetter(field, set_IsLogin_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsLogin_0, AssignFromStack_IsLogin_0);

        }


        /// <summary>
        /// LoginReport is static, takes no arguments and returns void. Nothing is popped or pushed,
        /// so returning __esp unchanged leaves the stack as it was.
        /// </summary>
        static StackObject* LoginReport_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            global::AldaRix.GameLogic.MsdkDataReportModule.LoginReport();

            return __esp;
        }


        /// <summary>
        /// IsLogin is static, so o is not read; the bool comes back boxed.
        /// </summary>
        static object get_IsLogin_0(ref object o)
        {
            return global::AldaRix.GameLogic.MsdkDataReportModule.IsLogin;
        }

        static StackObject* CopyToStack_IsLogin_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.GameLogic.MsdkDataReportModule.IsLogin;
            __ret->ObjectType = ObjectTypes.Integer;
            // A bool is written as an Integer slot: true becomes 1 and false becomes 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_IsLogin_0(ref object o, object v)
        {
            // The unboxing needs a boxed bool; a boxed int such as 1 throws InvalidCastException.
            global::AldaRix.GameLogic.MsdkDataReportModule.IsLogin = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsLogin_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a Value of exactly 1 reads as true. For example, a slot holding 2 sets IsLogin
            // to false.
            var result_of_this_method = ptr_of_this_method->Value == 1;

            global::AldaRix.GameLogic.MsdkDataReportModule.IsLogin = result_of_this_method;

            return ptr_of_this_method;
        }

        /// <summary>
        /// Minus(__esp, 0) means no arguments are taken, so the result is pushed at the current top
        /// and the stack grows by one slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetCurrentTime_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameLogic.MsdkDataReportModule.GetCurrentTime();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
