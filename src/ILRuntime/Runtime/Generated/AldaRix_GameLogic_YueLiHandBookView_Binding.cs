/*
 * Lets interpreted scripts read two property getters of the host type YueLiHandBookView through
 * compiled stubs instead of reflection. Register must run on the AppDomain before scripts use
 * these getters; it looks up each getter and maps it to its stub. Each stub takes the target
 * instance off the top of the interpreter stack, reads the property on the host object and writes
 * the result into the slot the instance occupied.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_YueLiHandBookView_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on this type itself, so an
            // inherited getter with the same name is not matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.YueLiHandBookView);
            // An empty argument-type array selects the overload with no parameters, which is what
            // a property getter is.
            args = new Type[]{};
            method = type.GetMethod("get_Background", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Background_0);
            args = new Type[]{};
            method = type.GetMethod("get_ModelGameObject", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ModelGameObject_1);
        }


        static StackObject* get_Background_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //Get_Background
            StackObject* ptr_of_this_method;
            // The result is written into the instance argument's slot, so one value in and one
            // value out leaves the stack depth unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.YueLiHandBookView instance_of_this_method = (global::AldaRix.GameLogic.YueLiHandBookView)typeof(global::AldaRix.GameLogic.YueLiHandBookView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed before the push, so the slot can then be reused for the
            // result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Background;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_ModelGameObject_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            //Get_ModelGameObject
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.YueLiHandBookView instance_of_this_method = (global::AldaRix.GameLogic.YueLiHandBookView)typeof(global::AldaRix.GameLogic.YueLiHandBookView).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ModelGameObject;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
