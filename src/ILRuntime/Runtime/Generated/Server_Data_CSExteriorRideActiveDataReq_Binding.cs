/*
 * Lets interpreted script code build Server.Data.CSExteriorRideActiveDataReq objects and read or
 * write their int rideID field through direct delegates instead of reflection. Register hands
 * these delegates to the AppDomain. That means a boxed getter and setter, a pair of stack-level
 * accessors for rideID, and a redirection of the parameterless constructor to Ctor_0. The other
 * methods are private and are reached only through those delegates. The int field travels inline
 * in a StackObject slot, while Ctor_0 pushes the new object through the managed object list.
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
    unsafe class Server_Data_CSExteriorRideActiveDataReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With DeclaredOnly and Public, the field and constructor lookups only see public
            // members declared on this type itself, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSExteriorRideActiveDataReq);
            field = type.GetField("rideID", flag);
            app.RegisterCLRFieldGetter(field, get_rideID_0);
            app.RegisterCLRFieldSetter(field, set_rideID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_rideID_0, AssignFromStack_rideID_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_rideID_0(ref object o)
        {
            return ((Server.Data.CSExteriorRideActiveDataReq)o).rideID;
        }
        static StackObject* CopyToStack_rideID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSExteriorRideActiveDataReq)o).rideID;
            // An int lives inline in the slot, so nothing goes to __mStack; rideID 7 leaves
            // ObjectType Integer and Value 7 here.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Hands the caller the next free slot after the one just written.
            return __ret + 1;
        }
        /// <summary>
        /// The (int) cast unboxes, so v must be a boxed int; any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        static void set_rideID_0(ref object o, object v)
        {
            ((Server.Data.CSExteriorRideActiveDataReq)o).rideID = (int)v;
        }
        static StackObject* AssignFromStack_rideID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSExteriorRideActiveDataReq)o).rideID = __v1;
            // The pointer comes back unchanged because the value is only read from the slot;
            // nothing is pushed or consumed here.
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Subtracting zero slots matches a constructor with no arguments, so the new object is
            // written at the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSExteriorRideActiveDataReq();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
