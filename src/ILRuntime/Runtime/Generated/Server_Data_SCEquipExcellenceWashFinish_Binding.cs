/*
 * Gives interpreted code access to the one Int64 field dbid of
 * Server.Data.SCEquipExcellenceWashFinish. Register attaches a boxed getter and setter and a stack
 * copy/assign pair to it, and the stack pair moves the 64-bit value in boxed form through
 * PushObject and ToObject.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCEquipExcellenceWashFinish_Binding
    {
        /// <summary>
        /// dbid must be a public field declared on the type itself and spelled exactly, or GetField
        /// returns null.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCEquipExcellenceWashFinish);
            field = type.GetField("dbid", flag);
            app.RegisterCLRFieldGetter(field, get_dbid_0);
            app.RegisterCLRFieldSetter(field, set_dbid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_dbid_0, AssignFromStack_dbid_0);

        }



        static object get_dbid_0(ref object o)
        {
            return ((global::Server.Data.SCEquipExcellenceWashFinish)o).dbid;
        }

        /// <summary>
        /// Unboxing requires a boxed Int64; a boxed Int32 such as 3 throws InvalidCastException.
        /// </summary>
        static void set_dbid_0(ref object o, object v)
        {
            ((global::Server.Data.SCEquipExcellenceWashFinish)o).dbid = (System.Int64)v;
        }



        /// <summary>
        /// Boxes dbid and lets PushObject write it, then returns the pointer PushObject gives back
        /// as the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCEquipExcellenceWashFinish)o).dbid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_dbid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adjusts the slot's object toward long before the unboxing cast. The
            // slot pointer is then returned where it was.
            long @dbid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCEquipExcellenceWashFinish)o).dbid = @dbid;
            return ptr_of_this_method;
        }
    }
}
