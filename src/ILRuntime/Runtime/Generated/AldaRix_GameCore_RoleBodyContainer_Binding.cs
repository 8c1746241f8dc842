/*
 * Exposes the static field mCachedPool of RoleBodyContainer to interpreted code. Register finds
 * the field and gives the AppDomain a boxed getter and setter, plus a pair that moves the value
 * between the field and an interpreter stack slot. Because the field is static, every accessor
 * ignores the object it is handed and works on one shared jagged array of lists.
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
    unsafe class AldaRix_GameCore_RoleBodyContainer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.RoleBodyContainer);

            field = type.GetField("mCachedPool", flag);
            app.RegisterCLRFieldGetter(field, get_mCachedPool_0);
            app.RegisterCLRFieldSetter(field, set_mCachedPool_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mCachedPool_0, AssignFromStack_mCachedPool_0);


        }


        /// <summary>
        /// o is never read, so any object, including null, gives the same result.
        /// </summary>
        static object get_mCachedPool_0(ref object o)
        {
            return AldaRix.GameCore.RoleBodyContainer.mCachedPool;
        }

        /// <summary>
        /// As in the getter, o is not read; the shared array is pushed through PushObject.
        /// </summary>
        static StackObject* CopyToStack_mCachedPool_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.RoleBodyContainer.mCachedPool;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_mCachedPool_0(ref object o, object v)
        {
            // Replaces the whole array reference; v must be a List<RoleBodyContainer>[][] or null,
            // otherwise the cast throws.
            AldaRix.GameCore.RoleBodyContainer.mCachedPool = (System.Collections.Generic.List<AldaRix.GameCore.RoleBodyContainer>[][])v;
        }

        static StackObject* AssignFromStack_mCachedPool_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is adapted by CheckCLRTypes before the cast.
            System.Collections.Generic.List<AldaRix.GameCore.RoleBodyContainer>[][] @mCachedPool = (System.Collections.Generic.List<AldaRix.GameCore.RoleBodyContainer>[][])typeof(System.Collections.Generic.List<AldaRix.GameCore.RoleBodyContainer>[][]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            // The assignment replaces the array that every RoleBodyContainer user shares.
            AldaRix.GameCore.RoleBodyContainer.mCachedPool = @mCachedPool;
            return ptr_of_this_method;
        }



    }
}
