/*
 * Makes the CSResetSkillReq type constructible and field-accessible from ILRuntime scripts,
 * covering its long RoleID and int SkillID. Register has to be called on the AppDomain first. It
 * binds each field twice: once through boxed-object getters and setters, and once through
 * pointer-based routines that read or write interpreter stack slots. It also redirects the
 * no-argument constructor to Ctor_0, which builds the object natively and pushes it.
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
    unsafe partial class Server_Data_CSResetSkillReq_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With DeclaredOnly set, only fields and constructors declared directly on
            // CSResetSkillReq are found, not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type __type = typeof(global::Server.Data.CSResetSkillReq);
            field = __type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = __type.GetField("SkillID", flag);
            app.RegisterCLRFieldGetter(field, get_SkillID_1);
            app.RegisterCLRFieldSetter(field, set_SkillID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillID_1, AssignFromStack_SkillID_1);


            // The empty Type array selects the public parameterless constructor; no other overload
            // is bound here.
            Type[] Ctor_0_Args = new Type[]{};
            method = __type.GetConstructor(flag, null, Ctor_0_Args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.CSResetSkillReq)o).RoleID;
        }
        /// <summary>
        /// v must hold a boxed long exactly, because an unboxing cast does not convert from other
        /// numeric types and throws InvalidCastException instead.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.CSResetSkillReq)o).RoleID = (long)v;
        }


        static object get_SkillID_1(ref object o)
        {
            return ((global::Server.Data.CSResetSkillReq)o).SkillID;
        }
        /// <summary>
        /// Fills one slot with the Integer tag and the int value, then returns the slot after it.
        /// For example, SkillID 12 becomes {Integer, 12} at __ret.
        /// </summary>
        static StackObject* CopyToStack_SkillID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSResetSkillReq)o).SkillID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxing requires v to be a boxed int.
        /// </summary>
        static void set_SkillID_1(ref object o, object v)
        {
            ((global::Server.Data.CSResetSkillReq)o).SkillID = (int)v;
        }
        /// <summary>
        /// Copies the slot's Value into SkillID; returning the same pointer means no stack space is
        /// consumed here.
        /// </summary>
        static StackObject* AssignFromStack_SkillID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @SkillID = ptr_of_this_method->Value;
            ((global::Server.Data.CSResetSkillReq)o).SkillID = SkillID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// With zero arguments to pop, __ret is the current top of stack, and the new object is
        /// pushed there through PushObject.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.CSResetSkillReq();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// Pushes the long RoleID via PushObject instead of the Integer slot write used for
        /// SkillID.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSResetSkillReq)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot to an object, coerces it to long with CheckCLRTypes, then casts; the
        /// pointer returns unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSResetSkillReq)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
