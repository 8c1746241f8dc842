/*
 * Binds Server.Data.FocusWorldBossMapReq for the interpreter: a List<int> field, a long field and
 * the parameterless constructor. Register must run before script code uses the type. It pairs each
 * field's boxed getter and setter with stack accessors that push the value through PushObject and
 * read it back with ToObject and CheckCLRTypes. Unlike int fields, neither value here is written
 * directly into a slot's Value; the long takes the same general object path as the list.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;
using System.Collections.Generic;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Server_Data_FocusWorldBossMapReq_Binding
    {
        /// <summary>
        /// Looks up bossID and roleID by exact name, registers three accessor sets for each, then
        /// redirects the parameterless constructor to Ctor_0.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Matches public fields declared on this type only; a name that doesn't match makes
            // GetField return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.FocusWorldBossMapReq);

            field = type.GetField("bossID", flag);
            app.RegisterCLRFieldGetter(field, get_bossID_0);
            app.RegisterCLRFieldSetter(field, set_bossID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_bossID_0, AssignFromStack_bossID_0);
            field = type.GetField("roleID", flag);
            app.RegisterCLRFieldGetter(field, get_roleID_1);
            app.RegisterCLRFieldSetter(field, set_roleID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_roleID_1, AssignFromStack_roleID_1);


            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        static object get_bossID_0(ref object o)
        {
            return ((Server.Data.FocusWorldBossMapReq)o).bossID;
        }

        /// <summary>
        /// The list reference goes through PushObject, which keeps reference objects in __mStack.
        /// </summary>
        static StackObject* CopyToStack_bossID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.FocusWorldBossMapReq)o).bossID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casts v to List&lt;int&gt;; null clears the field, and any other type throws
        /// InvalidCastException.
        /// </summary>
        static void set_bossID_0(ref object o, object v)
        {
            ((Server.Data.FocusWorldBossMapReq)o).bossID = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_bossID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's object is fetched, passed through CheckCLRTypes for the List<int> type,
            // and cast before assignment.
            System.Collections.Generic.List<System.Int32> @bossID = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.FocusWorldBossMapReq)o).bossID = @bossID;
            return ptr_of_this_method;
        }

        static object get_roleID_1(ref object o)
        {
            return ((Server.Data.FocusWorldBossMapReq)o).roleID;
        }

        /// <summary>
        /// Unboxes v as a long; a boxed int would throw InvalidCastException, since unboxing needs
        /// the exact type.
        /// </summary>
        static void set_roleID_1(ref object o, object v)
        {
            ((Server.Data.FocusWorldBossMapReq)o).roleID = (System.Int64)v;
        }


        /// <summary>
        /// Runs in place of the interpreted parameterless constructor call: nothing is popped and
        /// the new request object is pushed as the result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.FocusWorldBossMapReq();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Boxes the long and passes it through PushObject rather than setting the slot's value
        /// directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.FocusWorldBossMapReq)o).roleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_roleID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot through ToObject, normalizes it with CheckCLRTypes for long, then
            // unboxes; the cast needs an exactly boxed long.
            long @roleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.FocusWorldBossMapReq)o).roleID = @roleID;
            return ptr_of_this_method;
        }
    }
}
