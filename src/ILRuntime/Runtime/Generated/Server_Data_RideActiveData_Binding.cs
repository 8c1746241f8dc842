/*
 * Binds the two public fields of Server.Data.RideActiveData, the int errorCode and the
 * RideItemData rideActiveData, for the ILRuntime interpreter. errorCode moves between the field
 * and a stack slot as a plain Integer. rideActiveData is passed as an object through PushObject
 * and StackObject.ToObject, which both work with the managed list __mStack.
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
    unsafe class Server_Data_RideActiveData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RideActiveData);

            // The two fields are registered in order, errorCode as binding 0 and rideActiveData as
            // binding 1, matching the suffixes on the accessors.
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("rideActiveData", flag);
            app.RegisterCLRFieldGetter(field, get_rideActiveData_1);
            app.RegisterCLRFieldSetter(field, set_rideActiveData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_rideActiveData_1, AssignFromStack_rideActiveData_1);


        }



        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.RideActiveData)o).errorCode;
        }

        /// <summary>
        /// errorCode is pushed as an Integer, so an errorCode of 0 lands in the slot as Integer 0.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RideActiveData)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.RideActiveData)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.RideActiveData)o).errorCode = @errorCode;
            return ptr_of_this_method;
        }

        static object get_rideActiveData_1(ref object o)
        {
            return ((global::Server.Data.RideActiveData)o).rideActiveData;
        }

        /// <summary>
        /// A reference cannot live in a slot's Value, so PushObject keeps the object in __mStack
        /// and returns the slot after the one written.
        /// </summary>
        static StackObject* CopyToStack_rideActiveData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RideActiveData)o).rideActiveData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts a RideItemData or anything castable to it; any other type throws
        /// InvalidCastException before the field is touched.
        /// </summary>
        static void set_rideActiveData_1(ref object o, object v)
        {
            ((global::Server.Data.RideActiveData)o).rideActiveData = (global::Server.Data.RideItemData)v;
        }

        /// <summary>
        /// ToObject rebuilds the value from the slot using the domain and __mStack, and
        /// CheckCLRTypes adapts it to the CLR type RideItemData before the cast. The slot pointer
        /// comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_rideActiveData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::Server.Data.RideItemData @rideActiveData = (global::Server.Data.RideItemData)typeof(global::Server.Data.RideItemData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RideActiveData)o).rideActiveData = @rideActiveData;
            return ptr_of_this_method;
        }


    }
}
