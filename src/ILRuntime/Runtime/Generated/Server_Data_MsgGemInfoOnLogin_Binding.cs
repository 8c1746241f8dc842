/*
 * Binds the shopGemDic field of MsgGemInfoOnLogin, an int-keyed dictionary of ShopGemInfo, so
 * interpreted code can read and assign it directly. Register installs a boxed get/set pair and a
 * stack copy/assign pair, all acting on the object passed in.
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
    unsafe class Server_Data_MsgGemInfoOnLogin_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgGemInfoOnLogin);
            field = type.GetField("shopGemDic", flag);
            app.RegisterCLRFieldGetter(field, get_shopGemDic_0);
            app.RegisterCLRFieldSetter(field, set_shopGemDic_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_shopGemDic_0, AssignFromStack_shopGemDic_0);


        }



        static object get_shopGemDic_0(ref object o)
        {
            return ((Server.Data.MsgGemInfoOnLogin)o).shopGemDic;
        }
        /// <summary>
        /// The dictionary reference goes through PushObject into __mStack, and the pointer after
        /// the written slot is returned.
        /// </summary>
        static StackObject* CopyToStack_shopGemDic_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgGemInfoOnLogin)o).shopGemDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v is stored as null; any object that isn't a Dictionary&lt;int, ShopGemInfo&gt;
        /// throws InvalidCastException.
        /// </summary>
        static void set_shopGemDic_0(ref object o, object v)
        {
            ((Server.Data.MsgGemInfoOnLogin)o).shopGemDic = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.ShopGemInfo>)v;
        }
        /// <summary>
        /// The slot is resolved to its object, checked against the dictionary type by CheckCLRTypes
        /// and cast. The input pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_shopGemDic_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.ShopGemInfo> @shopGemDic = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.ShopGemInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.ShopGemInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((Server.Data.MsgGemInfoOnLogin)o).shopGemDic = @shopGemDic;
            return ptr_of_this_method;
        }
    }
}
