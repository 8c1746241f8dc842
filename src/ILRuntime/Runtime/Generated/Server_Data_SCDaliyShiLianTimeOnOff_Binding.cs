/*
 * Binds the int fields Errcode and State of Server.Data.SCDaliyShiLianTimeOnOff to the
 * interpreter. Register finds each field by name. It registers a boxed getter and setter for it,
 * plus a copy and assign pair that moves the value directly between the object and a single
 * Integer stack slot. Each accessor casts its target to SCDaliyShiLianTimeOnOff, so any other
 * object type throws InvalidCastException.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

using System;
using System.Collections.Generic;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCDaliyShiLianTimeOnOff_Binding
    {
       public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags restrict the lookup to public fields declared on SCDaliyShiLianTimeOnOff
            // itself. A name that does not match exactly leaves field null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCDaliyShiLianTimeOnOff);
            field = type.GetField("Errcode", flag);
            app.RegisterCLRFieldGetter(field, get_Errcode_0);
            app.RegisterCLRFieldSetter(field, set_Errcode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Errcode_0, AssignFromStack_Errcode_0);
            field = type.GetField("State", flag);
            app.RegisterCLRFieldGetter(field, get_State_1);
            app.RegisterCLRFieldSetter(field, set_State_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_State_1, AssignFromStack_State_1);


        }


        static object get_Errcode_0(ref object o)
        {
            return ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).Errcode;
        }

        /// <summary>
        /// Stores Errcode in place. A value of 0 yields a slot of type Integer with value 0, and
        /// the method returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Errcode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).Errcode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The exact Int32 unbox rejects any boxed type other than int.
        /// </summary>
        static void set_Errcode_0(ref object o, object v)
        {
            ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).Errcode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's int Value and returns the same pointer without advancing.
        /// </summary>
        static StackObject* AssignFromStack_Errcode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @Errcode = ptr_of_this_method->Value;
            ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).Errcode = @Errcode;
            return ptr_of_this_method;
        }

        static object get_State_1(ref object o)
        {
            return ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).State;
        }

        /// <summary>
        /// Uses the same one-slot Integer write as Errcode.
        /// </summary>
        static StackObject* CopyToStack_State_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
             int result_of_this_method = ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).State;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Requires a boxed Int32, as set_Errcode_0 does.
        /// </summary>
        static void set_State_1(ref object o, object v)
        {
            ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).State = (System.Int32)v;
        }

        /// <summary>
        /// Copies the slot's int Value into State and hands back the unchanged pointer.
        /// </summary>
        static StackObject* AssignFromStack_State_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @State = ptr_of_this_method->Value;
            ((global::Server.Data.SCDaliyShiLianTimeOnOff)o).State = @State;
            return ptr_of_this_method;
        }




        
    }
}
