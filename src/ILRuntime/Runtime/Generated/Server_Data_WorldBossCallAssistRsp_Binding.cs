/*
 * Exposes the two public int fields of Server.Data.WorldBossCallAssistRsp, errorCode and
 * confirmStep, to ILRuntime-interpreted code. Register must run on an AppDomain before interpreted
 * code uses those fields. It finds each field by reflection and registers four delegates for it.
 * The getter and setter move boxed objects, while the CopyToStack and AssignFromStack pair move
 * the int directly between the field and an interpreter StackObject slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_WorldBossCallAssistRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to fields declared on this type itself, so an inherited
            // field of the same name is not found and GetField returns null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.WorldBossCallAssistRsp);

            field = type.GetField("errorCode", flag);
            app.RegisterCLRFieldGetter(field, get_errorCode_0);
            app.RegisterCLRFieldSetter(field, set_errorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_errorCode_0, AssignFromStack_errorCode_0);
            field = type.GetField("confirmStep", flag);
            app.RegisterCLRFieldGetter(field, get_confirmStep_1);
            app.RegisterCLRFieldSetter(field, set_confirmStep_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_confirmStep_1, AssignFromStack_confirmStep_1);


        }



        static object get_errorCode_0(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistRsp)o).errorCode;
        }

        static StackObject* CopyToStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((global::Server.Data.WorldBossCallAssistRsp)o).errorCode;
            // An int fits inside the slot itself, so the slot is tagged Integer and the value is
            // stored in Value. The return of __ret + 1 hands back the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as Int32, so a boxed value of another type, such as a long, throws
        /// InvalidCastException, and a null v throws NullReferenceException.
        /// </summary>
        static void set_errorCode_0(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistRsp)o).errorCode = (System.Int32)v;
        }

        static StackObject* AssignFromStack_errorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's raw Value without checking its ObjectType, and returns the same
            // pointer without advancing it.
            System.Int32 @errorCode = ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossCallAssistRsp)o).errorCode = errorCode;
            return ptr_of_this_method;
        }

        static object get_confirmStep_1(ref object o)
        {
            return ((global::Server.Data.WorldBossCallAssistRsp)o).confirmStep;
        }

        static StackObject* CopyToStack_confirmStep_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result_of_this_method = ((global::Server.Data.WorldBossCallAssistRsp)o).confirmStep;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_confirmStep_1(ref object o, object v)
        {
            ((global::Server.Data.WorldBossCallAssistRsp)o).confirmStep = (System.Int32)v;
        }

        static StackObject* AssignFromStack_confirmStep_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @confirmStep = ptr_of_this_method->Value;
            ((global::Server.Data.WorldBossCallAssistRsp)o).confirmStep = confirmStep;
            return ptr_of_this_method;
        }


    }
}
