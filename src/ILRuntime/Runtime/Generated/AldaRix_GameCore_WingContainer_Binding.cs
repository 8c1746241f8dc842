/*
 * Gives interpreted code fast read and write access to WingParticles, an instance field holding a
 * ParticleSystem array on AldaRix.GameCore.WingContainer. Register wires one getter, one setter
 * and a stack copy/assign pair to the same FieldInfo. Every hook casts the instance reference o to
 * WingContainer, so passing any other object throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_WingContainer_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.WingContainer);
            field = type.GetField("WingParticles", flag);
            app.RegisterCLRFieldGetter(field, get_WingParticles_0);
            app.RegisterCLRFieldSetter(field, set_WingParticles_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_WingParticles_0, AssignFromStack_WingParticles_0);


        }



        static object get_WingParticles_0(ref object o)
        {
            return ((AldaRix.GameCore.WingContainer)o).WingParticles;
        }
        /// <summary>
        /// Reads the field from the owning instance, writes the array reference into the __ret slot
        /// and returns the pointer one past it.
        /// </summary>
        static StackObject* CopyToStack_WingParticles_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.WingContainer)o).WingParticles;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_WingParticles_0(ref object o, object v)
        {
            ((AldaRix.GameCore.WingContainer)o).WingParticles = (ZalbeRia.ParticleSystem[])v;
        }
        /// <summary>
        /// Converts the value at ptr_of_this_method to a ParticleSystem array and stores it on the
        /// instance. It returns the slot pointer unchanged because nothing is pushed.
        /// </summary>
        static StackObject* AssignFromStack_WingParticles_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.ParticleSystem[] @v = (ZalbeRia.ParticleSystem[])typeof(ZalbeRia.ParticleSystem[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameCore.WingContainer)o).WingParticles = v;
            return ptr_of_this_method;
        }
    }
}
