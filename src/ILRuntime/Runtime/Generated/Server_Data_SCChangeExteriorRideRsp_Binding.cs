/*
 * Exposes errorCode and exteriorRideID, the two int fields of Server.Data.SCChangeExteriorRideRsp,
 * to ILRuntime-interpreted code so that scripts access them on the CLR object. Register looks each
 * field up by name and registers two pairs for it. One is a boxed getter and setter for
 * object-based access. The other is a CopyToStack/AssignFromStack pair that copies the int between
 * the field and an interpreter stack slot without boxing. Both fields follow the same pattern,
 * told apart by the _0 and _1 suffixes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCChangeExteriorRideRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCChangeExteriorRideRsp);
            
            // GetField only finds public fields declared on this type itself; a name that doesn't
            // match returns null.
            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("exteriorRideID", flag);
            app.RegisterCLRFieldGetter(field, get_exteriorRideID_1);
            app.RegisterCLRFieldSetter(field, set_exteriorRideID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_exteriorRideID_1, AssignFromStack_exteriorRideID_1);

        }

        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.SCChangeExteriorRideRsp)o).errorCode;
        }
        /// <summary>
        /// Tags the slot Integer, stores the value and returns __ret + 1, the next free slot.
        /// </summary>
        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCChangeExteriorRideRsp)o).errorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unbox needs exactly a boxed int; a boxed long or a null v throws.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCChangeExteriorRideRsp)o).errorCode = (System.Int32)v;
        }
        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @errorCode = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCChangeExteriorRideRsp)o).errorCode = errorCode;
            return ptr_of_this_method;
        }

        static object get_exteriorRideID_1(ref object o)
        {
            return ((global::Server.Data.SCChangeExteriorRideRsp)o).exteriorRideID;
        }
        /// <summary>
        /// Works like errorCode: an exteriorRideID of 5 fills one Integer slot with 5, and the
        /// following push goes to __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_exteriorRideID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCChangeExteriorRideRsp)o).exteriorRideID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_exteriorRideID_1(ref object o, object v)
        {
            ((global::Server.Data.SCChangeExteriorRideRsp)o).exteriorRideID = (System.Int32)v;
        }
        /// <summary>
        /// Reads Value as an int and returns ptr_of_this_method unchanged, so the caller decides
        /// how far the stack moves.
        /// </summary>
        static StackObject* AssignFromStack_exteriorRideID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @exteriorRideID = ptr_of_this_method->Value;
            
            ((global::Server.Data.SCChangeExteriorRideRsp)o).exteriorRideID = exteriorRideID;
            return ptr_of_this_method;
        }


    }
}
