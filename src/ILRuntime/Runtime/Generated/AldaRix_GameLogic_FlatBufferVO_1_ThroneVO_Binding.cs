/*
 * Lets interpreted code call three members of FlatBufferVO<ThroneVO> as native calls: the static
 * Instance getter and the two GetData overloads. Register looks up each method by name and exact
 * parameter types and maps it to a handler. Each handler reads its arguments from the
 * interpreter's evaluation stack, calls the real method, and writes the result back into the
 * lowest slot it consumed. The last argument sits at __esp minus 1, and earlier arguments and the
 * receiver sit further down.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_FlatBufferVO_1_ThroneVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on this closed generic type, so
            // inherited members are not matched. Including both Instance and Static lets one flag
            // set find the static Instance getter and the instance GetData overloads.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO>);
            // An empty parameter array selects the parameterless property getter get_Instance,
            // which the compiler emits for the static Instance property.
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            // The two GetData overloads share a name and differ only in this parameter array:
            // Int32 is routed to GetData_1 and String to GetData_2.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetData_1);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetData_2);


        }


        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static getter takes no stack arguments, so the result slot is the current top and
            // the value is pushed as a new entry.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO>.Instance;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack holds two slots, the receiver at __esp-2 and dataId at __esp-1. The result
            // overwrites the receiver's slot, so both are popped and one value remains.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An Int32 argument is stored inline in the slot's Value field, so it is read directly
            // without going through the managed object list.
            System.Int32 @dataId = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver is fetched from the managed object list and cast. If the object is not
            // a FlatBufferVO<ThroneVO>, the cast throws InvalidCastException.
            AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO> instance_of_this_method = (AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO>)typeof(AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetData(@dataId);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetData_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The string lives in the managed object list rather than inline, so it is resolved
            // with ToObject and its slot is freed before the receiver slot below it is read.
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO> instance_of_this_method = (AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO>)typeof(AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.ThroneVO>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // This goes to the string overload because @path is typed String. The result is pushed
            // into the receiver's old slot, leaving one value where two were.
            var result_of_this_method = instance_of_this_method.GetData(@path);
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
