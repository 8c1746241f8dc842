/*
 * Lets ILRuntime-interpreted code read and write the string field Parameters on
 * Server.Data.ReciveOpenShareViewRsp. Register finds the field by reflection and gives the
 * AppDomain a boxed getter and setter, plus a pair that moves the value between the field and an
 * interpreter StackObject slot. Because a string is a reference, both stack routes go through
 * PushObject and ToObject instead of the slot's raw Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ReciveOpenShareViewRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only a Parameters field declared on this type itself is matched,
            // not one from a base type.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ReciveOpenShareViewRsp);

            field = type.GetField("Parameters", flag);
            app.RegisterCLRFieldGetter(field, get_Parameters_0);
            app.RegisterCLRFieldSetter(field, set_Parameters_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Parameters_0, AssignFromStack_Parameters_0);


        }



        static object get_Parameters_0(ref object o)
        {
            return ((global::Server.Data.ReciveOpenShareViewRsp)o).Parameters;
        }
        /// <summary>
        /// Pushes the string reference with PushObject and returns the slot pointer that PushObject
        /// gives back.
        /// </summary>
        static StackObject* CopyToStack_Parameters_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ReciveOpenShareViewRsp)o).Parameters;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The (System.String) cast lets a null v through, which clears the field; any non-string v
        /// throws InvalidCastException.
        /// </summary>
        static void set_Parameters_0(ref object o, object v)
        {
            ((global::Server.Data.ReciveOpenShareViewRsp)o).Parameters = (System.String)v;
        }
        static StackObject* AssignFromStack_Parameters_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The slot is converted to an object and passed through CheckCLRTypes for string
            // before the cast; the incoming pointer is returned unchanged.
            var @Parameters = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ReciveOpenShareViewRsp)o).Parameters = @Parameters;
            return ptr_of_this_method;
        }



    }
}
