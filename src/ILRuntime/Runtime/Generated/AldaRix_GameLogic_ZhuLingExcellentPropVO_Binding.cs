/*
 * Lets interpreted script code call the static GetZhuoYueString on ZhuLingExcellentPropVO through
 * a direct native call. Register looks the method up once by its exact signature and binds it to
 * GetZhuoYueString_0. The interpreter then calls that wrapper with its stack pointer on every
 * script call. The wrapper reads the four arguments off the interpreter stack, calls the method,
 * and writes the two out strings back through the references the caller pushed.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_ZhuLingExcellentPropVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.ZhuLingExcellentPropVO);
            args = new Type[]{typeof(global::AldaRix.GameLogic.ZhuLingExcellentPropVO), typeof(System.Double), typeof(System.String).MakeByRefType(), typeof(System.String).MakeByRefType()};
            // The argument array must match the signature exactly, including the two by-ref string
            // types, or GetMethod finds nothing; DeclaredOnly also skips inherited members.
            method = type.GetMethod("GetZhuoYueString", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZhuoYueString_0);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetZhuoYueString_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Four argument slots were pushed, so __ret lands where the first argument begins;
            // because the method returns void, returning __ret pops all four and pushes nothing.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The last argument is on top: esp-1 holds Att and esp-2 holds Name. Both slots are
            // references, so their current values are read through them only to fill the locals
            // that the out call overwrites.
            string @Att = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method), __domain, __mStack));

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            string @Name = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method), __domain, __mStack));

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            double @propertyValue = (double)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(double), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The double and instance slots are freed at once, but the two reference slots stay
            // until their values are written back, because they are needed to find the
            // destinations.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameLogic.ZhuLingExcellentPropVO @excellentPropVO = (global::AldaRix.GameLogic.ZhuLingExcellentPropVO)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.ZhuLingExcellentPropVO), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.ZhuLingExcellentPropVO.GetZhuoYueString(@excellentPropVO, @propertyValue, out @Name, out @Att);

            // The out value goes back where the reference on the stack points.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            ILRuntime.Runtime.Stack.StackObject* ___dst_Name = ILRuntime.Runtime.Intepreter.ILIntepreter.ResolveReference(ptr_of_this_method);
            // A destination typed Object or above keeps its value in the managed list __mStack at
            // the index held in Value; a lower type is a value slot, and UnboxObject writes the
            // string into it.
            if (___dst_Name->ObjectType >= ILRuntime.Runtime.Stack.ObjectTypes.Object)
                __mStack[___dst_Name->Value] = @Name;
            else
                ILRuntime.Runtime.Intepreter.ILIntepreter.UnboxObject(___dst_Name, @Name, __mStack, __domain);
            __intp.Free(ptr_of_this_method);

            // The out value goes back where the reference on the stack points.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            ILRuntime.Runtime.Stack.StackObject* ___dst_Att = ILRuntime.Runtime.Intepreter.ILIntepreter.ResolveReference(ptr_of_this_method);
            if (___dst_Att->ObjectType >= ILRuntime.Runtime.Stack.ObjectTypes.Object)
                __mStack[___dst_Att->Value] = @Att;
            else
                ILRuntime.Runtime.Intepreter.ILIntepreter.UnboxObject(___dst_Att, @Att, __mStack, __domain);
            __intp.Free(ptr_of_this_method);
            return __ret;
        }
    }
}
