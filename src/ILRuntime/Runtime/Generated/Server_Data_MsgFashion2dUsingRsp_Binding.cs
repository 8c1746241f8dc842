/*
 * Exposes the two public fields of Server.Data.MsgFashion2dUsingRsp to ILRuntime scripts: the
 * Int32 fErrorCode and the Fashion2DRoleData roleData. Register wires boxed get_/set_ delegates
 * and stack-level CopyToStack_/AssignFromStack_ delegates for each field. fErrorCode uses the
 * direct Integer-slot path. roleData goes through PushObject and ToObject, and is unwrapped when
 * it holds a cross-binding adaptor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_MsgFashion2dUsingRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgFashion2dUsingRsp);

            field = type.GetField("fErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_fErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_fErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_fErrorCode_0, AssignFromStack_fErrorCode_0);
            field = type.GetField("roleData", flag);
            app.RegisterCLRFieldGetter(field, get_roleData_1);
            app.RegisterCLRFieldSetter(field, set_roleData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleData_1, AssignFromStack_roleData_1);

        }


        static object get_fErrorCode_0(ref object o)
        {
            return ((Server.Data.MsgFashion2dUsingRsp)o).fErrorCode;
        }

        /// <summary>
        /// Writes the error code into one Integer slot; for example, 3 becomes Integer/3, and the
        /// function returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_fErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion2dUsingRsp)o).fErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32 exactly, or unboxing throws InvalidCastException.
        /// </summary>
        static void set_fErrorCode_0(ref object o, object v)
        {
            ((Server.Data.MsgFashion2dUsingRsp)o).fErrorCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's Value as the code without checking ObjectType, and leaves the pointer
        /// where it was.
        /// </summary>
        static StackObject* AssignFromStack_fErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @fErrorCode = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgFashion2dUsingRsp)o).fErrorCode = @fErrorCode;
            return ptr_of_this_method;
        }

        static object get_roleData_1(ref object o)
        {
            return ((Server.Data.MsgFashion2dUsingRsp)o).roleData;
        }

        /// <summary>
        /// If the stored object is a CrossBindingAdaptorType, its ILInstance is pushed instead of
        /// the adaptor, so script code sees its interpreted instance rather than the wrapper.
        /// Anything else, null included, fails the is test and is pushed as it is.
        /// </summary>
        static StackObject* CopyToStack_roleData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgFashion2dUsingRsp)o).roleData;
            object obj_result_of_this_method = result_of_this_method;
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance, false);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Direct cast: anything that is not a Fashion2DRoleData throws InvalidCastException.
        /// </summary>
        static void set_roleData_1(ref object o, object v)
        {
            ((Server.Data.MsgFashion2dUsingRsp)o).roleData = (Server.Data.Fashion2DRoleData)v;
        }

        static StackObject* AssignFromStack_roleData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject rebuilds the value from the slot, and CheckCLRTypes adjusts it against
            // Fashion2DRoleData before the cast and the store.
            Server.Data.Fashion2DRoleData @roleData = (Server.Data.Fashion2DRoleData)typeof(Server.Data.Fashion2DRoleData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgFashion2dUsingRsp)o).roleData = @roleData;
            return ptr_of_this_method;
        }


    }
}
