/*
 * Binds the public fields of Server.Data.SCBangHuiChuanDaoRsp for ILRuntime, so that interpreted
 * code can read and write them on the CLR object. For each field found by name, Register registers
 * a boxed getter and setter plus a CopyToStack/AssignFromStack pair. That pair moves the value
 * between the field and an interpreter stack slot. ChuanDaoNum, an int, is written into the slot
 * directly. ChuanDaoMemberInfo, a list, and RoleId, a long, go out through PushObject and come
 * back in through ToObject with CheckCLRTypes. The RoleId stack pair is declared at the end of the
 * class, after the other fields' helpers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_SCBangHuiChuanDaoRsp_Binding
    {
        /// <summary>
        /// The helper suffixes _0, _1 and _2 match RoleId, ChuanDaoNum and ChuanDaoMemberInfo, in
        /// the order they are registered here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCBangHuiChuanDaoRsp);
            
            // GetField returns null if RoleId is not a public field declared on the type itself,
            // because DeclaredOnly rules out inherited fields.
            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);
            field = type.GetField("ChuanDaoNum", flag);
            app.RegisterCLRFieldGetter(field, get_ChuanDaoNum_1);
            app.RegisterCLRFieldSetter(field, set_ChuanDaoNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChuanDaoNum_1, AssignFromStack_ChuanDaoNum_1);
            field = type.GetField("ChuanDaoMemberInfo", flag);
            app.RegisterCLRFieldGetter(field, get_ChuanDaoMemberInfo_2);
            app.RegisterCLRFieldSetter(field, set_ChuanDaoMemberInfo_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_ChuanDaoMemberInfo_2, AssignFromStack_ChuanDaoMemberInfo_2);

        }

        static object get_RoleId_0(ref object o)
        {
            return ((global::Server.Data.SCBangHuiChuanDaoRsp)o).RoleId;
        }
        /// <summary>
        /// RoleId is an Int64, so v must be a boxed long; a boxed int throws on this unbox instead
        /// of widening.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((global::Server.Data.SCBangHuiChuanDaoRsp)o).RoleId = (System.Int64)v;
        }

        static object get_ChuanDaoNum_1(ref object o)
        {
            return ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoNum;
        }
        /// <summary>
        /// Stores the int in the slot at __ret, tags it Integer and returns __ret + 1, the next
        /// free slot; a ChuanDaoNum of 3 becomes one Integer slot holding 3.
        /// </summary>
        static StackObject* CopyToStack_ChuanDaoNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_ChuanDaoNum_1(ref object o, object v)
        {
            ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoNum = (System.Int32)v;
        }
        /// <summary>
        /// Takes the int straight from the slot's Value and returns ptr_of_this_method unchanged,
        /// leaving stack movement to the caller.
        /// </summary>
        static StackObject* AssignFromStack_ChuanDaoNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ChuanDaoNum = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoNum = ChuanDaoNum;
            return ptr_of_this_method;
        }

        static object get_ChuanDaoMemberInfo_2(ref object o)
        {
            return ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoMemberInfo;
        }
        /// <summary>
        /// The list reference is not written into the slot by hand; PushObject places it, using
        /// __mStack.
        /// </summary>
        static StackObject* CopyToStack_ChuanDaoMemberInfo_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoMemberInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_ChuanDaoMemberInfo_2(ref object o, object v)
        {
            ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoMemberInfo = (System.Collections.Generic.List<global::Server.Data.BangHuiChuanDaoMemberData>)v;
        }
        /// <summary>
        /// ToObject recovers the object the slot refers to, CheckCLRTypes converts it to the CLR
        /// list type, and the field then points at that list.
        /// </summary>
        static StackObject* AssignFromStack_ChuanDaoMemberInfo_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::Server.Data.BangHuiChuanDaoMemberData> @ChuanDaoMemberInfo = (System.Collections.Generic.List<global::Server.Data.BangHuiChuanDaoMemberData>)typeof(System.Collections.Generic.List<global::Server.Data.BangHuiChuanDaoMemberData>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            
            
            ((global::Server.Data.SCBangHuiChuanDaoRsp)o).ChuanDaoMemberInfo = ChuanDaoMemberInfo;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Unlike the int field, the long is not written into the slot by hand; PushObject decides
        /// how it is stored, and the pointer it returns is where the next push goes.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCBangHuiChuanDaoRsp)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reading mirrors the push: ToObject turns the slot back into an object,
        /// CheckCLRTypes(typeof(long), ...) converts it, and the cast unboxes it to long before the
        /// assignment.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCBangHuiChuanDaoRsp)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
