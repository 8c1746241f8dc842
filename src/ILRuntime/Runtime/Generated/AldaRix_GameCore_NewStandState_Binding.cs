/*
 * Exposes NewStandState's static RoleHurtSounds field, an array of string arrays, to interpreted
 * scripts. Register attaches an object-based getter and setter, plus a pair that copies the field
 * onto the interpreter stack or assigns it from a stack slot. Because the field is static, all
 * four accessors ignore the ref object target passed to them.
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
    unsafe class AldaRix_GameCore_NewStandState_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.NewStandState);

            // Only a public field declared by NewStandState itself is found with these flags.
            field = type.GetField("RoleHurtSounds", flag);
            app.RegisterCLRFieldGetter(field, get_RoleHurtSounds_0);
            app.RegisterCLRFieldSetter(field, set_RoleHurtSounds_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_RoleHurtSounds_0, AssignFromStack_RoleHurtSounds_0);


        }



        static object get_RoleHurtSounds_0(ref object o)
        {
            return AldaRix.GameCore.NewStandState.RoleHurtSounds;
        }

        /// <summary>
        /// Pushes the current array reference into the return slot and returns the pointer
        /// PushObject yields past it.
        /// </summary>
        static StackObject* CopyToStack_RoleHurtSounds_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.NewStandState.RoleHurtSounds;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_RoleHurtSounds_0(ref object o, object v)
        {
            // The explicit cast accepts null but throws InvalidCastException for any value that is
            // not a string[][].
            AldaRix.GameCore.NewStandState.RoleHurtSounds = (System.String[][])v;
        }

        /// <summary>
        /// Converts the slot's content to string[][] and assigns it to the field; the slot pointer
        /// is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_RoleHurtSounds_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String[][])typeof(System.String[][]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.NewStandState.RoleHurtSounds = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
