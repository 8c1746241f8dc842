/*
 * Lets ILRuntime script code read and write bhDamageRankList, the one public field bound on
 * Server.Data.BangHuiRobberBossDamageDataRsp. Register finds the field by name and gives the app
 * domain a boxed getter and setter, plus a stack pair that moves the list reference to and from an
 * interpreter stack slot.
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
    /// <summary>
    /// Marked unsafe because the stack delegates take and return StackObject pointers.
    /// </summary>
    unsafe class Server_Data_BangHuiRobberBossDamageDataRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BangHuiRobberBossDamageDataRsp);
            field = type.GetField("bhDamageRankList", flag);
            app.RegisterCLRFieldGetter(field, get_bhDamageRankList_0);
            app.RegisterCLRFieldSetter(field, set_bhDamageRankList_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bhDamageRankList_0, AssignFromStack_bhDamageRankList_0);
        }
        static object get_bhDamageRankList_0(ref object o)
        {
            return ((global::Server.Data.BangHuiRobberBossDamageDataRsp)o).bhDamageRankList;
        }
        /// <summary>
        /// Pushes the list reference itself, not a copy, so changes script code makes through it
        /// show up in the host object.
        /// </summary>
        static StackObject* CopyToStack_bhDamageRankList_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.BangHuiRobberBossDamageDataRsp)o).bhDamageRankList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, isBox: false);
        }
        /// <summary>
        /// A null v clears the field. A v of any other type throws InvalidCastException, including
        /// a List with a different element type.
        /// </summary>
        static void set_bhDamageRankList_0(ref object o, object v)
        {
            ((global::Server.Data.BangHuiRobberBossDamageDataRsp)o).bhDamageRankList = (global::System.Collections.Generic.List<global::Server.Data.BangHuiBossDamageItemData>)v;
        }
        static StackObject* AssignFromStack_bhDamageRankList_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned into an object, checked against List<BangHuiBossDamageItemData>
            // by CheckCLRTypes, then cast. A result of any other non-null type throws
            // InvalidCastException.
            global::System.Collections.Generic.List<global::Server.Data.BangHuiBossDamageItemData> @bhDamageRankList = (global::System.Collections.Generic.List<global::Server.Data.BangHuiBossDamageItemData>)typeof(global::System.Collections.Generic.List<global::Server.Data.BangHuiBossDamageItemData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.BangHuiRobberBossDamageDataRsp)o).bhDamageRankList = @bhDamageRankList;
            return ptr_of_this_method;
        }
    }
}
