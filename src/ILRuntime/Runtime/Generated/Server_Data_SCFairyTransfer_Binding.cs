/*
 * Lets interpreted scripts read and write the three public fields of Server.Data.SCFairyTransfer
 * on the host object without going through reflection at run time. Register looks each field up
 * once and gives the AppDomain two pairs of delegates per field. The getter and setter pair moves
 * values boxed as object. The CopyToStack and AssignFromStack pair moves values straight between
 * the field and an interpreter StackObject slot. The int field travels as a raw Integer slot,
 * while both FairyData fields pass through the managed object list that accompanies the stack. The
 * delegates only take effect once Register has run on the AppDomain the scripts use.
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
    unsafe class Server_Data_SCFairyTransfer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields that SCFairyTransfer declares itself, so an
            // inherited field of the same name is not matched; Instance plus Static plus Public
            // matches public fields of either kind.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyTransfer);

            // The lookup is by exact, case-sensitive name, and all four delegates for this field
            // are registered against the FieldInfo it returns.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0); 


            field = type.GetField("TargetFairyData", flag);
            app.RegisterCLRFieldGetter(field, get_TargetFairyData_1);
            app.RegisterCLRFieldSetter(field, set_TargetFairyData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TargetFairyData_1, AssignFromStack_TargetFairyData_1); 


            field = type.GetField("SourceFairyData", flag);
            app.RegisterCLRFieldGetter(field, get_SourceFairyData_2);
            app.RegisterCLRFieldSetter(field, set_SourceFairyData_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SourceFairyData_2, AssignFromStack_SourceFairyData_2); 


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFairyTransfer)o).ErrorCode;
        }

        /// <summary>
        /// Writes the int into the slot at __ret, tagged Integer, and returns __ret + 1 as the new
        /// top of stack; a field value of 5, for example, leaves the slot as (Integer, 5) and
        /// advances the top by one slot.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFairyTransfer)o).ErrorCode;
             __ret->ObjectType = ObjectTypes.Integer;
             __ret->Value = result_of_this_method;
             return __ret + 1;
        }

        /// <summary>
        /// v is unboxed, so it must be a boxed System.Int32; null or any other boxed type, even a
        /// long, throws InvalidCastException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyTransfer)o).ErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's raw Value without checking its ObjectType, and returns the same
        /// pointer without freeing or moving past the slot.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @ErrorCode = ptr_of_this_method->Value;
            ((global::Server.Data.SCFairyTransfer)o).ErrorCode = @ErrorCode;
            return ptr_of_this_method;
        }

        static object get_TargetFairyData_1(ref object o)
        {
            return ((global::Server.Data.SCFairyTransfer)o).TargetFairyData;
        }

        /// <summary>
        /// A reference cannot sit inside a StackObject, so PushObject keeps the FairyData in
        /// __mStack and writes a slot that refers to it, returning the advanced pointer.
        /// </summary>
        static StackObject* CopyToStack_TargetFairyData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFairyTransfer)o).TargetFairyData;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or any FairyData; an object of another type throws
        /// InvalidCastException.
        /// </summary>
        static void set_TargetFairyData_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyTransfer)o).TargetFairyData = (global::Server.Data.FairyData)v;
        }

        /// <summary>
        /// ToObject rebuilds the value from the slot, looking in __mStack for reference entries,
        /// and CheckCLRTypes converts interpreter-side forms to what the CLR FairyData type expects
        /// before the cast.
        /// </summary>
        static StackObject* AssignFromStack_TargetFairyData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.FairyData @TargetFairyData = (global::Server.Data.FairyData)typeof(global::Server.Data.FairyData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyTransfer)o).TargetFairyData = @TargetFairyData;
            return ptr_of_this_method;
        }

        static object get_SourceFairyData_2(ref object o)
        {
            return ((global::Server.Data.SCFairyTransfer)o).SourceFairyData;
        }

        /// <summary>
        /// Takes the same PushObject route as TargetFairyData, so both FairyData fields are carried
        /// in the managed list rather than in the slot.
        /// </summary>
        static StackObject* CopyToStack_SourceFairyData_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             var result_of_this_method = ((global::Server.Data.SCFairyTransfer)o).SourceFairyData;
             return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SourceFairyData_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairyTransfer)o).SourceFairyData = (global::Server.Data.FairyData)v;
        }

        static StackObject* AssignFromStack_SourceFairyData_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.FairyData @SourceFairyData = (global::Server.Data.FairyData)typeof(global::Server.Data.FairyData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCFairyTransfer)o).SourceFairyData = @SourceFairyData;
            return ptr_of_this_method;
        }


    }
}
