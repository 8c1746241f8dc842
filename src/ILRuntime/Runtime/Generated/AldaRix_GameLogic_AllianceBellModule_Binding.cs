/*
 * Redirects interpreted calls to the static AllianceBellModule.UseGoodsOfAllianceBell(long, int)
 * so script code calls the host method directly. Both arguments are read off the interpreter
 * stack, and each slot is freed before the call.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILR = ILRuntime.Runtime;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_AllianceBellModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AllianceBellModule);
            // The long goods DB id comes first and the int goods id second, and the lookup matches
            // only that order.
            args = new Type[]{typeof(System.Int64), typeof(System.Int32)};
            method = type.GetMethod("UseGoodsOfAllianceBell", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UseGoodsOfAllianceBell_0);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* UseGoodsOfAllianceBell_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // There are two argument slots and no instance, so __esp - 2 is the result position
            // and the new stack top after the void call.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            // The int nGoodsId was pushed last and sits at __esp - 1, and lGoodsDBId is below it
            // at __esp - 2.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @nGoodsId = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @lGoodsDBId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are read in reverse but passed back in declared order, DB id first.
            global::AldaRix.GameLogic.AllianceBellModule.UseGoodsOfAllianceBell(@lGoodsDBId, @nGoodsId);
            return __ret;
        }
    }
}
