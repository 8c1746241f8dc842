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
        /// <summary>
        /// Registers only PacketId of RedPacketPickOverNtf; script code can reach no other field of
        /// this type through these bindings.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RedPacketPickOverNtf);

            field = type.GetField("PacketId", flag);
            app.RegisterCLRFieldGetter(field, get_PacketId_0);
            app.RegisterCLRFieldSetter(field, set_PacketId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PacketId_0, AssignFromStack_PacketId_0);


        }



        static object get_PacketId_0(ref object o)
        {
            return ((global::Server.Data.RedPacketPickOverNtf)o).PacketId;
        }

        static void set_PacketId_0(ref object o, object v)
        {
            ((global::Server.Data.RedPacketPickOverNtf)o).PacketId = (System.Int64)v;
        }



    }
}
