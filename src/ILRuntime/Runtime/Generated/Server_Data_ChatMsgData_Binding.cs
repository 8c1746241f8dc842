/*
 * Registers the single public long field ChatSendTime of Server.Data.ChatMsgData with the
 * ILRuntime app domain as a boxed getter and setter plus a stack copy and assign pair. The stack
 * pair moves the value through ILIntepreter.PushObject on the way out, and through
 * StackObject.ToObject with CheckCLRTypes on the way in.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_ChatMsgData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ChatMsgData);

            field = type.GetField("ChatSendTime", flag);
            app.RegisterCLRFieldGetter(field, get_ChatSendTime_0);
            app.RegisterCLRFieldSetter(field, set_ChatSendTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChatSendTime_0, AssignFromStack_ChatSendTime_0);


        }


        static object get_ChatSendTime_0(ref object o)
        {
            return ((Server.Data.ChatMsgData)o).ChatSendTime;
        }

        /// <summary>
        /// v must be exactly a boxed Int64; a boxed int of the same number throws
        /// InvalidCastException on the unboxing cast.
        /// </summary>
        static void set_ChatSendTime_0(ref object o, object v)
        {
            ((Server.Data.ChatMsgData)o).ChatSendTime = (System.Int64)v;
        }





        /// <summary>
        /// The long goes through PushObject rather than a direct slot write, and the pointer
        /// PushObject returns becomes the caller's next slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ChatSendTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ChatMsgData)o).ChatSendTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ChatSendTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object, converted toward long by CheckCLRTypes, and
            // then unboxed, so the converted object must be a boxed Int64.
            long @ChatSendTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ChatMsgData)o).ChatSendTime = @ChatSendTime;
            return ptr_of_this_method;
        }
    }
}
