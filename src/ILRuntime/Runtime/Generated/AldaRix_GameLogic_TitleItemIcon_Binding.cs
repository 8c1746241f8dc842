/*
 * Binds TitleItemIcon for ILRuntime so interpreted code can construct it and call SetShow,
 * Refresh, SetGray and SetRedirectAction on the real CLR object. Register looks up each public
 * method by its exact parameter types and maps it to a static handler. Every handler follows one
 * pattern. It reads arguments off the interpreter stack from the last one at __esp - 1 backward to
 * the instance or first argument, frees object slots once read, makes the CLR call, and returns
 * the pointer to the first consumed slot. The constructor handler also pushes the new icon into
 * that slot.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TitleItemIcon_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TitleItemIcon);
            // Parameter type arrays must match the CLR signatures exactly; SetShow(bool) and
            // SetGray(bool) share one shape and are told apart only by name.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetShow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetShow_0);
            args = new Type[]{typeof(AldaRix.GameLogic.TitleRegisterVO)};
            method = type.GetMethod("Refresh", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Refresh_1);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetGray", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetGray_2);
            args = new Type[]{typeof(System.Action<System.Int32>)};
            method = type.GetMethod("SetRedirectAction", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetRedirectAction_3);

            // The constructor signature is (PrefabWidget, TitleRegisterVO, bool) in that order,
            // which fixes the stack offsets Ctor_0 reads.
            args = new Type[]{typeof(PELLAREX.PrefabWidget), typeof(AldaRix.GameLogic.TitleRegisterVO), typeof(System.Boolean)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static StackObject* SetShow_0(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, the instance and the bool, so __ret points at the instance
            // slot; with nothing returned it becomes the new stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Booleans arrive as integers and only 1 counts as true, so any other raw value,
            // including 2, yields false.
            System.Boolean @show = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.TitleItemIcon instance_of_this_method = (AldaRix.GameLogic.TitleItemIcon)typeof(AldaRix.GameLogic.TitleItemIcon).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is freed; the bool slot holds a plain value and is not passed
            // to Free.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetShow(@show);

            return __ret;
        }

        static StackObject* Refresh_1(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The VO is read first from the top slot, then the instance below it; each slot is
            // freed right after conversion.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.TitleRegisterVO vo = (AldaRix.GameLogic.TitleRegisterVO)typeof(AldaRix.GameLogic.TitleRegisterVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.TitleItemIcon instance_of_this_method = (AldaRix.GameLogic.TitleItemIcon)typeof(AldaRix.GameLogic.TitleItemIcon).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Refresh(vo);

            return __ret;
        }

        /// <summary>
        /// Same layout as SetShow: __esp - 1 holds isGray (true only when the raw value is 1) and
        /// __esp - 2 holds the icon.
        /// </summary>
        static StackObject* SetGray_2(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Boolean @isGray = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.TitleItemIcon instance_of_this_method = (AldaRix.GameLogic.TitleItemIcon)typeof(AldaRix.GameLogic.TitleItemIcon).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetGray(@isGray);

            return __ret;
        }

        static StackObject* SetRedirectAction_3(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes turns the object taken from the slot into a System.Action<int> before
            // the cast.
            System.Action<System.Int32> action = (System.Action<System.Int32>)typeof(System.Action<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.TitleItemIcon instance_of_this_method = (AldaRix.GameLogic.TitleItemIcon)typeof(AldaRix.GameLogic.TitleItemIcon).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetRedirectAction(action);

            return __ret;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three arguments and no instance, so __ret lands on the first argument's slot, __esp
            // - 3, where the new object will be pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Arguments are read in reverse: hide from __esp - 1, data from __esp - 2, pObject
            // from __esp - 3.
            System.Boolean hide = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.TitleRegisterVO data = (AldaRix.GameLogic.TitleRegisterVO)typeof(AldaRix.GameLogic.TitleRegisterVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            PELLAREX.PrefabWidget pObject = (PELLAREX.PrefabWidget)typeof(PELLAREX.PrefabWidget).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            AldaRix.GameLogic.TitleItemIcon result_of_this_method = new AldaRix.GameLogic.TitleItemIcon(pObject, data, hide);

            // PushObject stores the icon in __mStack, writes a reference to it at __ret and
            // returns the slot after it, so the three argument slots collapse into one result
            // slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
