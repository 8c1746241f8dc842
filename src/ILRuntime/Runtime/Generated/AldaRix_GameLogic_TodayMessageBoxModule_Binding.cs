/*
 * Exposes three members of TodayMessageBoxModule to interpreted code: the static Instance getter
 * and the GetAdvanceJianDingIsHint and SetAdvanceJianDingIsHint methods. Register resolves each
 * method by its exact parameter list and binds it to a redirection delegate. Each redirection
 * reads its arguments downward from the top of the interpreter stack: the last argument is at
 * __esp - 1 and the instance is deepest. It then calls the real method, frees the argument slots,
 * and writes any result where the instance sat. The getter also writes its out bool back through
 * whatever reference the interpreted caller supplied.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TodayMessageBoxModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.TodayMessageBoxModule);
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);

            // In reflection an out bool parameter has type bool&, so MakeByRefType is needed for
            // the parameter list to match the out parameter.
            args = new Type[]{typeof(global::AldaRix.GameLogic.ToayNoHintType), typeof(System.Boolean).MakeByRefType()};
            method = type.GetMethod("GetAdvanceJianDingIsHint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAdvanceJianDingIsHint_1);

            args = new Type[]{typeof(global::AldaRix.GameLogic.ToayNoHintType), typeof(System.Boolean), typeof(System.Boolean)};
            method = type.GetMethod("SetAdvanceJianDingIsHint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetAdvanceJianDingIsHint_2);

        }


        /// <summary>
        /// The static getter takes no arguments, so __ret is __esp itself and the result is pushed
        /// onto a new slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameLogic.TodayMessageBoxModule.Instance;

            object obj_result_of_this_method = result_of_this_method;
            // A CrossBindingAdaptorType wraps an interpreted object. Pushing its ILInstance hands
            // interpreted code its own object instead of the adaptor.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stack layout: __esp - 3 is the instance, __esp - 2 is the enum and __esp - 1 is a
        /// reference to the caller's bool. The bool result replaces the instance slot at __esp - 3.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetAdvanceJianDingIsHint_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Boolean @isHint = __intp.RetriveInt32(ptr_of_this_method, __mStack) == 1;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.ToayNoHintType @type = (global::AldaRix.GameLogic.ToayNoHintType)typeof(global::AldaRix.GameLogic.ToayNoHintType).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.TodayMessageBoxModule instance_of_this_method = (global::AldaRix.GameLogic.TodayMessageBoxModule)typeof(global::AldaRix.GameLogic.TodayMessageBoxModule).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            var result_of_this_method = instance_of_this_method.GetAdvanceJianDingIsHint(@type, out @isHint);

            // The top slot still holds the caller's reference, and the switch below stores the out
            // value wherever that reference points.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            switch(ptr_of_this_method->ObjectType)
            {
                // A reference to a stack slot is resolved, and the bool is stored there as Integer
                // 1 or 0.
                case ObjectTypes.StackObjectReference:
                    {
                        var ___dst = ILRuntime.Runtime.Intepreter.ILIntepreter.ResolveReference(ptr_of_this_method);
                        ___dst->ObjectType = ObjectTypes.Integer;
                        ___dst->Value = @isHint ? 1 : 0;
                    }
                    break;
                // For a field reference, Value indexes the owning object in __mStack and ValueLow
                // is the field index. Interpreted objects are set by index, and CLR objects are
                // set through their CLRType.
                case ObjectTypes.FieldReference:
                    {
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = @isHint;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, @isHint);
                        }
                    }
                    break;
                // For a static field, Value identifies the type and ValueLow the field index.
                case ObjectTypes.StaticFieldReference:
                    {
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILType)
                        {
                            ((ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = @isHint;
                        }
                        else
                        {
                            ((CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, @isHint);
                        }
                    }
                    break;
                // For an array element, Value indexes a bool[] in __mStack and ValueLow is the
                // element index.
                case ObjectTypes.ArrayReference:
                    {
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Boolean[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = @isHint;
                    }
                    break;
            }

            // All three argument slots are released. FreeStackValueType runs first on the enum
            // slot so that any value-type storage it holds is released before the slot itself.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            __intp.FreeStackValueType(ptr_of_this_method);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            __intp.Free(ptr_of_this_method);
            // The bool result goes into the old instance slot as Integer 1 or 0. The method
            // returns one past it, leaving a single value on the stack.
            var ___ret = __ret;
            ___ret->ObjectType = ObjectTypes.Integer;
            ___ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Stack layout: __esp - 4 is the instance, __esp - 3 is the enum, __esp - 2 is hint and
        /// __esp - 1 is isJian. The method returns void, so __ret is the instance slot and all four
        /// slots are consumed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* SetAdvanceJianDingIsHint_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Bool arguments are read inline from Value, where only 1 counts as true.
            System.Boolean @isJian = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Boolean @hint = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.ToayNoHintType @type = (global::AldaRix.GameLogic.ToayNoHintType)typeof(global::AldaRix.GameLogic.ToayNoHintType).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            global::AldaRix.GameLogic.TodayMessageBoxModule instance_of_this_method = (global::AldaRix.GameLogic.TodayMessageBoxModule)typeof(global::AldaRix.GameLogic.TodayMessageBoxModule).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments are passed back in declaration order, even though they were read from
            // the stack in reverse.
            instance_of_this_method.SetAdvanceJianDingIsHint(@type, @hint, @isJian);

            return __ret;
        }


    }
}
