/*
 * Binds the two fields of Server.Data.FocusWorldBossMapRsp, an int and a string, so interpreted
 * code can read and write them. Register binds fields only and must run before script code
 * accesses them. The int travels by value in a stack slot, while the string is pushed into
 * __mStack and read back through ToObject and CheckCLRTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_FocusWorldBossMapRsp_Binding
    {
        /// <summary>
        /// Registers a getter, a setter and a stack pair for errorCode and then focusMaps; the
        /// lookups use public, declared-only flags, so GetField returns null for inherited or
        /// misspelled names.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.FocusWorldBossMapRsp);

            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("focusMaps", flag);
            app.RegisterCLRFieldGetter(field, get_focusMaps_1);
            app.RegisterCLRFieldSetter(field, set_focusMaps_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_focusMaps_1, AssignFromStack_focusMaps_1);


        }



        static object get_errorCode_0(ref object o)
        {
            return ((Server.Data.FocusWorldBossMapRsp)o).errorCode;
        }

        /// <summary>
        /// Stores the int in the slot's Value tagged Integer and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FocusWorldBossMapRsp)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: null throws NullReferenceException and a boxed non-int throws
        /// InvalidCastException.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((Server.Data.FocusWorldBossMapRsp)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the int from the slot's Value without checking the slot's type.
            System.Int32 @errorCode = ptr_of_this_method->Value;
            ((Server.Data.FocusWorldBossMapRsp)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_focusMaps_1(ref object o)
        {
            return ((Server.Data.FocusWorldBossMapRsp)o).focusMaps;
        }

        /// <summary>
        /// The string reference is pushed into __mStack through PushObject.
        /// </summary>
        static StackObject* CopyToStack_focusMaps_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FocusWorldBossMapRsp)o).focusMaps;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_focusMaps_1(ref object o, object v)
        {
            ((Server.Data.FocusWorldBossMapRsp)o).focusMaps = (System.String)v;
        }

        static StackObject* AssignFromStack_focusMaps_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is resolved with ToObject, normalized for string by CheckCLRTypes,
            // and cast; a null reference is stored as null.
            System.String @focusMaps = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.FocusWorldBossMapRsp)o).focusMaps = @focusMaps;
            return ptr_of_this_method;
        }



    }
}
