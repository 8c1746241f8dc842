/*
 * Exposes the PacketId and PacketType fields of Server.Data.RedPacketNewNtf to
 * ILRuntime-interpreted code. Register looks both up by reflection. For each, it registers a boxed
 * getter/setter and a pair that copies between the field and an interpreter StackObject slot.
 * PacketType, an Int32, is written directly into the slot's Value. PacketId, an Int64, is boxed
 * and pushed with PushObject, and read back through ToObject and CheckCLRTypes.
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
    unsafe partial class Server_Data_RedPacketNewNtf_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RedPacketNewNtf);

            // PacketId is registered first and so carries suffix 0 in its delegate names;
            // PacketType carries 1.
            field = type.GetField("PacketId", flag);
            app.RegisterCLRFieldGetter(field, get_PacketId_0);
            app.RegisterCLRFieldSetter(field, set_PacketId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PacketId_0, AssignFromStack_PacketId_0);
            field = type.GetField("PacketType", flag);
            app.RegisterCLRFieldGetter(field, get_PacketType_1);
            app.RegisterCLRFieldSetter(field, set_PacketType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PacketType_1, AssignFromStack_PacketType_1);


        }



        static object get_PacketId_0(ref object o)
        {
            return ((global::Server.Data.RedPacketNewNtf)o).PacketId;
        }

        /// <summary>
        /// Only a boxed Int64 passes this cast; a boxed Int32 throws InvalidCastException.
        /// </summary>
        static void set_PacketId_0(ref object o, object v)
        {
            ((global::Server.Data.RedPacketNewNtf)o).PacketId = (System.Int64)v;
        }

        static object get_PacketType_1(ref object o)
        {
            return ((global::Server.Data.RedPacketNewNtf)o).PacketType;
        }
        /// <summary>
        /// Writes PacketType directly: a value of 3 becomes ObjectType Integer with Value 3 at
        /// __ret, and the slot after it is returned.
        /// </summary>
        static StackObject* CopyToStack_PacketType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RedPacketNewNtf)o).PacketType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_PacketType_1(ref object o, object v)
        {
            ((global::Server.Data.RedPacketNewNtf)o).PacketType = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's Value as the new PacketType with no type check and returns the pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_PacketType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            var @PacketType = ptr_of_this_method->Value;
            ((global::Server.Data.RedPacketNewNtf)o).PacketType = @PacketType;
            return ptr_of_this_method;
        }




        /// <summary>
        /// PacketId is Int64, so it is pushed as a boxed object rather than stored in the slot's
        /// Value.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_PacketId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RedPacketNewNtf)o).PacketId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot to an object and passes it through CheckCLRTypes for long, then
        /// unboxes it; the unbox throws unless the result is a boxed long.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_PacketId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @PacketId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RedPacketNewNtf)o).PacketId = @PacketId;
            return ptr_of_this_method;
        }
    }
}
