/*
 * Exposes NewTeleportState's static TeleportSoundFX field, a string array, to interpreted scripts.
 * Register attaches an object-based getter and setter, plus a pair that copies the field onto the
 * interpreter stack or assigns it from a stack slot. Because the field is static, all four
 * accessors ignore the ref object target they are given.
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
    unsafe class AldaRix_GameCore_NewTeleportState_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.NewTeleportState);

            // Only a public field declared on NewTeleportState itself is matched with these flags.
            field = type.GetField("TeleportSoundFX", flag);
            app.RegisterCLRFieldGetter(field, get_TeleportSoundFX_0);
            app.RegisterCLRFieldSetter(field, set_TeleportSoundFX_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TeleportSoundFX_0, AssignFromStack_TeleportSoundFX_0);


        }



        static object get_TeleportSoundFX_0(ref object o)
        {
            return AldaRix.GameCore.NewTeleportState.TeleportSoundFX;
        }

        /// <summary>
        /// Pushes the current array reference into the return slot and returns the pointer
        /// PushObject yields past it.
        /// </summary>
        static StackObject* CopyToStack_TeleportSoundFX_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameCore.NewTeleportState.TeleportSoundFX;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TeleportSoundFX_0(ref object o, object v)
        {
            // The explicit cast accepts null but throws InvalidCastException for any value that is
            // not a string[].
            AldaRix.GameCore.NewTeleportState.TeleportSoundFX = (System.String[])v;
        }

        /// <summary>
        /// Converts the slot's content to string[] and stores it in the field; the slot pointer is
        /// handed back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_TeleportSoundFX_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameCore.NewTeleportState.TeleportSoundFX = result_of_this_method;
            return ptr_of_this_method;
        }


    }
}
