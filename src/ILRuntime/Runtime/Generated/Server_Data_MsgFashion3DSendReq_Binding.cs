/*
 * Lets interpreted ILRuntime code read and write the four public fields of
 * Server.Data.MsgFashion3DSendReq, and construct it, through direct delegates instead of
 * reflection. Register looks each field up once and gives the AppDomain two kinds of accessor. One
 * is a boxed getter and setter that pass values as object. The other is a
 * CopyToStack/AssignFromStack pair that works on the interpreter's StackObject slots. It also
 * redirects the parameterless constructor to Ctor_0. Register has to run on the AppDomain before
 * interpreted code touches this type for these bindings to be in place.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_MsgFashion3DSendReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on the message type itself, so an
            // inherited field would not be found. Public together with Instance and Static covers
            // both the instance fields and the public constructor.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.MsgFashion3DSendReq);

            // Each field gets the same three registrations: an object-based getter, an
            // object-based setter, and the stack-based pair used when the interpreter loads or
            // stores the field directly.
            field = type.GetField("ReceiveRid", flag);
            app.RegisterCLRFieldGetter(field, get_ReceiveRid_0);
            app.RegisterCLRFieldSetter(field, set_ReceiveRid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ReceiveRid_0, AssignFromStack_ReceiveRid_0);

            field = type.GetField("F3dIdOrSuitId", flag);
            app.RegisterCLRFieldGetter(field, get_F3dIdOrSuitId_1);
            app.RegisterCLRFieldSetter(field, set_F3dIdOrSuitId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dIdOrSuitId_1, AssignFromStack_F3dIdOrSuitId_1);
            field = type.GetField("TimeLimit", flag);
            app.RegisterCLRFieldGetter(field, get_TimeLimit_2);
            app.RegisterCLRFieldSetter(field, set_TimeLimit_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TimeLimit_2, AssignFromStack_TimeLimit_2);

            field = type.GetField("SendType", flag);
            app.RegisterCLRFieldGetter(field, get_SendType_3);
            app.RegisterCLRFieldSetter(field, set_SendType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_SendType_3, AssignFromStack_SendType_3);

            // An empty argument array selects the public constructor with no parameters. Once it
            // is redirected, creating a MsgFashion3DSendReq from interpreted code runs Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }



        /// <summary>
        /// Boxed read: the cast requires o to be a MsgFashion3DSendReq, and the long field comes
        /// back boxed as object.
        /// </summary>
        static object get_ReceiveRid_0(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendReq)o).ReceiveRid;
        }



        /// <summary>
        /// v must be a boxed Int64, and unboxing a boxed int or any other type throws
        /// InvalidCastException even when the number would fit. This assignment only compiles
        /// because the message is a reference type, so the write reaches the object o points to
        /// rather than a copy.
        /// </summary>
        static void set_ReceiveRid_0(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendReq)o).ReceiveRid = (System.Int64)v;
        }




        static object get_F3dIdOrSuitId_1(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendReq)o).F3dIdOrSuitId;
        }

        /// <summary>
        /// Writes the int field into the slot at __ret, tagged as Integer, and returns __ret + 1,
        /// which is the next free slot. For example, with __ret at slot 4 the value lands in slot 4
        /// and slot 5 is returned.
        /// </summary>
        static StackObject* CopyToStack_F3dIdOrSuitId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendReq)o).F3dIdOrSuitId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_F3dIdOrSuitId_1(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendReq)o).F3dIdOrSuitId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_F3dIdOrSuitId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Int32 fields are read straight from the slot's Value. The slot's ObjectType is not
            // consulted, so the slot is expected to already hold an integer.
            var @F3dIdOrSuitId = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendReq)o).F3dIdOrSuitId = @F3dIdOrSuitId;
            // The pointer comes back unchanged; storing the field does not move the stack.
            return ptr_of_this_method;
        }



        static object get_TimeLimit_2(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendReq)o).TimeLimit;
        }

        static StackObject* CopyToStack_TimeLimit_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendReq)o).TimeLimit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TimeLimit_2(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendReq)o).TimeLimit = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TimeLimit_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @TimeLimit = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendReq)o).TimeLimit = @TimeLimit;
            return ptr_of_this_method;
        }



        static object get_SendType_3(ref object o)
        {
            return ((global::Server.Data.MsgFashion3DSendReq)o).SendType;
        }

        static StackObject* CopyToStack_SendType_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendReq)o).SendType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SendType_3(ref object o, object v)
        {
            ((global::Server.Data.MsgFashion3DSendReq)o).SendType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SendType_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @SendType = (System.Int32)ptr_of_this_method->Value;
            ((global::Server.Data.MsgFashion3DSendReq)o).SendType = @SendType;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Minus(__esp, 0) leaves __ret at the current top because the constructor takes no
        /// arguments; with one argument it would point one slot lower. PushObject then places the
        /// new instance in that slot and returns the slot after it.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.MsgFashion3DSendReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// ReceiveRid is a long, so unlike the Int32 fields it is not written through Value with an
        /// Integer tag. PushObject decides how to store the value and returns the next slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_ReceiveRid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgFashion3DSendReq)o).ReceiveRid;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_ReceiveRid_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The long is rebuilt by converting the slot to an object with ToObject and then
            // coercing it to long with CheckCLRTypes, rather than by reading Value directly. The
            // explicit (long) unbox that follows needs that coerced result to be a boxed long.
            long @ReceiveRid = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgFashion3DSendReq)o).ReceiveRid = @ReceiveRid;
            return ptr_of_this_method;
        }
    }
}
