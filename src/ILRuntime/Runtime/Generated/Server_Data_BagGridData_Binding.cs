/*
 * Binds five public Int32 fields of the host type Server.Data.BagGridData to the ILRuntime
 * interpreter, so scripts can read and write them through direct delegates. Register finds each
 * field and gives the AppDomain four handlers for it: a boxed getter and setter, plus a
 * CopyToStack and AssignFromStack pair that move the value between the field and an interpreter
 * stack slot. No methods or constructors are redirected here. Because every field is Int32, all
 * stack handlers keep the value inline in the slot rather than in the managed object list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_BagGridData_Binding
    {
        /// <summary>
        /// DeclaredOnly limits the lookups to public fields declared on BagGridData itself;
        /// GetField returns null when no field of that name matches, so a renamed field is not
        /// found here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.BagGridData);

            // Each block passes one FieldInfo to three registration calls, and the numeric suffix
            // ties that field's four handlers together.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("OpenNum", flag);
            app.RegisterCLRFieldGetter(field, get_OpenNum_1);
            app.RegisterCLRFieldSetter(field, set_OpenNum_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenNum_1, AssignFromStack_OpenNum_1);
            field = type.GetField("OpenTick", flag);
            app.RegisterCLRFieldGetter(field, get_OpenTick_2);
            app.RegisterCLRFieldSetter(field, set_OpenTick_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenTick_2, AssignFromStack_OpenTick_2);
            field = type.GetField("UseCount", flag);
            app.RegisterCLRFieldGetter(field, get_UseCount_3);
            app.RegisterCLRFieldSetter(field, set_UseCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_UseCount_3, AssignFromStack_UseCount_3);
            field = type.GetField("BagType", flag);
            app.RegisterCLRFieldGetter(field, get_BagType_4);
            app.RegisterCLRFieldSetter(field, set_BagType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_BagType_4, AssignFromStack_BagType_4);


        }



        /// <summary>
        /// Returns ErrorCode boxed as object; o must be a BagGridData instance, or the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.BagGridData)o).ErrorCode;
        }

        /// <summary>
        /// Writes straight into the slot at __ret: ObjectTypes.Integer marks it as a 32-bit
        /// integer, Value holds the number, and __ret + 1 is returned as the new top. Example:
        /// ErrorCode 12 written at slot 3 leaves slot 3 holding (Integer, 12) and returns slot 4.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.BagGridData)o).ErrorCode;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed Int32; a boxed value of any other numeric type
        /// throws InvalidCastException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.BagGridData)o).ErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Takes the integer from the slot's Value without checking its ObjectType, stores it in
        /// ErrorCode, and returns the same pointer so the caller adjusts the stack.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = (Int32)ptr_of_this_method->Value;
            ((global::Server.Data.BagGridData)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_OpenNum_1(ref object o)
        {
            return ((global::Server.Data.BagGridData)o).OpenNum;
        }

        /// <summary>
        /// Same inline Integer layout as CopyToStack_ErrorCode_0, applied to OpenNum: one slot is
        /// filled and the next one is returned.
        /// </summary>
        static StackObject* CopyToStack_OpenNum_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.BagGridData)o).OpenNum;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// Like the other setters, this needs a boxed Int32; no conversion from other numeric types
        /// takes place.
        /// </summary>
        static void set_OpenNum_1(ref object o, object v)
        {
            ((global::Server.Data.BagGridData)o).OpenNum = (System.Int32)v;
        }

        /// <summary>
        /// Reads OpenNum from the slot's Value in the same unchecked way as
        /// AssignFromStack_ErrorCode_0.
        /// </summary>
        static StackObject* AssignFromStack_OpenNum_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OpenNum = (Int32)ptr_of_this_method->Value;
            ((global::Server.Data.BagGridData)o).OpenNum = @OpenNum;
            return ptr_of_this_method;
        }

        static object get_OpenTick_2(ref object o)
        {
            return ((global::Server.Data.BagGridData)o).OpenTick;
        }

        /// <summary>
        /// OpenTick is Int32 as well, so it takes a single inline Integer slot like the other
        /// fields.
        /// </summary>
        static StackObject* CopyToStack_OpenTick_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.BagGridData)o).OpenTick;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        static void set_OpenTick_2(ref object o, object v)
        {
            ((global::Server.Data.BagGridData)o).OpenTick = (System.Int32)v;
        }

        static StackObject* AssignFromStack_OpenTick_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value arrives as a plain integer in the slot and is cast to Int32 before it is
            // stored.
            System.Int32 @OpenTick = (Int32)ptr_of_this_method->Value;
            ((global::Server.Data.BagGridData)o).OpenTick = @OpenTick;
            return ptr_of_this_method;
        }

        static object get_UseCount_3(ref object o)
        {
            return ((global::Server.Data.BagGridData)o).UseCount;
        }

        /// <summary>
        /// UseCount follows the same inline layout: tag, value, then the position after __ret.
        /// </summary>
        static StackObject* CopyToStack_UseCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.BagGridData)o).UseCount;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        static void set_UseCount_3(ref object o, object v)
        {
            ((global::Server.Data.BagGridData)o).UseCount = (System.Int32)v;
        }

        static StackObject* AssignFromStack_UseCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @UseCount = (Int32)ptr_of_this_method->Value;
            ((global::Server.Data.BagGridData)o).UseCount = @UseCount;
            return ptr_of_this_method;
        }

        static object get_BagType_4(ref object o)
        {
            return ((global::Server.Data.BagGridData)o).BagType;
        }

        /// <summary>
        /// BagType is written inline with the Integer tag, the same as the other four fields.
        /// </summary>
        static StackObject* CopyToStack_BagType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.BagGridData)o).BagType;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        static void set_BagType_4(ref object o, object v)
        {
            ((global::Server.Data.BagGridData)o).BagType = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's integer in BagType and hands back the unchanged pointer, like every
        /// AssignFromStack in this class.
        /// </summary>
        static StackObject* AssignFromStack_BagType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BagType = (Int32)ptr_of_this_method->Value;
            ((global::Server.Data.BagGridData)o).BagType = @BagType;
            return ptr_of_this_method;
        }
    }
}
