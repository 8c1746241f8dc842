/*
 * Exposes BuffModule's static OpenHideStateHotfix field to ILRuntime. Register resolves the field
 * by name and supplies boxed get and set delegates, plus copy and assign delegates that work
 * directly on interpreter stack slots. All four read or write the same static field, so the
 * instance argument o is never used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AldaRix.GameLogic;

namespace ILRuntime.Runtime.Generated
{
    unsafe internal class AldaRix_GameLogic_BuffModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field = typeof(BuffModule).GetField("OpenHideStateHotfix", flags);

            app.RegisterCLRFieldGetter(field, get_OpenHideStateHotfix_0);
            app.RegisterCLRFieldSetter(field, set_OpenHideStateHotfix_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_OpenHideStateHotfix_0, AssignFromStack_OpenHideStateHotfix_0);
        }

        static object get_OpenHideStateHotfix_0(ref object o)
        {
            return BuffModule.OpenHideStateHotfix;
        }

        static StackObject* CopyToStack_OpenHideStateHotfix_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            bool value = BuffModule.OpenHideStateHotfix;
            // On the interpreter stack a bool travels as an Integer slot holding 1 for true and 0
            // for false.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value ? 1 : 0;
            return __ret + 1;
        }

        static void set_OpenHideStateHotfix_0(ref object o, object v)
        {
            // The unboxing cast throws if v is not a boxed bool.
            BuffModule.OpenHideStateHotfix = (bool)v;
        }

        static StackObject* AssignFromStack_OpenHideStateHotfix_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            // Only a stored value of exactly 1 reads as true, so any other integer sets the flag
            // to false.
            bool value = ptr_of_this_method->Value == 1;
            BuffModule.OpenHideStateHotfix = value;
            return ptr_of_this_method;
        }
    }
}
