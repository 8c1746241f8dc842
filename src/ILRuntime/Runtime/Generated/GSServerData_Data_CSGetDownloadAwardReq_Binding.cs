/*
 * Lets interpreted code construct GSServerData.Data.CSGetDownloadAwardReq and read or write its
 * RoleID field directly. Register binds the Int64 RoleID field with boxed and stack-level
 * accessors, then redirects the parameterless constructor to Ctor_0. Ctor_0 builds the object
 * natively and pushes it for the caller.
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
    unsafe partial class GSServerData_Data_CSGetDownloadAwardReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(GSServerData.Data.CSGetDownloadAwardReq);

            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);

            // An empty args array selects the public parameterless instance constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// The constructor takes no arguments, so nothing is popped. The new object is pushed at
        /// __esp, leaving one value on the stack.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new GSServerData.Data.CSGetDownloadAwardReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static object get_RoleID_0(ref object o)
        {
            return ((GSServerData.Data.CSGetDownloadAwardReq)o).RoleID;
        }
        /// <summary>
        /// v must be a boxed Int64. A boxed Int32 with the same numeric value would still throw on
        /// unboxing.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((GSServerData.Data.CSGetDownloadAwardReq)o).RoleID = (System.Int64)v;
        }


        /// <summary>
        /// RoleID is an Int64, so, unlike the Int32 bindings, it is not written into Value
        /// directly. It is handed to PushObject instead, which stores it according to its type.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::GSServerData.Data.CSGetDownloadAwardReq)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read back as an object and converted to long by CheckCLRTypes before the
            // assignment. The pointer is returned unchanged.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GSServerData.Data.CSGetDownloadAwardReq)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
