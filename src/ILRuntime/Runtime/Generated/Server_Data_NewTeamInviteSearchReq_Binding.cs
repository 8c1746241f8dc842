/*
 * Binds three public fields and the parameterless constructor of NewTeamInviteSearchReq for
 * interpreted code. Register looks each field up by name and registers a boxed getter/setter plus
 * a stack copy/assign pair, then redirects the constructor to Ctor_0. The two int fields,
 * SearchType and pageIndex, are written directly into stack slots. The long field roleId is pushed
 * as a boxed object and read back through ToObject and CheckCLRTypes. The class is partial, and
 * the roleId stack delegates sit after the constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_NewTeamInviteSearchReq_Binding
    {
        /// <summary>
        /// Register must run on an AppDomain before these bindings are in effect for interpreted
        /// access to NewTeamInviteSearchReq.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::Server.Data.NewTeamInviteSearchReq);

            field = type.GetField("SearchType", flag);
            app.RegisterCLRFieldGetter(field, get_SearchType_0);
            app.RegisterCLRFieldSetter(field, set_SearchType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SearchType_0, AssignFromStack_SearchType_0);

            field = type.GetField("pageIndex", flag);
            app.RegisterCLRFieldGetter(field, get_pageIndex_1);
            app.RegisterCLRFieldSetter(field, set_pageIndex_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_pageIndex_1, AssignFromStack_pageIndex_1);

            // The delegates for roleId are resolved by name across the partial class, so their
            // signatures must match the other field pairs.
            field = type.GetField("roleId", flag);
            app.RegisterCLRFieldGetter(field, get_roleId_2);
            app.RegisterCLRFieldSetter(field, set_roleId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleId_2, AssignFromStack_roleId_2);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_SearchType_0(ref object o)
        {
            return ((global::Server.Data.NewTeamInviteSearchReq)o).SearchType;
        }
        /// <summary>
        /// For SearchType = 2 the slot gets ObjectType Integer and Value 2, and the next free slot
        /// is returned; pageIndex takes the same path.
        /// </summary>
        static StackObject* CopyToStack_SearchType_0(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamInviteSearchReq)o).SearchType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_SearchType_0(ref object o, object v)
        {
            ((global::Server.Data.NewTeamInviteSearchReq)o).SearchType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_SearchType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Takes the slot's raw Value as an int, with no check that the slot actually holds an
            // Integer.
            System.Int32 @SearchType = (int)ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamInviteSearchReq)o).SearchType = @SearchType;
            return ptr_of_this_method;
        }

        static object get_pageIndex_1(ref object o)
        {
            return ((global::Server.Data.NewTeamInviteSearchReq)o).pageIndex;
        }
        static StackObject* CopyToStack_pageIndex_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamInviteSearchReq)o).pageIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_pageIndex_1(ref object o, object v)
        {
            ((global::Server.Data.NewTeamInviteSearchReq)o).pageIndex = (System.Int32)v;
        }
        static StackObject* AssignFromStack_pageIndex_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @pageIndex = (int)ptr_of_this_method->Value;
            ((global::Server.Data.NewTeamInviteSearchReq)o).pageIndex = @pageIndex;
            return ptr_of_this_method;
        }

        static object get_roleId_2(ref object o)
        {
            return ((global::Server.Data.NewTeamInviteSearchReq)o).roleId;
        }
        /// <summary>
        /// Unboxing cast to long: a boxed int in v is not accepted and throws InvalidCastException,
        /// and null throws NullReferenceException.
        /// </summary>
        static void set_roleId_2(ref object o, object v)
        {
            ((global::Server.Data.NewTeamInviteSearchReq)o).roleId = (System.Int64)v;
        }

        /// <summary>
        /// No parameters are read, so __ret equals __esp and the new request is pushed there.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::Server.Data.NewTeamInviteSearchReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// Unlike the int fields, roleId is passed to PushObject as an object, so the long is boxed
        /// before being placed on the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleId_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.NewTeamInviteSearchReq)o).roleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleId_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is turned into an object, passed through CheckCLRTypes for long, then
            // unboxed; the pointer is returned unchanged for the caller to pop.
            long @roleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.NewTeamInviteSearchReq)o).roleId = @roleId;
            return ptr_of_this_method;
        }
    }
}
