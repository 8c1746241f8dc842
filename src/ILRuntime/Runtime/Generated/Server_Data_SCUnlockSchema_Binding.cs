/*
 * Exposes the two public int fields of Server.Data.SCUnlockSchema, ret and index, to
 * ILRuntime-interpreted code. Register attaches a boxed getter/setter and a StackObject
 * copy/assign pair to each field, and it must be called on the AppDomain before interpreted code
 * uses them. Both fields use the inline Integer slot layout, so no entry in __mStack is involved.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCUnlockSchema_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCUnlockSchema);
            // The name lookup is exact and limited to public fields declared on SCUnlockSchema
            // itself.
            field = type.GetField("ret", flag);
            app.RegisterCLRFieldGetter(field, get_ret_0);
            app.RegisterCLRFieldSetter(field, set_ret_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ret_0, AssignFromStack_ret_0);
            field = type.GetField("index", flag);
            app.RegisterCLRFieldGetter(field, get_index_1);
            app.RegisterCLRFieldSetter(field, set_index_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_index_1, AssignFromStack_index_1);


        }



        static object get_ret_0(ref object o)
        {
            return ((global::Server.Data.SCUnlockSchema)o).ret;
        }

        static StackObject* CopyToStack_ret_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnlockSchema)o).ret;
            // ret is written inline: the slot is tagged Integer and its Value holds the field, for
            // example 0 gives Value 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // A single slot is used, so the next free slot is __ret + 1.
            return __ret + 1;
        }

        /// <summary>
        /// The unbox needs exactly a boxed Int32; null throws NullReferenceException.
        /// </summary>
        static void set_ret_0(ref object o, object v)
        {
            ((global::Server.Data.SCUnlockSchema)o).ret = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ret_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's Value word directly into the int field.
            Int32 @ret = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnlockSchema)o).ret = @ret;
            return ptr_of_this_method;
        }

        static object get_index_1(ref object o)
        {
            return ((global::Server.Data.SCUnlockSchema)o).index;
        }

        static StackObject* CopyToStack_index_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnlockSchema)o).index;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_index_1(ref object o, object v)
        {
            ((global::Server.Data.SCUnlockSchema)o).index = (System.Int32)v;
        }

        static StackObject* AssignFromStack_index_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // index takes the same inline read as ret.
            Int32 @index = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnlockSchema)o).index = @index;
            // The pointer is returned unchanged, and the caller handles popping.
            return ptr_of_this_method;
        }



    }
}
