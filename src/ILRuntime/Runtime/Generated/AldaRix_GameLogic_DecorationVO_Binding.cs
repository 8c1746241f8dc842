/*
 * Exposes the EffectData field of DecorationVO, which holds a ParticleEffectVO reference, to
 * ILRuntime scripts. It provides a boxed getter and setter and a pair of stack routines, all
 * registered by Register on the AppDomain before use. Unlike an int, this value cannot be packed
 * into a stack slot. Reads therefore push the reference through PushObject, which records it in
 * the managed list __mStack. Writes resolve the slot back to its object.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.CLR.Utils;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameLogic_DecorationVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.DecorationVO);
            field = type.GetField("EffectData", flag);
            app.RegisterCLRFieldGetter(field, get_EffectData_0);
            app.RegisterCLRFieldSetter(field, set_EffectData_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectData_0, AssignFromStack_EffectData_0);


        }
        static object get_EffectData_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.DecorationVO)o).EffectData;
        }

        /// <summary>
        /// PushObject records the reference in __mStack and points the slot at it. It then returns
        /// the slot after it.
        /// </summary>
        static unsafe StackObject* CopyToStack_EffectData_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.DecorationVO)o).EffectData;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a ParticleEffectVO and throws for any other type.
        /// </summary>
        static void set_EffectData_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.DecorationVO)o).EffectData = (AldaRix.GameCore.ParticleEffectVO)v;
        }

        static unsafe StackObject* AssignFromStack_EffectData_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot to the object it refers to. CheckCLRTypes then adapts it
            // to the CLR ParticleEffectVO type before the cast.
            global::AldaRix.GameCore.ParticleEffectVO @EffectData = (global::AldaRix.GameCore.ParticleEffectVO)typeof(global::AldaRix.GameCore.ParticleEffectVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::AldaRix.GameLogic.DecorationVO)o).EffectData = @EffectData;
            return ptr_of_this_method;
        }



    }
}
