/*
 * Binds the three public fields of Server.Data.MsgF3dAround for ILRuntime, so interpreted scripts
 * can read and write them without reflection. Register, called on the AppDomain, pairs each
 * FieldInfo with boxed get_/set_ delegates and stack-level CopyToStack_/AssignFromStack_
 * delegates. HideEffect, an Int32, is written directly into one Integer slot. The Int64 RoleId and
 * the F3dItems dictionary travel through PushObject on the way out, and through ToObject plus
 * CheckCLRTypes on the way in.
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
    unsafe partial class Server_Data_MsgF3dAround_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps GetField from matching fields inherited from a base class of
            // MsgF3dAround.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.MsgF3dAround);

            field = type.GetField("RoleId", flag);
            app.RegisterCLRFieldGetter(field, get_RoleId_0);
            app.RegisterCLRFieldSetter(field, set_RoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleId_0, AssignFromStack_RoleId_0);
            field = type.GetField("F3dItems", flag);
            app.RegisterCLRFieldGetter(field, get_F3dItems_1);
            app.RegisterCLRFieldSetter(field, set_F3dItems_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_F3dItems_1, AssignFromStack_F3dItems_1);
            field = type.GetField("HideEffect", flag);
            app.RegisterCLRFieldGetter(field, get_HideEffect_2);
            app.RegisterCLRFieldSetter(field, set_HideEffect_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_HideEffect_2, AssignFromStack_HideEffect_2);

        }


        static object get_RoleId_0(ref object o)
        {
            return ((Server.Data.MsgF3dAround)o).RoleId;
        }

        /// <summary>
        /// v must be a boxed Int64 exactly. A boxed Int32 here throws InvalidCastException instead
        /// of widening.
        /// </summary>
        static void set_RoleId_0(ref object o, object v)
        {
            ((Server.Data.MsgF3dAround)o).RoleId = (System.Int64)v;
        }

        static object get_F3dItems_1(ref object o)
        {
            return ((Server.Data.MsgF3dAround)o).F3dItems;
        }

        /// <summary>
        /// The dictionary cannot be stored as a plain integer Value. It goes through the general
        /// PushObject helper with __mStack, and the returned pointer is the new stack top.
        /// </summary>
        static StackObject* CopyToStack_F3dItems_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF3dAround)o).F3dItems;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v stores null, because casting null to a reference type succeeds. Any object
        /// other than Dictionary&lt;int, MsgFashion3DItem&gt; throws InvalidCastException.
        /// </summary>
        static void set_F3dItems_1(ref object o, object v)
        {
            ((Server.Data.MsgF3dAround)o).F3dItems = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem>)v;
        }

        static StackObject* AssignFromStack_F3dItems_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object by ToObject, checked against the exact
            // dictionary type by CheckCLRTypes, and then cast before being stored.
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem> @F3dItems = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.MsgFashion3DItem>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.MsgF3dAround)o).F3dItems = @F3dItems;
            return ptr_of_this_method;
        }

        static object get_HideEffect_2(ref object o)
        {
            return ((Server.Data.MsgF3dAround)o).HideEffect;
        }

        /// <summary>
        /// Int32 fast path: fills one Integer slot at __ret and returns __ret + 1 as the new top.
        /// </summary>
        static StackObject* CopyToStack_HideEffect_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.MsgF3dAround)o).HideEffect;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_HideEffect_2(ref object o, object v)
        {
            ((Server.Data.MsgF3dAround)o).HideEffect = (System.Int32)v;
        }

        /// <summary>
        /// Reads Value as an Int32 without looking at ObjectType, and returns the same pointer so
        /// the caller still owns popping the slot.
        /// </summary>
        static StackObject* AssignFromStack_HideEffect_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HideEffect = (int)ptr_of_this_method->Value;
            ((Server.Data.MsgF3dAround)o).HideEffect = @HideEffect;
            return ptr_of_this_method;
        }



        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.MsgF3dAround)o).RoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converts the slot with ToObject and CheckCLRTypes against long before unboxing,
            // matching the PushObject route used by CopyToStack_RoleId_0.
            long @RoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.MsgF3dAround)o).RoleId = @RoleId;
            return ptr_of_this_method;
        }
    }
}
