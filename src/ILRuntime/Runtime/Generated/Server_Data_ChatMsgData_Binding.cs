using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_ChatMsgData_Binding
    {
        /// <summary>
        /// Binds ChatSendTime only. DeclaredOnly means a field inherited from a base type of
        /// ChatMsgData would not be found.
        /// </summary>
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
        /// v must be a boxed Int64. A boxed Int32 throws InvalidCastException on unboxing.
        /// </summary>
        static void set_ChatSendTime_0(ref object o, object v)
        {
            ((Server.Data.ChatMsgData)o).ChatSendTime = (System.Int64)v;
        }




    }
}
