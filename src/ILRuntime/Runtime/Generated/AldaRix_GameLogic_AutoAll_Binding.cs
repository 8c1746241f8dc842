/*
 * Redirects calls from interpreted scripts to members of the AutoAll type: its Instance getter,
 * RegisterClickAction, the static Open and GMOptionString getters, Switch, and the TalkInterval
 * and MoveSpeed setters. Register finds each member by its compiled name, such as get_Instance or
 * set_MoveSpeed, with an exact parameter list, and ties it to a handler. Each handler sets __ret
 * to the slot where its first argument or instance begins, reads the arguments from below __esp,
 * and calls the real member. Arguments read through ToObject have their slots freed. Any result is
 * pushed at __ret. Booleans come back as Integer slots holding 1 or 0.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    using ILRuntime.Runtime.Enviorment;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Reflection;
    using ILRuntime.CLR.TypeSystem;
    using ILRuntime.CLR.Method;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime;
    using ILRuntime.Runtime.Stack;
    using ILRuntime.Runtime.Generated;

    unsafe partial class AldaRix_GameLogic_AutoAll_Binding
    {
        /// <summary>
        /// The args arrays must match the declared parameter types exactly, otherwise GetMethod
        /// returns null for that entry.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.AutoAll);
            args = new Type[]{};
            // The Instance getter is static and takes no parameters, so its handler reads nothing
            // from the stack.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            // The parameter order here is eventType then act, and the handler reads them back in
            // reverse from the top of the stack.
            args = new Type[]{typeof(AldaRix.GameLogic.AutoTaskClickEvent), typeof(System.Action)};
            method = type.GetMethod("RegisterClickAction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RegisterClickAction_1);
            args = new Type[]{};
            method = type.GetMethod("get_Open", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Open_2);
            args = new Type[]{};
            method = type.GetMethod("get_GMOptionString", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GMOptionString_3);
            args = new Type[]{};
            method = type.GetMethod("Switch", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Switch_4);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("set_TalkInterval", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_TalkInterval_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_MoveSpeed", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MoveSpeed_6);

        }



        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.AutoAll.Instance;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* RegisterClickAction_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Three slots are consumed: the AutoAll instance at the bottom, eventType above it and
            // act on top. Because the result is void, the stack ends where the instance was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);
            StackObject* ptr_of_this_method;
            // Arguments are read from the top down: act is one slot below __esp, eventType two and
            // the instance three.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Action act = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed right after its value has been copied into a local, before the
            // real call runs.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The enum argument also goes through ToObject and CheckCLRTypes before being cast to
            // AutoTaskClickEvent.
            AldaRix.GameLogic.AutoTaskClickEvent eventType = (AldaRix.GameLogic.AutoTaskClickEvent)typeof(AldaRix.GameLogic.AutoTaskClickEvent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            AldaRix.GameLogic.AutoAll instance = (AldaRix.GameLogic.AutoAll)typeof(AldaRix.GameLogic.AutoAll).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // Runs only after all three slots are freed; returning __ret with nothing pushed
            // reflects the void result.
            instance.RegisterClickAction(eventType, act);

            return __ret;
        }

        static StackObject* get_Open_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.AutoAll.Open;

            // Open is a bool, so it is returned as an Integer slot of 1 or 0, and the top moves
            // one slot above __ret.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* get_GMOptionString_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = AldaRix.GameLogic.AutoAll.GMOptionString;

            // GMOptionString is a string and is pushed as an object reference at the current top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* Switch_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // Switch is static, takes no arguments and returns a bool, which is encoded the same
            // way as Open.
            var result_of_this_method = AldaRix.GameLogic.AutoAll.Switch();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* set_MoveSpeed_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // One slot holds the int argument and there is no instance, since MoveSpeed is static;
            // returning __ret drops that argument from the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is read straight from the slot's Value, unlike the float in
            // set_TalkInterval_5, which goes through ToObject.
            System.Int32 @value = ptr_of_this_method->Value;

            AldaRix.GameLogic.AutoAll.MoveSpeed = value;

            return __ret;
        }




        static unsafe ILRuntime.Runtime.Stack.StackObject* set_TalkInterval_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The float goes through ToObject and CheckCLRTypes before the unboxing cast, and its
            // slot is freed before the static setter runs.
            float @value = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            global::AldaRix.GameLogic.AutoAll.TalkInterval = @value;
            return __ret;
        }
    }
}
