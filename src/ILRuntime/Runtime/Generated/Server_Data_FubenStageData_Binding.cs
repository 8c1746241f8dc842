/*
 * Lets the interpreter reach the native type Server.Data.FubenStageData. Its fields Stage (int)
 * and IsEnterThirdStage (byte) each get a boxed getter and setter plus a stack pair. The
 * parameterless constructor is redirected so new objects are built natively and pushed onto the
 * interpreter stack. Both fields travel on the stack as ObjectTypes.Integer; the byte widens on
 * the way out and is truncated on the way in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_FubenStageData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.FubenStageData);

            // The field variable is reused, so each GetField must stay directly ahead of its three
            // registrations.
            field = type.GetField("Stage", flag);
            app.RegisterCLRFieldGetter(field, get_Stage_0);
            app.RegisterCLRFieldSetter(field, set_Stage_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Stage_0, AssignFromStack_Stage_0);
            field = type.GetField("IsEnterThirdStage", flag);
            app.RegisterCLRFieldGetter(field, get_IsEnterThirdStage_1);
            app.RegisterCLRFieldSetter(field, set_IsEnterThirdStage_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsEnterThirdStage_1, AssignFromStack_IsEnterThirdStage_1);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_Stage_0(ref object o)
        {
            return ((global::Server.Data.FubenStageData)o).Stage;
        }
        /// <summary>
        /// Stage is already an int, so it is copied into Value as is; one slot is used and the next
        /// one is returned.
        /// </summary>
        static StackObject* CopyToStack_Stage_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FubenStageData)o).Stage;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed Int32 for the unboxing cast to succeed.
        /// </summary>
        static void set_Stage_0(ref object o, object v)
        {
            ((global::Server.Data.FubenStageData)o).Stage = (System.Int32)v;
        }
        static StackObject* AssignFromStack_Stage_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Stage = ptr_of_this_method->Value;
            ((global::Server.Data.FubenStageData)o).Stage = @Stage;
            return ptr_of_this_method;
        }
        static object get_IsEnterThirdStage_1(ref object o)
        {
            return ((global::Server.Data.FubenStageData)o).IsEnterThirdStage;
        }
        /// <summary>
        /// The byte widens to int with no bool conversion, so a stored 2 reads back as Integer 2,
        /// not as 1.
        /// </summary>
        static StackObject* CopyToStack_IsEnterThirdStage_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FubenStageData)o).IsEnterThirdStage;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed byte; a boxed int or bool fails the unboxing cast.
        /// </summary>
        static void set_IsEnterThirdStage_1(ref object o, object v)
        {
            ((global::Server.Data.FubenStageData)o).IsEnterThirdStage = (System.Byte)v;
        }
        static StackObject* AssignFromStack_IsEnterThirdStage_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only the low eight bits survive the cast, so a stack value of 257 stores 1 and 256
            // stores 0.
            System.Byte @IsEnterThirdStage = (byte)ptr_of_this_method->Value;
            ((global::Server.Data.FubenStageData)o).IsEnterThirdStage = @IsEnterThirdStage;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves the result slot at the
        /// current top. The new FubenStageData is placed there via PushObject, and the slot after
        /// it is returned.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.FubenStageData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
