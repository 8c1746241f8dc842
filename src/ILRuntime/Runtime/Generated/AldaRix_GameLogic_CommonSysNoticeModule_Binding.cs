/*
 * Binds CommonSysNoticeModule for the interpreter by redirecting its static ShowSysNotice(MsgInfo)
 * method and exposing its static int field IDer. IDer is reachable both boxed and as a raw integer
 * stack slot. Because IDer is static, every accessor ignores the instance argument `o`, and all
 * script code shares one value.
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
    unsafe class AldaRix_GameLogic_CommonSysNoticeModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.CommonSysNoticeModule);
            args = new Type[]{typeof(AldaRix.GameLogic.MsgInfo)};
            method = type.GetMethod("ShowSysNotice", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowSysNotice_0);

            field = type.GetField("IDer", flag);
            app.RegisterCLRFieldGetter(field, get_IDer_0);
            app.RegisterCLRFieldSetter(field, set_IDer_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IDer_0, AssignFromStack_IDer_0);


        }


        /// <summary>
        /// The single MsgInfo argument is converted, its slot freed, and the call made. `__ret` is
        /// esp-1, so the argument slot is dropped and nothing is pushed for the void result.
        /// </summary>
        static StackObject* ShowSysNotice_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.MsgInfo @info = (AldaRix.GameLogic.MsgInfo)typeof(AldaRix.GameLogic.MsgInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            AldaRix.GameLogic.CommonSysNoticeModule.ShowSysNotice(@info);

            return __ret;
        }


        /// <summary>
        /// The field is static, so `o` is unused and is typically null for static field access.
        /// </summary>
        static object get_IDer_0(ref object o)
        {
            return AldaRix.GameLogic.CommonSysNoticeModule.IDer;
        }
        /// <summary>
        /// Writes the int into the slot as Integer and advances one slot, without using the
        /// managed-object list.
        /// </summary>
        static StackObject* CopyToStack_IDer_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.CommonSysNoticeModule.IDer;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Setting the value changes the shared static field for every caller. The value must be a
        /// boxed int.
        /// </summary>
        static void set_IDer_0(ref object o, object v)
        {
            AldaRix.GameLogic.CommonSysNoticeModule.IDer = (System.Int32)v;
        }
        /// <summary>
        /// Reads the raw Value, with no type check on the slot, and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_IDer_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @_IDer = ptr_of_this_method->Value;

            AldaRix.GameLogic.CommonSysNoticeModule.IDer = @_IDer;
            return ptr_of_this_method;
        }


    }
}
