/*
 * Binds the long field RoleID and the int field TakePhotoState of Server.Data.TakePhotoStateRsp
 * for interpreted ILRuntime code; no constructor redirection is registered. Register gives each
 * field boxed get and set delegates and stack copy and assign routines. The int field travels
 * directly in a slot's Value. The long is boxed when pushed and converted with ToObject and
 * CheckCLRTypes when assigned.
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
    unsafe partial class Server_Data_TakePhotoStateRsp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // These GetField calls can only see public fields declared on the type itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TakePhotoStateRsp);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("TakePhotoState", flag);
            app.RegisterCLRFieldGetter(field, get_TakePhotoState_1);
            app.RegisterCLRFieldSetter(field, set_TakePhotoState_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TakePhotoState_1, AssignFromStack_TakePhotoState_1);


        }



        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.TakePhotoStateRsp)o).RoleID;
        }
        /// <summary>
        /// v must be a boxed long; a boxed int fails the unboxing cast with InvalidCastException.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoStateRsp)o).RoleID = (System.Int64)v;
        }
        static object get_TakePhotoState_1(ref object o)
        {
            return ((global::Server.Data.TakePhotoStateRsp)o).TakePhotoState;
        }
        /// <summary>
        /// The state value becomes an Integer slot, and the pointer one past it is returned for the
        /// next push.
        /// </summary>
        static StackObject* CopyToStack_TakePhotoState_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoStateRsp)o).TakePhotoState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Requires a boxed int exactly.
        /// </summary>
        static void set_TakePhotoState_1(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoStateRsp)o).TakePhotoState = (System.Int32)v;
        }
        static StackObject* AssignFromStack_TakePhotoState_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value is used as the int with no conversion, and the pointer is returned
            // as given.
            System.Int32 @TakePhotoState = ptr_of_this_method->Value;
            ((global::Server.Data.TakePhotoStateRsp)o).TakePhotoState = @TakePhotoState;
            return ptr_of_this_method;
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // RoleID is boxed and pushed through PushObject instead of being written into Value
            // like the int field.
            var result_of_this_method = ((global::Server.Data.TakePhotoStateRsp)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot to an object, asks CheckCLRTypes for a long, then unboxes it into
            // the field.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.TakePhotoStateRsp)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
