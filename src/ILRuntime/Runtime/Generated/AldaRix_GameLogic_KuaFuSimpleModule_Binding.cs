/*
 * Lets interpreted script code use KuaFuSimpleModule. Register redirects the static Instance
 * getter and three instance methods to delegates that read their inputs from the interpreter
 * stack, call the real CLR member and write any result back. The OnKuaFuDataComplete callback
 * field gets the same four-delegate field binding as plain fields. For an instance call, the
 * target object sits below its arguments, so the last argument is at __esp - 1 and the instance is
 * at __esp minus the argument count plus one. The return slot is that instance slot: a method with
 * a result writes into it, and a void method returns it as-is, which drops every consumed slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_KuaFuSimpleModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.KuaFuSimpleModule);
            args = new Type[]{};
            // A property is looked up by its accessor name, so get_Instance is the static Instance
            // getter.
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[]{};
            method = type.GetMethod("IsKuaFuDataValid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsKuaFuDataValid_1);
            // GetMethod matches these parameter types exactly, selecting SetKuaFuOpen(bool) and
            // SetKuaFuData(KuaFuSimpleData).
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetKuaFuOpen", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetKuaFuOpen_2);
            args = new Type[]{typeof(global::AldaRix.GameLogic.KuaFuSimpleData)};
            method = type.GetMethod("SetKuaFuData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetKuaFuData_3);

            // Binding the delegate field lets script code both read the current callback and
            // assign a new one.
            field = type.GetField("OnKuaFuDataComplete", flag);
            app.RegisterCLRFieldGetter(field, get_OnKuaFuDataComplete_0);
            app.RegisterCLRFieldSetter(field, set_OnKuaFuDataComplete_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OnKuaFuDataComplete_0, AssignFromStack_OnKuaFuDataComplete_0);


        }


        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The getter is static and takes no arguments, so nothing is read and the result goes
            // into the current top slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::AldaRix.GameLogic.KuaFuSimpleModule.Instance;

            object obj_result_of_this_method = result_of_this_method;
            // If the singleton is a cross-binding adaptor wrapping a script-defined object, its
            // ILInstance is pushed instead of the adaptor, so script code gets its own interpreted
            // object back.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* IsKuaFuDataValid_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One slot holds the instance, and the bool result overwrites that same slot. With the
            // instance at __esp - 1, the delegate returns __ret + 1, which equals __esp, so stack
            // depth is unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.KuaFuSimpleModule instance_of_this_method = (global::AldaRix.GameLogic.KuaFuSimpleModule)typeof(global::AldaRix.GameLogic.KuaFuSimpleModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before __ret, which points to the same slot, is
            // overwritten with the integer result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsKuaFuDataValid();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method?1:0;
            return __ret + 1;
        }

        static StackObject* SetKuaFuOpen_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the bool at __esp - 1 and the instance at __esp - 2.
            // Returning __ret, which equals __esp - 2, removes both, since the method has no
            // result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // As with the bool fields, only a slot value of exactly 1 counts as true.
            System.Boolean @open = (System.Boolean)(ptr_of_this_method->Value == 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.KuaFuSimpleModule instance_of_this_method = (global::AldaRix.GameLogic.KuaFuSimpleModule)typeof(global::AldaRix.GameLogic.KuaFuSimpleModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetKuaFuOpen(@open);

            return __ret;
        }

        static StackObject* SetKuaFuData_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The argument on top is read and freed first, then the instance beneath it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.KuaFuSimpleData kfData = (global::AldaRix.GameLogic.KuaFuSimpleData)typeof(global::AldaRix.GameLogic.KuaFuSimpleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.KuaFuSimpleModule instance_of_this_method = (global::AldaRix.GameLogic.KuaFuSimpleModule)typeof(global::AldaRix.GameLogic.KuaFuSimpleModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetKuaFuData(kfData);

            return __ret;
        }


        /// <summary>
        /// Returns whatever System.Action the field holds, which is null if none has been assigned.
        /// </summary>
        static object get_OnKuaFuDataComplete_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.KuaFuSimpleModule)o).OnKuaFuDataComplete;
        }
        static StackObject* CopyToStack_OnKuaFuDataComplete_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.KuaFuSimpleModule)o).OnKuaFuDataComplete;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_OnKuaFuDataComplete_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.KuaFuSimpleModule)o).OnKuaFuDataComplete = (System.Action)v;
        }
        static StackObject* AssignFromStack_OnKuaFuDataComplete_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            
                            // The script-side value goes through CheckCLRTypes and a cast to
                            // System.Action, and then replaces any callback the field already
                            // held.
                            var result_of_this_method = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
                            ((global::AldaRix.GameLogic.KuaFuSimpleModule)o).OnKuaFuDataComplete = result_of_this_method;
            return ptr_of_this_method;
        }



    }
}
