/*
 * Lets interpreted script code read and write the ErrorCode, ZhuLingID and StarLevelUpID fields of
 * Server.Data.WingZhuLingStarUpRsp through registered delegates. Register, run on the AppDomain,
 * attaches a boxed getter and setter plus a stack copy/assign pair to each field. All three fields
 * are ints, so the stack handlers write or read the slot's Value directly and never box. No
 * constructor is redirected here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_WingZhuLingStarUpRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to fields declared on WingZhuLingStarUpRsp itself;
            // Instance plus Static allows either kind of public field to be found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WingZhuLingStarUpRsp);

            // Each field gets the same four handlers; the numeric suffix (_0, _1, _2) ties each
            // handler set to one field, in the order the fields are registered here.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("ZhuLingID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuLingID_1);
            app.RegisterCLRFieldSetter(field, set_ZhuLingID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuLingID_1, AssignFromStack_ZhuLingID_1);
            field = type.GetField("StarLevelUpID", flag);
            app.RegisterCLRFieldGetter(field, get_StarLevelUpID_2);
            app.RegisterCLRFieldSetter(field, set_StarLevelUpID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_StarLevelUpID_2, AssignFromStack_StarLevelUpID_2);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.WingZhuLingStarUpRsp)o).ErrorCode;
        }

        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingStarUpRsp)o).ErrorCode;
            // ErrorCode is an int: the value goes into the slot tagged Integer, and __ret + 1 is
            // returned as the new top of the stack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing cast: a boxed 3 sets ErrorCode to 3, while a boxed long 3L throws
        /// InvalidCastException because unboxing needs the exact type.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingStarUpRsp)o).ErrorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value comes straight from the slot's Value, the same place CopyToStack writes,
            // so a round trip keeps the int unchanged: copying 7 out and assigning it back stores
            // 7.
            System.Int32 @ErrorCode = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WingZhuLingStarUpRsp)o).ErrorCode = @ErrorCode;
            // Returns the given pointer unchanged rather than a moved one.
            return ptr_of_this_method;
        }

        static object get_ZhuLingID_1(ref object o)
        {
            return ((global::Server.Data.WingZhuLingStarUpRsp)o).ZhuLingID;
        }

        static StackObject* CopyToStack_ZhuLingID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingStarUpRsp)o).ZhuLingID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_ZhuLingID_1(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingStarUpRsp)o).ZhuLingID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_ZhuLingID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ZhuLingID = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WingZhuLingStarUpRsp)o).ZhuLingID = @ZhuLingID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The getter returns the int boxed as object; the stack path below writes into the slot
        /// instead and so skips that boxing.
        /// </summary>
        static object get_StarLevelUpID_2(ref object o)
        {
            return ((global::Server.Data.WingZhuLingStarUpRsp)o).StarLevelUpID;
        }

        static StackObject* CopyToStack_StarLevelUpID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.WingZhuLingStarUpRsp)o).StarLevelUpID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Casts v back to int by unboxing; a null v throws NullReferenceException.
        /// </summary>
        static void set_StarLevelUpID_2(ref object o, object v)
        {
            ((global::Server.Data.WingZhuLingStarUpRsp)o).StarLevelUpID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_StarLevelUpID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @StarLevelUpID = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.WingZhuLingStarUpRsp)o).StarLevelUpID = @StarLevelUpID;
            return ptr_of_this_method;
        }



    }
}
