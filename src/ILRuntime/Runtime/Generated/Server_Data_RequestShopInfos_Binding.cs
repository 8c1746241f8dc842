/*
 * Registers ILRuntime field accessors and a constructor redirection for
 * Server.Data.RequestShopInfos, so interpreted code can use its two fields and create instances
 * without reflection. Each field gets a boxed getter and setter plus a pair that copies between
 * the field and an interpreter stack slot. The Int32 NType is stored directly in the slot's int
 * Value, while the Int64 NRoleId goes through PushObject and ToObject. Register must run on the
 * AppDomain before any of these delegates is used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_RequestShopInfos_Binding
    {
        /// <summary>
        /// DeclaredOnly means only fields declared on RequestShopInfos itself are found by these
        /// name lookups.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.RequestShopInfos);
            field = type.GetField("NRoleId", flag);
            app.RegisterCLRFieldGetter(field, get_NRoleId_0);
            app.RegisterCLRFieldSetter(field, set_NRoleId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_NRoleId_0, AssignFromStack_NRoleId_0);
            field = type.GetField("NType", flag);
            app.RegisterCLRFieldGetter(field, get_NType_1);
            app.RegisterCLRFieldSetter(field, set_NType_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NType_1, AssignFromStack_NType_1);


            // The empty type array picks the parameterless constructor, whose calls are then
            // redirected to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_NRoleId_0(ref object o)
        {
            return ((global::Server.Data.RequestShopInfos)o).NRoleId;
        }

        /// <summary>
        /// v must be a boxed Int64 exactly; a boxed int would make the unboxing cast throw.
        /// </summary>
        static void set_NRoleId_0(ref object o, object v)
        {
            ((global::Server.Data.RequestShopInfos)o).NRoleId = (System.Int64)v;
        }
        static object get_NType_1(ref object o)
        {
            return ((global::Server.Data.RequestShopInfos)o).NType;
        }

        /// <summary>
        /// For NType = 2 the slot at __ret becomes {Integer, 2} and __ret + 1 is returned as the
        /// next free slot.
        /// </summary>
        static StackObject* CopyToStack_NType_1(ref object o, ILIntepreter __intp, StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopInfos)o).NType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_NType_1(ref object o, object v)
        {
            ((global::Server.Data.RequestShopInfos)o).NType = (System.Int32)v;
        }

        /// <summary>
        /// Trusts that the slot holds an Integer, since Value is read without checking ObjectType.
        /// It returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_NType_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NType = ptr_of_this_method->Value;
            ((global::Server.Data.RequestShopInfos)o).NType = @NType;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no parameters, so Minus(__esp, 0) consumes nothing and the new
        /// instance is pushed at the current top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::Server.Data.RequestShopInfos result_of_this_method = new global::Server.Data.RequestShopInfos();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// A long does not fit the slot's int Value, so PushObject is used to write NRoleId.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_NRoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.RequestShopInfos)o).NRoleId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_NRoleId_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object and adjusted to long before unboxing, so
            // anything that does not end up as a boxed long throws at the cast.
            long @NRoleId = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.RequestShopInfos)o).NRoleId = @NRoleId;
            return ptr_of_this_method;
        }
    }
}
