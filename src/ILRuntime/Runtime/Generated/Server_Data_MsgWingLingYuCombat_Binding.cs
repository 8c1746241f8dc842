/*
 * Lets interpreted code read and replace the GoodsCombatDic field of MsgWingLingYuCombat without
 * reflection. Register binds one getter/setter pair for boxed values and one
 * CopyToStack/AssignFromStack pair for interpreter stack slots. Because the field is a reference
 * type, both stack delegates pass the dictionary through the interpreter's managed object list.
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
    unsafe class Server_Data_MsgWingLingYuCombat_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.MsgWingLingYuCombat);

            // The lookup only finds a public field declared directly on MsgWingLingYuCombat with
            // this exact name; otherwise GetField yields null.
            field = type.GetField("GoodsCombatDic", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsCombatDic_0);
            app.RegisterCLRFieldSetter(field, set_GoodsCombatDic_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsCombatDic_0, AssignFromStack_GoodsCombatDic_0);


        }


        static object get_GoodsCombatDic_0(ref object o)
        {
            return ((global::Server.Data.MsgWingLingYuCombat)o).GoodsCombatDic;
        }
        static StackObject* CopyToStack_GoodsCombatDic_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgWingLingYuCombat)o).GoodsCombatDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Swaps in a new dictionary reference (or null); a value of another type, such as a
        /// Dictionary with different key or value types, throws InvalidCastException.
        /// </summary>
        static void set_GoodsCombatDic_0(ref object o, object v)
        {
            ((global::Server.Data.MsgWingLingYuCombat)o).GoodsCombatDic = (System.Collections.Generic.Dictionary<System.Int64, System.Int32>)v;
        }
        static StackObject* AssignFromStack_GoodsCombatDic_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack slot only refers to the dictionary, so ToObject resolves it from __mStack
            // before CheckCLRTypes and the cast to Dictionary<long,int>.
            System.Collections.Generic.Dictionary<System.Int64, System.Int32> @GoodsCombatDic = (System.Collections.Generic.Dictionary<System.Int64, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int64, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgWingLingYuCombat)o).GoodsCombatDic = @GoodsCombatDic;
            return ptr_of_this_method;
        }



    }
}
