/*
 * Gives the interpreter access to RoleData's otherRideMiniData field and to RoleData's
 * parameterless constructor without reflection. The getter and setter move the field as a plain
 * object. CopyToStack and AssignFromStack move it between the field and an interpreter stack slot.
 * Ctor_0 builds a new RoleData in the top slot. The method shapes match those the other bindings
 * here pass to the AppDomain's RegisterCLRField and RegisterCLRMethodRedirection calls.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_RoleData_Binding
    {
        static object get_otherRideMiniData_100(ref object o)
        {
            return ((global::Server.Data.RoleData)o).otherRideMiniData;
        }
        /// <summary>
        /// Pushes the field's current reference, which may be null, into the slot at __ret and
        /// returns the following slot for the caller to continue from.
        /// </summary>
        static StackObject* CopyToStack_otherRideMiniData_100(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RoleData)o).otherRideMiniData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_otherRideMiniData_100(ref object o, object v)
        {
            ((global::Server.Data.RoleData)o).otherRideMiniData = (global::Server.Data.RideMiniData)v;
        }
        static StackObject* AssignFromStack_otherRideMiniData_100(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object through __domain and __mStack and passed
            // through CheckCLRTypes for RideMiniData; the cast then throws InvalidCastException if
            // that object is of another type.
            global::Server.Data.RideMiniData @otherRideMiniData = (global::Server.Data.RideMiniData)typeof(global::Server.Data.RideMiniData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RoleData)o).otherRideMiniData = @otherRideMiniData;
            return ptr_of_this_method;
        }
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No constructor arguments are popped, so Minus(__esp, 0) is __esp itself and the new
            // object is written at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::Server.Data.RoleData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
