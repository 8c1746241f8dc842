/*
 * Binds ErrorCode, GridIndex and RideID, the three int fields of
 * Server.Data.SCChangeStableRideRsp, for ILRuntime so that interpreted code reads and writes them
 * on the CLR object. Register resolves each field by name and gives the runtime a boxed getter and
 * setter. It also supplies a CopyToStack/AssignFromStack pair that moves the int directly between
 * the field and an interpreter stack slot. All three fields share this pattern and differ only in
 * the field they touch, matched by the _0, _1 and _2 suffixes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCChangeStableRideRsp_Binding
    {
        /// <summary>
        /// Field names here must match the type's public fields exactly: DeclaredOnly and Public
        /// limit GetField to public fields declared on the type itself, and a name with no match
        /// comes back null.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCChangeStableRideRsp);
            
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("GridIndex", flag);
            app.RegisterCLRFieldGetter(field, get_GridIndex_1);
            app.RegisterCLRFieldSetter(field, set_GridIndex_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_GridIndex_1, AssignFromStack_GridIndex_1);
            field = type.GetField("RideID", flag);
            app.RegisterCLRFieldGetter(field, get_RideID_2);
            app.RegisterCLRFieldSetter(field, set_RideID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_RideID_2, AssignFromStack_RideID_2);

        }

        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCChangeStableRideRsp)o).ErrorCode;
        }
        /// <summary>
        /// Writes ErrorCode into the slot at __ret, tags it Integer and returns __ret + 1, so the
        /// next push lands one slot further on.
        /// </summary>
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCChangeStableRideRsp)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing needs v to hold an int; a boxed long or short, or null, throws instead of
        /// converting.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCChangeStableRideRsp)o).ErrorCode = (System.Int32)v;
        }
        /// <summary>
        /// Returns the pointer it was handed; it only consumes the slot's value and leaves stack
        /// movement to the caller.
        /// </summary>
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ErrorCode = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCChangeStableRideRsp)o).ErrorCode = ErrorCode;
            return ptr_of_this_method;
        }

        static object get_GridIndex_1(ref object o)
        {
            return ((global::Server.Data.SCChangeStableRideRsp)o).GridIndex;
        }
        /// <summary>
        /// A GridIndex of 4 becomes one Integer slot holding 4, and returning __ret + 1 moves past
        /// that slot.
        /// </summary>
        static StackObject* CopyToStack_GridIndex_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCChangeStableRideRsp)o).GridIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_GridIndex_1(ref object o, object v)
        {
            ((global::Server.Data.SCChangeStableRideRsp)o).GridIndex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_GridIndex_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as an int with no range check, so any int in the slot becomes the new
            // GridIndex.
            System.Int32 @GridIndex = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCChangeStableRideRsp)o).GridIndex = GridIndex;
            return ptr_of_this_method;
        }

        static object get_RideID_2(ref object o)
        {
            return ((global::Server.Data.SCChangeStableRideRsp)o).RideID;
        }
        /// <summary>
        /// Same shape as ErrorCode: copies RideID into the slot at __ret and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_RideID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCChangeStableRideRsp)o).RideID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_RideID_2(ref object o, object v)
        {
            ((global::Server.Data.SCChangeStableRideRsp)o).RideID = (System.Int32)v;
        }
        /// <summary>
        /// Writes the slot's int into RideID and returns ptr_of_this_method unchanged.
        /// </summary>
        static StackObject* AssignFromStack_RideID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @RideID = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCChangeStableRideRsp)o).RideID = RideID;
            return ptr_of_this_method;
        }


    }
}
