/*
 * Exposes NewDeadState's static RoleDeadSounds field, an array of string arrays, to interpreted
 * scripts. Register attaches an object-based getter and setter, plus a pair that copies the field
 * onto the interpreter stack or assigns it from a stack slot. Because the field is static, all
 * four accessors ignore the ref object target they receive.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_NewDeadState_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.NewDeadState);

            // GetField uses the same flags as method lookup, so only a public field declared by
            // NewDeadState itself is found.
            field = type.GetField("RoleDeadSounds", flag);
            app.RegisterCLRFieldGetter(field, get_RoleDeadSounds_0);
            app.RegisterCLRFieldSetter(field, set_RoleDeadSounds_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleDeadSounds_0, AssignFromStack_RoleDeadSounds_0);


        }



        static object get_RoleDeadSounds_0(ref object o)
        {
            return AldaRix.GameCore.NewDeadState.RoleDeadSounds;
        }

        /// <summary>
        /// Pushes the current array reference into the return slot and returns the pointer
        /// PushObject yields past it.
        /// </summary>
        static StackObject* CopyToStack_RoleDeadSounds_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.NewDeadState.RoleDeadSounds;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RoleDeadSounds_0(ref object o, object v)
        {
            // The explicit cast lets null through but throws InvalidCastException for a value of
            // any other type.
            AldaRix.GameCore.NewDeadState.RoleDeadSounds = (System.String[][])v;
        }

        /// <summary>
        /// Converts the slot's content to string[][] and stores it in the field; the slot pointer
        /// is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_RoleDeadSounds_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String[][])typeof(System.String[][]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.NewDeadState.RoleDeadSounds = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
