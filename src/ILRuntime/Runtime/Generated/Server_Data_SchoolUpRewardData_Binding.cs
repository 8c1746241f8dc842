/*
 * Lets interpreted code read and write the three public fields of Server.Data.SchoolUpRewardData.
 * Register looks each field up once and gives the app domain a boxed getter and setter, plus a
 * stack pair that moves the value directly between the object and a StackObject slot. stateCode
 * and SchoolID, both ints, are written into the slot's Value with an Integer tag. conditionData, a
 * ConditionData reference, goes out through PushObject and comes in through ToObject with
 * CheckCLRTypes. No constructor is registered here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SchoolUpRewardData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on SchoolUpRewardData itself are found by these names.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SchoolUpRewardData);
            field = type.GetField("stateCode", flag);
            app.RegisterCLRFieldGetter(field, get_stateCode_0);
            app.RegisterCLRFieldSetter(field, set_stateCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_stateCode_0, AssignFromStack_stateCode_0);
            field = type.GetField("conditionData", flag);
            app.RegisterCLRFieldGetter(field, get_conditionData_1);
            app.RegisterCLRFieldSetter(field, set_conditionData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_conditionData_1, AssignFromStack_conditionData_1);
            field = type.GetField("SchoolID", flag);
            app.RegisterCLRFieldGetter(field, get_SchoolID_2);
            app.RegisterCLRFieldSetter(field, set_SchoolID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SchoolID_2, AssignFromStack_SchoolID_2);
        }

        static object get_stateCode_0(ref object o)
        {
            return ((global::Server.Data.SchoolUpRewardData)o).stateCode;
        }

        /// <summary>
        /// Stores the int in the slot, tags it Integer and returns the slot after it; e.g.
        /// stateCode 0 gives Integer/0 at __ret and a return of __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_stateCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpRewardData)o).stateCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must box an Int32 exactly; any other boxed numeric type throws on unboxing.
        /// </summary>
        static void set_stateCode_0(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpRewardData)o).stateCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value as the int without checking ObjectType and returns ptr_of_this_method as
        /// given.
        /// </summary>
        static StackObject* AssignFromStack_stateCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @stateCode = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpRewardData)o).stateCode = @stateCode;
            return ptr_of_this_method;
        }

        static object get_conditionData_1(ref object o)
        {
            return ((global::Server.Data.SchoolUpRewardData)o).conditionData;
        }

        /// <summary>
        /// ConditionData is a reference, so it is pushed through PushObject, with __mStack passed
        /// along for the object, rather than written into Value.
        /// </summary>
        static StackObject* CopyToStack_conditionData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpRewardData)o).conditionData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_conditionData_1(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpRewardData)o).conditionData = (Server.Data.ConditionData)v;
        }

        static StackObject* AssignFromStack_conditionData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches what the slot refers to and CheckCLRTypes converts it to
            // ConditionData before the cast; an object of another type makes the cast throw.
            Server.Data.ConditionData @conditionData = (Server.Data.ConditionData)typeof(Server.Data.ConditionData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SchoolUpRewardData)o).conditionData = @conditionData;
            return ptr_of_this_method;
        }

        static object get_SchoolID_2(ref object o)
        {
            return ((global::Server.Data.SchoolUpRewardData)o).SchoolID;
        }

        /// <summary>
        /// Same Integer layout as stateCode: SchoolID 5 leaves Integer/5 at __ret and returns __ret
        /// + 1.
        /// </summary>
        static StackObject* CopyToStack_SchoolID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SchoolUpRewardData)o).SchoolID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SchoolID_2(ref object o, object v)
        {
            ((global::Server.Data.SchoolUpRewardData)o).SchoolID = (System.Int32)v;
        }

        /// <summary>
        /// Stores the slot's int into SchoolID and hands back the same pointer, consuming no slot.
        /// </summary>
        static StackObject* AssignFromStack_SchoolID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @SchoolID = ptr_of_this_method->Value;
            ((global::Server.Data.SchoolUpRewardData)o).SchoolID = @SchoolID;
            return ptr_of_this_method;
        }


    }
}
