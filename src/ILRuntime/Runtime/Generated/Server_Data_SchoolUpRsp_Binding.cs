/*
 * Exposes the three public int fields of Server.Data.SchoolUpRsp to interpreted code through
 * direct accessors. Register looks up errCode, nextSchoolId and OccupationID once and gives the
 * app domain, for each field, a boxed getter and setter plus a stack pair. All three share one
 * layout: reading writes the int into the Value of one StackObject slot tagged Integer and moves
 * past it, and writing copies Value back and leaves the pointer where it was. No constructor
 * redirection is registered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SchoolUpRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Restricts lookups to public members declared on SchoolUpRsp, so a field it inherits
            // would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SchoolUpRsp);
            field = type.GetField("errCode", flag);
            app.RegisterCLRFieldGetter(field, get_errCode_0);
            app.RegisterCLRFieldSetter(field, set_errCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errCode_0, AssignFromStack_errCode_0);
            field = type.GetField("nextSchoolId", flag);
            app.RegisterCLRFieldGetter(field, get_nextSchoolId_1);
            app.RegisterCLRFieldSetter(field, set_nextSchoolId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_nextSchoolId_1, AssignFromStack_nextSchoolId_1);
            field = type.GetField("OccupationID", flag);
            app.RegisterCLRFieldGetter(field, get_OccupationID_2);
            app.RegisterCLRFieldSetter(field, set_OccupationID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_OccupationID_2, AssignFromStack_OccupationID_2);
        }

        static object get_errCode_0(ref object o)
        {
            return ((global::Server.Data.SchoolUpRsp)o).errCode;
        }

        /// <summary>
        /// With errCode 0, the slot at __ret becomes Integer/0 and __ret + 1 is returned as the
        /// next free slot.
        /// </summary>
        static StackObject* CopyToStack_errCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpRsp)o).errCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32; unboxing a value boxed as any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_errCode_0(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpRsp)o).errCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as the int without a check of ObjectType, so the slot is expected to
            // be an Integer.
            System.Int32 @errCode = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpRsp)o).errCode = @errCode;
            return ptr_of_this_method;
        }

        static object get_nextSchoolId_1(ref object o)
        {
            return ((global::Server.Data.SchoolUpRsp)o).nextSchoolId;
        }

        /// <summary>
        /// Same single-slot Integer write as errCode: nextSchoolId 7 gives Integer/7 at __ret and a
        /// return of __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_nextSchoolId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpRsp)o).nextSchoolId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_nextSchoolId_1(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpRsp)o).nextSchoolId = (System.Int32)v;
        }

        /// <summary>
        /// The pointer is returned unchanged; this binding only assigns the field.
        /// </summary>
        static StackObject* AssignFromStack_nextSchoolId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @nextSchoolId = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpRsp)o).nextSchoolId = @nextSchoolId;
            return ptr_of_this_method;
        }

        static object get_OccupationID_2(ref object o)
        {
            return ((global::Server.Data.SchoolUpRsp)o).OccupationID;
        }

        /// <summary>
        /// OccupationID follows the same rule: e.g. 12 becomes Integer/12 at __ret, and the caller
        /// continues at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_OccupationID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpRsp)o).OccupationID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Accepts only a boxed Int32.
        /// </summary>
        static void set_OccupationID_2(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpRsp)o).OccupationID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int into OccupationID; o must be a SchoolUpRsp or the cast throws.
        /// </summary>
        static StackObject* AssignFromStack_OccupationID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @OccupationID = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpRsp)o).OccupationID = @OccupationID;
            return ptr_of_this_method;
        }


    }
}
