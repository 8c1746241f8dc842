/*
 * Binds the four public Int32 fields of Server.Data.MsgFashion3DSendRsp, which are OperCode,
 * SendType, F3dIdOrSuitId and TimeLimit, so interpreted ILRuntime code can read and write them
 * without reflection. Register fetches each FieldInfo and registers a boxed getter and setter plus
 * a stack-slot copy/assign pair for it. No constructor is redirected here, so only field access
 * goes through this class. Because every field is Int32, all of the stack accessors use the same
 * Integer-tagged Value slot.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion3DSendRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Fields are looked up with DeclaredOnly, so only fields declared directly on
            // MsgFashion3DSendRsp resolve; a field declared on a base type would yield null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DSendRsp);

            // The four blocks are independent. Each one pairs a field with its getter, setter and
            // stack binding, and the numeric suffix only keeps the method names apart.
            field = type.GetField("OperCode", flag);
            app.RegisterCLRFieldGetter(field, get_OperCode_0);
            app.RegisterCLRFieldSetter(field, set_OperCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OperCode_0, AssignFromStack_OperCode_0);
            field = type.GetField("SendType", flag);
            app.RegisterCLRFieldGetter(field, get_SendType_1);
            app.RegisterCLRFieldSetter(field, set_SendType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SendType_1, AssignFromStack_SendType_1);

            field = type.GetField("F3dIdOrSuitId", flag);
            app.RegisterCLRFieldGetter(field, get_F3dIdOrSuitId_2);
            app.RegisterCLRFieldSetter(field, set_F3dIdOrSuitId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dIdOrSuitId_2, AssignFromStack_F3dIdOrSuitId_2);
            field = type.GetField("TimeLimit", flag);
            app.RegisterCLRFieldGetter(field, get_TimeLimit_3);
            app.RegisterCLRFieldSetter(field, set_TimeLimit_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimeLimit_3, AssignFromStack_TimeLimit_3);


        }



        /// <summary>
        /// Returns the field boxed as object; the cast throws InvalidCastException if o is some
        /// other type.
        /// </summary>
        static object get_OperCode_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendRsp)o).OperCode;
        }

        /// <summary>
        /// Stores OperCode in the slot at __ret, marked as Integer, and returns the next slot. For
        /// example, with __ret at slot 5 the value lands in slot 5 and slot 6 is returned, so
        /// exactly one slot is used.
        /// </summary>
        static StackObject* CopyToStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendRsp)o).OperCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v has to be a boxed Int32; a boxed long or short fails to unbox even when its value
        /// would fit. The cast on o also requires a MsgFashion3DSendRsp.
        /// </summary>
        static void set_OperCode_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendRsp)o).OperCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OperCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot's raw Value as Int32 without looking at its ObjectType.
            var @OperCode = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendRsp)o).OperCode = @OperCode;
            // The stack pointer is returned as given, since storing a field pushes nothing.
            return ptr_of_this_method;
        }



        static object get_SendType_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendRsp)o).SendType;
        }

        static StackObject* CopyToStack_SendType_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendRsp)o).SendType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SendType_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendRsp)o).SendType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SendType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @SendType = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendRsp)o).SendType = @SendType;
            return ptr_of_this_method;
        }



        static object get_F3dIdOrSuitId_2(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendRsp)o).F3dIdOrSuitId;
        }

        /// <summary>
        /// F3dIdOrSuitId takes the same path as the other Int32 fields. Any value, including 0 or a
        /// negative one, is copied without a range check.
        /// </summary>
        static StackObject* CopyToStack_F3dIdOrSuitId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendRsp)o).F3dIdOrSuitId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_F3dIdOrSuitId_2(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendRsp)o).F3dIdOrSuitId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_F3dIdOrSuitId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @F3dIdOrSuitId = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendRsp)o).F3dIdOrSuitId = @F3dIdOrSuitId;
            return ptr_of_this_method;
        }



        static object get_TimeLimit_3(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendRsp)o).TimeLimit;
        }

        /// <summary>
        /// TimeLimit is copied exactly as stored; no unit or range conversion happens on the way to
        /// the stack.
        /// </summary>
        static StackObject* CopyToStack_TimeLimit_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendRsp)o).TimeLimit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TimeLimit_3(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendRsp)o).TimeLimit = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TimeLimit_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @TimeLimit = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendRsp)o).TimeLimit = @TimeLimit;
            return ptr_of_this_method;
        }



    }
}
