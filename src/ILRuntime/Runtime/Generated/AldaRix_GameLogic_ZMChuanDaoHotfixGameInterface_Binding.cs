/*
 * Redirects two static methods of ZMChuanDaoHotfixGameInterface so that script calls go to stack
 * stubs instead of reflection. Each stub reads its arguments by position from the slots below the
 * stack top, with the last argument nearest the top. It then calls the host method and returns the
 * pointer just past any result it pushed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ZMChuanDaoHotfixGameInterface_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZMChuanDaoHotfixGameInterface);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("IsDuringChuanDao", flag, null, args, null);
            // Methods are matched by their exact parameter type list in args, so a change to a
            // host signature needs the same change here and in the stub's slot reads.
            app.RegisterCLRMethodRedirection(method, IsDuringChuanDao_0);
            args = new Type[]{typeof(System.Int64), typeof(System.String)};
            method = type.GetMethod("RequestChuanDao", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RequestChuanDao_1);

        }


        static StackObject* IsDuringChuanDao_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans travel as integer slots, and only 1 counts as true; a slot holding 2 would
            // read as false.
            System.Boolean @is_close_timeout = ptr_of_this_method->Value == 1;

            var result_of_this_method = AldaRix.GameLogic.ZMChuanDaoHotfixGameInterface.IsDuringChuanDao(@is_close_timeout);

            __ret->ObjectType = ObjectTypes.Integer;
            // The single argument slot is overwritten with the result as 1 or 0, and __ret + 1
            // marks exactly one value left on the stack.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* RequestChuanDao_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // name was pushed last, so it sits in the top slot. Its managed-stack reference is
            // released once the string has been read.
            string @name = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // Unlike the int and bool stubs, which read Value directly, the long goes through the
            // generic ToObject and CheckCLRTypes path and is then unboxed.
            long @id = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.ZMChuanDaoHotfixGameInterface.RequestChuanDao(@id, @name);
            // The call is void, so returning __ret, two slots below the top, drops both arguments
            // and leaves no result.
            return __ret;
        }
    }
}
