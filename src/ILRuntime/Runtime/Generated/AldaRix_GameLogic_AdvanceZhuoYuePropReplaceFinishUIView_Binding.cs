/*
 * Redirects interpreted calls to the static AdvanceZhuoYuePropReplaceFinishUIView.Show(long,
 * Dictionary<long, double>, Dictionary<long, double>) so script code calls the host method
 * directly. Register finds the overload by its exact parameter types. Show_0 then unpacks the
 * three stack arguments in reverse, frees each slot and calls Show with them back in declared
 * order.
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
    unsafe partial class AldaRix_GameLogic_AdvanceZhuoYuePropReplaceFinishUIView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AdvanceZhuoYuePropReplaceFinishUIView);
            // The order long, old dictionary, new dictionary has to match the declared signature,
            // or the lookup will not find the method.
            args = new Type[]{typeof(System.Int64), typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>), typeof(System.Collections.Generic.Dictionary<System.Int64, System.Double>)};
            method = type.GetMethod("Show", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Show_0);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* Show_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The method is static and void, so the three argument slots are simply dropped: __esp
            // - 3 becomes the new stack top.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            // The last-pushed argument, newDictProperty, is nearest the top at __esp - 1. The
            // earlier ones follow at __esp - 2 (oldDictProperty) and __esp - 3 (main_dbid).
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::System.Collections.Generic.Dictionary<long, double> @newDictProperty = (global::System.Collections.Generic.Dictionary<long, double>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.Dictionary<long, double>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // If the script passed null, the dictionary arrives as null and is forwarded
            // unchanged.
            global::System.Collections.Generic.Dictionary<long, double> @oldDictProperty = (global::System.Collections.Generic.Dictionary<long, double>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.Dictionary<long, double>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            // The slot is turned into an object and checked against long before it is unboxed into
            // main_dbid.
            long @main_dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The values read in reverse are passed back here in declared order.
            global::AldaRix.GameLogic.AdvanceZhuoYuePropReplaceFinishUIView.Show(@main_dbid, @oldDictProperty, @newDictProperty);
            return __ret;
        }
    }
}
