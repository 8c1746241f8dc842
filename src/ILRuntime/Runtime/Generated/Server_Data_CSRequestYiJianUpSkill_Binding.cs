/*
 * Exposes the CSRequestYiJianUpSkill type to ILRuntime-interpreted code, so scripts can create it
 * and read or write its RoleID, useJiBinInstead and SkillID fields. Register must run against the
 * AppDomain before scripts use the type. For each field it looks up the field and hands the domain
 * two things: an object-based getter and setter, and a stack-based copy/assign pair. It also
 * redirects the parameterless constructor to Ctor_0. The int fields move through a StackObject's
 * Value directly, while the long RoleID goes through PushObject and StackObject.ToObject.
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
    unsafe partial class Server_Data_CSRequestYiJianUpSkill_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts lookups to members declared on this type itself, so GetField
            // below would not find a field inherited from a base class.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type __type = typeof(global::Server.Data.CSRequestYiJianUpSkill);
            // GetField returns null when the type declares no public field with this exact,
            // case-sensitive name.
            field = __type.GetField("RoleID", flag);
            app.RegisterCLRFieldGetter(field, get_RoleID_0);
            app.RegisterCLRFieldSetter(field, set_RoleID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleID_0, AssignFromStack_RoleID_0);
            field = __type.GetField("useJiBinInstead", flag);
            app.RegisterCLRFieldGetter(field, get_useJiBinInstead_1);
            app.RegisterCLRFieldSetter(field, set_useJiBinInstead_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_useJiBinInstead_1, AssignFromStack_useJiBinInstead_1);
            field = __type.GetField("SkillID", flag);
            app.RegisterCLRFieldGetter(field, get_SkillID_2);
            app.RegisterCLRFieldSetter(field, set_SkillID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkillID_2, AssignFromStack_SkillID_2);


            // An empty argument array makes GetConstructor match only a public constructor that
            // takes no parameters.
            Type[] Ctor_0_Args = new Type[]{};
            method = __type.GetConstructor(flag, null, Ctor_0_Args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// RoleID is a long, so the value is returned boxed; the boxed object is a copy, and
        /// changing it does not touch the instance.
        /// </summary>
        static object get_RoleID_0(ref object o)
        {
            return ((global::Server.Data.CSRequestYiJianUpSkill)o).RoleID;
        }
        /// <summary>
        /// The incoming object must be a boxed long; unboxing a boxed int with the (long) cast
        /// throws InvalidCastException rather than widening.
        /// </summary>
        static void set_RoleID_0(ref object o, object v)
        {
            ((global::Server.Data.CSRequestYiJianUpSkill)o).RoleID = (long)v;
        }


        static object get_useJiBinInstead_1(ref object o)
        {
            return ((global::Server.Data.CSRequestYiJianUpSkill)o).useJiBinInstead;
        }
        /// <summary>
        /// Writes the int straight into the return slot, tagged Integer, and returns the next slot.
        /// For example, a field value of 3 leaves __ret holding {Integer, 3}, and the caller
        /// continues at __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_useJiBinInstead_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRequestYiJianUpSkill)o).useJiBinInstead;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Same exact-type rule as the RoleID setter: v has to be a boxed int.
        /// </summary>
        static void set_useJiBinInstead_1(ref object o, object v)
        {
            ((global::Server.Data.CSRequestYiJianUpSkill)o).useJiBinInstead = (int)v;
        }
        /// <summary>
        /// Reads the int from the slot's Value and stores it in the field; the pointer comes back
        /// unchanged, so this method itself claims no slot.
        /// </summary>
        static StackObject* AssignFromStack_useJiBinInstead_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @useJiBinInstead = ptr_of_this_method->Value;
            ((global::Server.Data.CSRequestYiJianUpSkill)o).useJiBinInstead = useJiBinInstead;
            return ptr_of_this_method;
        }


        static object get_SkillID_2(ref object o)
        {
            return ((global::Server.Data.CSRequestYiJianUpSkill)o).SkillID;
        }
        static StackObject* CopyToStack_SkillID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRequestYiJianUpSkill)o).SkillID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_SkillID_2(ref object o, object v)
        {
            ((global::Server.Data.CSRequestYiJianUpSkill)o).SkillID = (int)v;
        }
        static StackObject* AssignFromStack_SkillID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            int @SkillID = ptr_of_this_method->Value;
            ((global::Server.Data.CSRequestYiJianUpSkill)o).SkillID = SkillID;
            return ptr_of_this_method;
        }



        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves __ret equal to __esp. The
        /// new instance is pushed into that slot, with __mStack passed along to hold the object
        /// reference.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new global::Server.Data.CSRequestYiJianUpSkill();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




        /// <summary>
        /// The long field takes the general PushObject path rather than the direct Integer slot
        /// write used by the int fields above.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.CSRequestYiJianUpSkill)o).RoleID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Turns the slot back into an object with ToObject, normalizes it to long with
        /// CheckCLRTypes, then unboxes it into the field; as with the int assigners, the pointer is
        /// returned unchanged.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_RoleID_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            long @RoleID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.CSRequestYiJianUpSkill)o).RoleID = @RoleID;
            return ptr_of_this_method;
        }
    }
}
