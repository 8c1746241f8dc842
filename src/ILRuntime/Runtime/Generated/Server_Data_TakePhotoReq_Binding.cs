/*
 * Binds the int field PhotoID and the parameterless constructor of Server.Data.TakePhotoReq for
 * interpreted ILRuntime code. Register pairs the field with boxed get and set delegates and with
 * stack routines that move the int directly through a slot's Value. It also redirects constructor
 * calls to Ctor_0.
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
    unsafe class Server_Data_TakePhotoReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.TakePhotoReq);
            field = type.GetField("PhotoID", flag);
            app.RegisterCLRFieldGetter(field, get_PhotoID_0);
            app.RegisterCLRFieldSetter(field, set_PhotoID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PhotoID_0, AssignFromStack_PhotoID_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_PhotoID_0(ref object o)
        {
            return ((global::Server.Data.TakePhotoReq)o).PhotoID;
        }
        /// <summary>
        /// Writes the int as an Integer slot and returns the pointer one slot further on, where the
        /// next result belongs.
        /// </summary>
        static StackObject* CopyToStack_PhotoID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.TakePhotoReq)o).PhotoID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int exactly; a boxed long fails the unboxing cast with
        /// InvalidCastException.
        /// </summary>
        static void set_PhotoID_0(ref object o, object v)
        {
            ((global::Server.Data.TakePhotoReq)o).PhotoID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_PhotoID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's raw Value is taken as the int with no conversion, and the pointer comes
            // back unchanged.
            System.Int32 @PhotoID = ptr_of_this_method->Value;
            ((global::Server.Data.TakePhotoReq)o).PhotoID = @PhotoID;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With zero constructor arguments nothing is popped, so the new object is pushed at
            // the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.TakePhotoReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
