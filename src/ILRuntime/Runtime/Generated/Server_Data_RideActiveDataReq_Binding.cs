/*
 * Exposes the int field rideID of Server.Data.RideActiveDataReq to the ILRuntime interpreter and
 * redirects its parameterless constructor. Interpreted code can then create the object and set
 * rideID without reflection. Register installs the field delegates and the constructor redirection
 * on the AppDomain.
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
    unsafe class Server_Data_RideActiveDataReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly plus Public means only public members declared on RideActiveDataReq
            // itself are found, and this also applies to the constructor lookup below.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RideActiveDataReq);

            field = type.GetField("rideID", flag);
            app.RegisterCLRFieldGetter(field, get_rideID_0);
            app.RegisterCLRFieldSetter(field, set_rideID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_rideID_0, AssignFromStack_rideID_0);

            // The empty argument array selects the public parameterless constructor;
            // GetConstructor returns null if the type has none.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }



        static object get_rideID_0(ref object o)
        {
            return ((global::Server.Data.RideActiveDataReq)o).rideID;
        }

        static StackObject* CopyToStack_rideID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RideActiveDataReq)o).rideID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_rideID_0(ref object o, object v)
        {
            ((global::Server.Data.RideActiveDataReq)o).rideID = (System.Int32)v;
        }

        /// <summary>
        /// Copies the int in the slot's Value into rideID and returns the same slot, so no stack
        /// space is used.
        /// </summary>
        static StackObject* AssignFromStack_rideID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @rideID = ptr_of_this_method->Value;
            ((global::Server.Data.RideActiveDataReq)o).rideID = @rideID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Runs in place of the constructor call. With zero arguments, Minus(__esp, 0) leaves __ret
        /// at the current top, the new instance is pushed there, and the returned pointer sits just
        /// past that one object.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.RideActiveDataReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
