/*
 * Gives ILRuntime-interpreted code access to the fairyRoleID (a long) and lev (an int) fields of
 * Server.Data.SCFairyLevChangeBroadcast. Register stores, for each field, a boxed getter and
 * setter along with a stack copy and assign pair. lev uses a direct Integer slot, while the
 * fairyRoleID helpers box the long and move it through the managed stack path. The fairyRoleID
 * stack helpers use fully qualified names and call Extensions.CheckCLRTypes as a static method,
 * because ILRuntime.CLR.Utils is not imported here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCFairyLevChangeBroadcast_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyLevChangeBroadcast);

            // The getter, setter and stack pair for fairyRoleID are all registered against this
            // single FieldInfo lookup.
            field = type.GetField("fairyRoleID", flag);
            app.RegisterCLRFieldGetter(field, get_fairyRoleID_0);
            app.RegisterCLRFieldSetter(field, set_fairyRoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fairyRoleID_0, AssignFromStack_fairyRoleID_0);
            field = type.GetField("lev", flag);
            app.RegisterCLRFieldGetter(field, get_lev_1);
            app.RegisterCLRFieldSetter(field, set_lev_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_lev_1, AssignFromStack_lev_1);


        }



        static object get_fairyRoleID_0(ref object o)
        {
            return ((global::Server.Data.SCFairyLevChangeBroadcast)o).fairyRoleID;
        }
        /// <summary>
        /// v must be a boxed long for the unboxing cast; a boxed int such as 7 throws
        /// InvalidCastException instead of widening to 7L.
        /// </summary>
        static void set_fairyRoleID_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevChangeBroadcast)o).fairyRoleID = (long)v;
        }
        static object get_lev_1(ref object o)
        {
            return ((global::Server.Data.SCFairyLevChangeBroadcast)o).lev;
        }
        static StackObject* CopyToStack_lev_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // lev fits in one Integer slot, so it is written directly and the next slot's address
            // is returned.
            int result_of_this_method = ((global::Server.Data.SCFairyLevChangeBroadcast)o).lev;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_lev_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevChangeBroadcast)o).lev = (int)v;
        }
        static StackObject* AssignFromStack_lev_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int comes from Value, and the unmoved pointer is returned.
            int @value = ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevChangeBroadcast)o).lev = value;
            return ptr_of_this_method;
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_fairyRoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // result_of_this_method is a long, so passing it to PushObject's object parameter
            // boxes it before it is pushed.
            var result_of_this_method = ((global::Server.Data.SCFairyLevChangeBroadcast)o).fairyRoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_fairyRoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject yields an object that CheckCLRTypes adjusts toward long, and the result is
            // then unboxed; anything that does not end up as a boxed long makes the cast throw.
            long @fairyRoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyLevChangeBroadcast)o).fairyRoleID = @fairyRoleID;
            return ptr_of_this_method;
        }
    }
}
