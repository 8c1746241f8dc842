/*
 * Exposes two static fields of ExtPropIndexes to the ILRuntime interpreter as read-only bindings.
 * Register finds each field by name on the declared type and registers a boxed getter plus a
 * CopyToStack handler that pushes the field's current value onto the interpreter stack. The assign
 * handler of each binding is null and no setter is registered, so hosted code gets redirected
 * reads but no redirected writes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_Properties_ExtPropIndexes_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.Properties.ExtPropIndexes);

            field = type.GetField("ExtPropIndexChineseNames", flag);
            app.RegisterCLRFieldGetter(field, get_ExtPropIndexChineseNames_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtPropIndexChineseNames_0, null);
            field = type.GetField("ExtPropIndexPercents", flag);
            app.RegisterCLRFieldGetter(field, get_ExtPropIndexPercents_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExtPropIndexPercents_1, null);

        }



        /// <summary>
        /// The field is static, so o is ignored and the current value is read on each call.
        /// </summary>
        static object get_ExtPropIndexChineseNames_0(ref object o)
        {
            return AldaRix.GameLogic.Properties.ExtPropIndexes.ExtPropIndexChineseNames;
        }

        /// <summary>
        /// PushObject stores the field's reference at __ret and returns the next free slot, so each
        /// read pushes exactly one entry.
        /// </summary>
        static StackObject* CopyToStack_ExtPropIndexChineseNames_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.Properties.ExtPropIndexes.ExtPropIndexChineseNames;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_ExtPropIndexPercents_1(ref object o)
        {
            return AldaRix.GameLogic.Properties.ExtPropIndexes.ExtPropIndexPercents;
        }

        static StackObject* CopyToStack_ExtPropIndexPercents_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.Properties.ExtPropIndexes.ExtPropIndexPercents;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
