/*
 * Lets ILRuntime scripts construct CSRideActiveLimitTime objects and access their single int field
 * itemID. Register, called on the AppDomain, binds the field's boxed getter and setter and its
 * stack copy/assign routines, and redirects the parameterless constructor to Ctor_0.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using System;
using System.Collections.Generic;
using System.Reflection;

#pragma warning disable 0219
#pragma warning disable 0105
namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSRideActiveLimitTime_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only members declared on this exact type are matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type __type = typeof(global::Server.Data.CSRideActiveLimitTime);
            // GetField returns null if no public field named exactly itemID is declared here.
            field = __type.GetField("itemID", flag);
            app.RegisterCLRFieldGetter(field, get_itemID_0);
            app.RegisterCLRFieldSetter(field, set_itemID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_itemID_0, AssignFromStack_itemID_0);


            Type[] Ctor_0_Args = new Type[]{};
            method = __type.GetConstructor(flag, null, Ctor_0_Args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_itemID_0(ref object o)
        {
            return ((global::Server.Data.CSRideActiveLimitTime)o).itemID;
        }
        /// <summary>
        /// Stores itemID as an Integer-tagged value in the slot at __ret and returns __ret + 1; for
        /// example, 7 becomes {Integer, 7}.
        /// </summary>
        static StackObject* CopyToStack_itemID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRideActiveLimitTime)o).itemID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// v must be a boxed int; any other boxed type makes the unboxing cast throw.
        /// </summary>
        static void set_itemID_0(ref object o, object v)
        {
            ((global::Server.Data.CSRideActiveLimitTime)o).itemID = (int)v;
        }
        /// <summary>
        /// Writes the slot's Value into itemID and returns the pointer untouched, consuming no
        /// slot.
        /// </summary>
        static StackObject* AssignFromStack_itemID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @itemID = ptr_of_this_method->Value;
            ((global::Server.Data.CSRideActiveLimitTime)o).itemID = itemID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// No constructor arguments sit on the stack, so Minus(__esp, 0) yields __esp itself, and
        /// the new instance is pushed there.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.CSRideActiveLimitTime();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
