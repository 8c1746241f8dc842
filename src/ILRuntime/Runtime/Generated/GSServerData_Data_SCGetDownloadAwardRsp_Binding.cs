/*
 * Gives interpreted code direct access to the Int32 errcode field of
 * GSServerData.Data.SCGetDownloadAwardRsp. Register installs a boxed getter and setter plus a
 * stack-level copy and assign pair. It redirects no methods or constructors.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class GSServerData_Data_SCGetDownloadAwardRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(GSServerData.Data.SCGetDownloadAwardRsp);

            field = type.GetField("errcode", flag);
            app.RegisterCLRFieldGetter(field, get_errcode_0);
            app.RegisterCLRFieldSetter(field, set_errcode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errcode_0, AssignFromStack_errcode_0);


        }



        /// <summary>
        /// Every accessor casts o to SCGetDownloadAwardRsp, so o must be an instance of that type.
        /// </summary>
        static object get_errcode_0(ref object o)
        {
            return ((GSServerData.Data.SCGetDownloadAwardRsp)o).errcode;
        }
        /// <summary>
        /// errcode fits in the slot's Value, so it is written inline as an Integer and the next
        /// slot is returned.
        /// </summary>
        static StackObject* CopyToStack_errcode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((GSServerData.Data.SCGetDownloadAwardRsp)o).errcode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32, or the unboxing cast throws.
        /// </summary>
        static void set_errcode_0(ref object o, object v)
        {
            ((GSServerData.Data.SCGetDownloadAwardRsp)o).errcode = (System.Int32)v;
        }
        /// <summary>
        /// Assigns the field from the slot's Value and returns the same pointer, consuming no extra
        /// slots.
        /// </summary>
        static StackObject* AssignFromStack_errcode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errcode = (System.Int32)ptr_of_this_method->Value;
            ((GSServerData.Data.SCGetDownloadAwardRsp)o).errcode = errcode;
            return ptr_of_this_method;
        }

    }
}
