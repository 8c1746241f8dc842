/*
 * Binds the single dictionary field fAllDatas of MsgFashiondAllInfos, keyed by int and holding
 * MsgFashiondInfo entries, so interpreted code can read and replace it on the host object.
 * Register supplies a boxed get/set pair and a stack copy/assign pair for the field.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashiondAllInfos_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashiondAllInfos);
            field = type.GetField("fAllDatas", flag);
            app.RegisterCLRFieldGetter(field, get_fAllDatas_0);
            app.RegisterCLRFieldSetter(field, set_fAllDatas_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fAllDatas_0, AssignFromStack_fAllDatas_0);


        }



        static object get_fAllDatas_0(ref object o)
        {
            return ((Server.Data.MsgFashiondAllInfos)o).fAllDatas;
        }
        /// <summary>
        /// The dictionary is a reference, so it is pushed into __mStack through PushObject. The
        /// returned pointer is one past the written slot.
        /// </summary>
        static StackObject* CopyToStack_fAllDatas_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashiondAllInfos)o).fAllDatas;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v is accepted; any other object that is not a Dictionary&lt;int,
        /// MsgFashiondInfo&gt; throws on the cast.
        /// </summary>
        static void set_fAllDatas_0(ref object o, object v)
        {
            ((Server.Data.MsgFashiondAllInfos)o).fAllDatas = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashiondInfo>)v;
        }
        /// <summary>
        /// Resolves the slot's object, checks it against the dictionary type and casts it; the slot
        /// pointer is returned as is.
        /// </summary>
        static StackObject* AssignFromStack_fAllDatas_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashiondInfo> @fAllDatas = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashiondInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashiondInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.MsgFashiondAllInfos)o).fAllDatas = @fAllDatas;
            return ptr_of_this_method;
        }
    }
}
