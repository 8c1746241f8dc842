/*
 * Binds the single public field fashionId of Server.Data.SCFashion3DAwake so interpreted scripts
 * can reach it directly. Register resolves the field by name and registers a boxed getter and
 * setter plus a stack pair. Values cross between the field and an interpreter slot as a plain
 * Integer, without the managed object list.
 */
using System;
using System.Collections.Generic;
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
    unsafe class Server_Data_SCFashion3DAwake_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFashion3DAwake);

            field = type.GetField("fashionId", flag);
            app.RegisterCLRFieldGetter(field, get_fashionId_0);
            app.RegisterCLRFieldSetter(field, set_fashionId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fashionId_0, AssignFromStack_fashionId_0); 


        }



        static object get_fashionId_0(ref object o)
        {
            return ((global::Server.Data.SCFashion3DAwake)o).fashionId;
        }

        /// <summary>
        /// The id is written into the slot at __ret, tagged Integer, and the slot after it is
        /// returned as the new top; an id of 1001 leaves (Integer, 1001).
        /// </summary>
        static StackObject* CopyToStack_fashionId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DAwake)o).fashionId;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// The boxed value must be exactly an Int32; anything else, null included, fails the unbox
        /// with InvalidCastException.
        /// </summary>
        static void set_fashionId_0(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DAwake)o).fashionId = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's Value into fashionId with no check on its type tag, and hands back the
        /// same slot pointer.
        /// </summary>
        static StackObject* AssignFromStack_fashionId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @fashionId = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashion3DAwake)o).fashionId = @fashionId;
            return ptr_of_this_method;
        }


    }
}
