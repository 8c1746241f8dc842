/*
 * Gives ILRuntime script code access to the static delegate field OverrideGetNPCMonsterName of
 * GeneralNameColorRule. Register looks the field up by reflection and gives the app domain four
 * accessors: a boxed getter and setter, plus a pair that read or write the value directly on the
 * interpreter stack. The field is static, so every accessor ignores the instance argument o.
 * Register must run on the app domain before script code reads or writes the field for these
 * accessors to be used.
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
    unsafe class AldaRix_GameCore_GeneralNameColorRule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance and Static are both included so one lookup works for either kind of member.
            // DeclaredOnly skips inherited members, so GetField returns null if the field is
            // declared only on a base class.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.GeneralNameColorRule);

            field = type.GetField("OverrideGetNPCMonsterName", flag);
            app.RegisterCLRFieldGetter(field, get_OverrideGetNPCMonsterName_0);
            app.RegisterCLRFieldSetter(field, set_OverrideGetNPCMonsterName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OverrideGetNPCMonsterName_0, AssignFromStack_OverrideGetNPCMonsterName_0);


        }


        static object get_OverrideGetNPCMonsterName_0(ref object o)
        {
            return AldaRix.GameCore.GeneralNameColorRule.OverrideGetNPCMonsterName;
        }
        /// <summary>
        /// Pushes the current delegate, which may be null, into the slot at __ret; PushObject
        /// returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_OverrideGetNPCMonsterName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.GeneralNameColorRule.OverrideGetNPCMonsterName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);

        }

        static void set_OverrideGetNPCMonsterName_0(ref object o, object v)
        {
            // A direct cast: null clears the override, and a value of any other type throws
            // InvalidCastException.
            AldaRix.GameCore.GeneralNameColorRule.OverrideGetNPCMonsterName = (System.Func<AldaRix.GameCore.GSprite, AldaRix.GameCore.ColorRuleOverrideResult>)v;
        }
        static StackObject* AssignFromStack_OverrideGetNPCMonsterName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes adapts the object read from the stack slot to the Func type before the
            // cast.
            System.Func<AldaRix.GameCore.GSprite, AldaRix.GameCore.ColorRuleOverrideResult> @OverrideGetNPCMonsterName = (System.Func<AldaRix.GameCore.GSprite, AldaRix.GameCore.ColorRuleOverrideResult>)typeof(System.Func<AldaRix.GameCore.GSprite, AldaRix.GameCore.ColorRuleOverrideResult>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.GeneralNameColorRule.OverrideGetNPCMonsterName = @OverrideGetNPCMonsterName;
            // Hands the same pointer back; this accessor does no stack bookkeeping of its own.
            return ptr_of_this_method;
        }



    }
}
