/*
 * Binds the long field RoleID, the int field TakePhotoState and the parameterless constructor of
 * Server.Data.TakePhotoStateReq for interpreted ILRuntime code. Register gives each field boxed
 * get and set delegates plus stack copy and assign routines, and redirects the constructor to
 * Ctor_0. TakePhotoState moves straight through a slot's Value. RoleID, being a long, is boxed on
 * the way out and converted with ToObject and CheckCLRTypes on the way in.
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
    unsafe partial class Server_Data_TakePhotoStateReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TakePhotoStateReq);
            field = type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = type.GetField("TakePhotoState", flag);
            app.RegisterCLRFieldGetter(field, get_TakePhotoState_1);
            app.RegisterCLRFieldSetter(field, set_TakePhotoState_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TakePhotoState_1, AssignFromStack_TakePhotoState_1);

            // An empty argument array picks the public parameterless constructor for redirection.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.TakePhotoStateReq)o).RoleID;
        }
        /// <summary>
        /// The unboxing cast accepts only a boxed long; a boxed int such as 10 throws
        /// InvalidCastException instead of widening.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoStateReq)o).RoleID = (System.Int64)v;
        }
        static object get_TakePhotoState_1(ref object o)
        {
            return ((global::Server.Data.TakePhotoStateReq)o).TakePhotoState;
        }
        /// <summary>
        /// Writes the state as an Integer slot and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_TakePhotoState_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoStateReq)o).TakePhotoState;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_TakePhotoState_1(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoStateReq)o).TakePhotoState = (System.Int32)v;
        }
        /// <summary>
        /// Reads the int from the slot without conversion, so the slot must already hold a 32-bit
        /// integer. The pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_TakePhotoState_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TakePhotoState = ptr_of_this_method->Value;
            ((global::Server.Data.TakePhotoStateReq)o).TakePhotoState = @TakePhotoState;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // There are no constructor arguments, so nothing is popped and the result goes at the
            // current top. PushObject then returns the position after it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.TakePhotoStateReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            // The long is boxed and pushed through PushObject rather than written into Value as
            // the int field is.
            var result_of_this_method = ((global::Server.Data.TakePhotoStateReq)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is read back as an object, and CheckCLRTypes is asked for a long before the
            // unboxing cast. The pointer is returned unchanged.
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.TakePhotoStateReq)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
