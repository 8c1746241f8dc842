/*
 * Exposes the static dictionary TCPCmdHandler.ProtoUnmarshalFuncs, which maps int keys to
 * UnmarshalFun values, to script code for reads and writes. Register binds the field once,
 * supplying a boxed getter/setter pair and a pair that moves the dictionary reference to and from
 * an interpreter stack slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_Network_TCPCmdHandler_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.Network.TCPCmdHandler);

            // Because the flag includes Static, GetField finds this static field, and it is
            // registered through the same calls as an instance field.
            field = type.GetField("ProtoUnmarshalFuncs", flag);
            app.RegisterCLRFieldGetter(field, get_ProtoUnmarshalFuncs_0);
            app.RegisterCLRFieldSetter(field, set_ProtoUnmarshalFuncs_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ProtoUnmarshalFuncs_0, AssignFromStack_ProtoUnmarshalFuncs_0);


        }



        /// <summary>
        /// The field is static, so the object passed by reference is ignored by all four accessors
        /// here.
        /// </summary>
        static object get_ProtoUnmarshalFuncs_0(ref object o)
        {
            return global::AldaRix.Network.TCPCmdHandler.ProtoUnmarshalFuncs;
        }

        static unsafe StackObject* CopyToStack_ProtoUnmarshalFuncs_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::AldaRix.Network.TCPCmdHandler.ProtoUnmarshalFuncs;
            // The dictionary is pushed by reference, so entries script code adds or removes change
            // the same table the host code reads.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ProtoUnmarshalFuncs_0(ref object o, object v)
        {
            // Assigning replaces the whole table; a null value is stored as null, and a value of
            // any other type throws InvalidCastException.
            global::AldaRix.Network.TCPCmdHandler.ProtoUnmarshalFuncs = (System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.Network.UnmarshalFun>)v;
        }

        static unsafe StackObject* AssignFromStack_ProtoUnmarshalFuncs_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.Network.UnmarshalFun> @ProtoUnmarshalFuncs = (System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.Network.UnmarshalFun>)typeof(System.Collections.Generic.Dictionary<System.Int32, global::AldaRix.Network.UnmarshalFun>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AldaRix.Network.TCPCmdHandler.ProtoUnmarshalFuncs = @ProtoUnmarshalFuncs;
            return ptr_of_this_method;
        }


    }
}
