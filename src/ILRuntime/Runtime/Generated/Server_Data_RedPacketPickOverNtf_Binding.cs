/*
 * Registers getter, setter and stack bindings so ILRuntime-interpreted code can read and write the
 * single Int64 field PacketId on Server.Data.RedPacketPickOverNtf. The boxed pair handles
 * object-level access. The stack pair pushes the value with PushObject and reads it back through
 * ToObject and CheckCLRTypes. Register has to be called on the AppDomain before these delegates
 * are in place.
 */
using System;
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
    unsafe partial class Server_Data_RedPacketPickOverNtf_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RedPacketPickOverNtf);

            // Looked up with the declared-only public flags; all three delegate registrations
            // target this one field.
            field = type.GetField("PacketId", flag);
            app.RegisterCLRFieldGetter(field, get_PacketId_0);
            app.RegisterCLRFieldSetter(field, set_PacketId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PacketId_0, AssignFromStack_PacketId_0);


        }



        static object get_PacketId_0(ref object o)
        {
            return ((global::Server.Data.RedPacketPickOverNtf)o).PacketId;
        }

        /// <summary>
        /// v must be a boxed Int64; any other boxed numeric type fails this unboxing cast.
        /// </summary>
        static void set_PacketId_0(ref object o, object v)
        {
            ((global::Server.Data.RedPacketPickOverNtf)o).PacketId = (System.Int64)v;
        }




        /// <summary>
        /// Pushes PacketId as a boxed long and returns the pointer that PushObject yields.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_PacketId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RedPacketPickOverNtf)o).PacketId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The slot becomes an object, goes through CheckCLRTypes for long and is unboxed; the
        /// incoming pointer is returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_PacketId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @PacketId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RedPacketPickOverNtf)o).PacketId = @PacketId;
            return ptr_of_this_method;
        }
    }
}
