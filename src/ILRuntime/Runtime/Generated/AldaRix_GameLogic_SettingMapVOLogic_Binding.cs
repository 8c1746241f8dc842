/*
 * Routes interpreted script calls to five methods of SettingMapVOLogic to native CLR code through
 * ILRuntime method redirection. Register finds each method by name and exact parameter types and
 * pairs it with a stub in this class. Each stub reads its arguments from the interpreter's
 * evaluation stack, where the last argument sits on top. It then calls the static method directly
 * and writes the return value over the first argument's slot. The stack therefore loses the
 * arguments and gains the single result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_SettingMapVOLogic_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out inherited members, so each method must be declared on
            // SettingMapVOLogic itself. Both static and instance members are searched, but every
            // stub below calls its target statically.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.SettingMapVOLogic);
            // GetMethod with a null binder matches these parameter types exactly, so
            // GetMapNameByCode is found only with an (int, bool) signature. Changing that
            // signature means updating this array.
            args = new Type[]{typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("GetMapNameByCode", flag, null, args, null);
            // After registration, interpreted calls to GetMapNameByCode run GetMapNameByCode_0
            // instead.
            app.RegisterCLRMethodRedirection(method, GetMapNameByCode_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMapPicCodeByCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMapPicCodeByCode_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetMapBeiShuByCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMapBeiShuByCode_2);

            // The rotation and IsKuaFuMap lookups are registered the same way, each with one int
            // parameter.
            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetMapRotateByCode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMapRotateByCode_3);

            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("IsKuaFuMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsKuaFuMap_4);
        }


        static StackObject* GetMapNameByCode_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With two arguments at esp-2 and esp-1, the result is written at esp-2 over the first
            // argument. PushObject then returns the slot after it as the new stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool was pushed last, so it sits at esp-1. It is held as an integer, and only a
            // Value of 1 reads as true.
            System.Boolean @isLevel = ptr_of_this_method->Value == 1 ? true : false;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @code = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SettingMapVOLogic.GetMapNameByCode(@code, @isLevel);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetMapPicCodeByCode_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one argument, the result overwrites the code at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is taken straight from the slot's Value field with no conversion.
            System.Int32 @code = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SettingMapVOLogic.GetMapPicCodeByCode(@code);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        static StackObject* IsKuaFuMap_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @map = ptr_of_this_method->Value;

            var result_of_this_method = global::AldaRix.GameLogic.SettingMapVOLogic.IsKuaFuMap(@map);
            // The bool result is written in place as an Integer slot holding 1 or 0 rather than
            // pushed through PushObject. Returning __ret + 1 makes the next slot the stack top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMapBeiShuByCode_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Unlike GetMapPicCodeByCode_1, this stub turns the slot into an object with ToObject,
            // passes it through CheckCLRTypes for int, and then casts it.
            int @code = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed after its value is copied out and before the result is written
            // into that same slot at __ret.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.SettingMapVOLogic.GetMapBeiShuByCode(@code);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* GetMapRotateByCode_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Same argument path as GetMapBeiShuByCode_2: convert the slot, cast to int, free it,
            // then push the result over it.
            int @code = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::AldaRix.GameLogic.SettingMapVOLogic.GetMapRotateByCode(@code);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
