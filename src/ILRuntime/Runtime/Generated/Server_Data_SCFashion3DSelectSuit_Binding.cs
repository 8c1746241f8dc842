/*
 * Lets interpreted scripts read and write the three public int fields of
 * Server.Data.SCFashion3DSelectSuit: errorCode, Fashion3DSuitid and Use. Register resolves each
 * field by name and registers a boxed getter and setter plus a stack pair for it. Because every
 * field is an int, each stack delegate moves its value as a single Integer slot, and none of them
 * touches the managed object list. The numeric suffix on each delegate name only pairs the
 * delegates with the field they serve.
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
    unsafe class Server_Data_SCFashion3DSelectSuit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly combined with Instance, Static and Public finds only public fields
            // declared directly on SCFashion3DSelectSuit.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFashion3DSelectSuit);

            // Each of the three blocks has the same shape, so adding a field means repeating the
            // lookup plus the getter, setter and binding registrations under a new suffix.
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0); 


            field = type.GetField("Fashion3DSuitid", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion3DSuitid_1);
            app.RegisterCLRFieldSetter(field, set_Fashion3DSuitid_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3DSuitid_1, AssignFromStack_Fashion3DSuitid_1); 


            field = type.GetField("Use", flag);
            app.RegisterCLRFieldGetter(field, get_Use_2);
            app.RegisterCLRFieldSetter(field, set_Use_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Use_2, AssignFromStack_Use_2); 


        }



        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFashion3DSelectSuit)o).errorCode;
        }

        /// <summary>
        /// Writes errorCode into the slot at __ret, tagged Integer, and returns the next slot as
        /// the new top.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DSelectSuit)o).errorCode;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Throws InvalidCastException unless v is a boxed Int32.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DSelectSuit)o).errorCode = (System.Int32)v;
        }

        /// <summary>
        /// Assigns the slot's raw Value with no check of its type tag, returning the pointer it was
        /// given.
        /// </summary>
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashion3DSelectSuit)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_Fashion3DSuitid_1(ref object o)
        {
            return ((global::Server.Data.SCFashion3DSelectSuit)o).Fashion3DSuitid;
        }

        /// <summary>
        /// Same Integer path as errorCode; a suit id of 3 leaves the slot as (Integer, 3) and
        /// advances the top by one.
        /// </summary>
        static StackObject* CopyToStack_Fashion3DSuitid_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DSelectSuit)o).Fashion3DSuitid;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// The unbox needs an exact Int32; null or another boxed type throws.
        /// </summary>
        static void set_Fashion3DSuitid_1(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DSelectSuit)o).Fashion3DSuitid = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Fashion3DSuitid_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @Fashion3DSuitid = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashion3DSelectSuit)o).Fashion3DSuitid = @Fashion3DSuitid;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Use is boxed as an int here, because the field is read as an int rather than a bool.
        /// </summary>
        static object get_Use_2(ref object o)
        {
            return ((global::Server.Data.SCFashion3DSelectSuit)o).Use;
        }

        /// <summary>
        /// Use is written as a plain Integer value such as 0 or 1, exactly as stored, with no
        /// mapping applied.
        /// </summary>
        static StackObject* CopyToStack_Use_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFashion3DSelectSuit)o).Use;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        static void set_Use_2(ref object o, object v)
        {
            ((global::Server.Data.SCFashion3DSelectSuit)o).Use = (System.Int32)v;
        }

        /// <summary>
        /// Whatever integer the slot holds is stored in Use unchanged, and the same pointer is
        /// returned.
        /// </summary>
        static StackObject* AssignFromStack_Use_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @Use = ptr_of_this_method->Value;
            ((global::Server.Data.SCFashion3DSelectSuit)o).Use = @Use;
            return ptr_of_this_method;
        }


    }
}
