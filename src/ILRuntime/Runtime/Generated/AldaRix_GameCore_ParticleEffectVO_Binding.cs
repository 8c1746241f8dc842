/*
 * Exposes five public fields of ParticleEffectVO to the interpreter without reflection. Register
 * looks up each field and installs four delegates for it. A getter and a setter work on boxed
 * objects, and a stack pair lets CopyToStack push the field's value and AssignFromStack write a
 * stack value into the field. Every delegate casts o to ParticleEffectVO, so o must hold that type
 * or the cast throws. The setters assign through that cast, which C# allows only for a class, so
 * writes land on the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameCore_ParticleEffectVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits GetField to fields declared on ParticleEffectVO itself, so an
            // inherited field with one of these names would not be found.
            BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameCore.ParticleEffectVO);
            // AssetName and HangSocket are strings. The other three fields are ZalbeRia.Vector3
            // values.
            field = type.GetField("AssetName", flag);
            app.RegisterCLRFieldGetter(field, get_AssetName_0);
            app.RegisterCLRFieldSetter(field, set_AssetName_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_AssetName_0, AssignFromStack_AssetName_0);
            field = type.GetField("HangSocket", flag);
            app.RegisterCLRFieldGetter(field, get_HangSocket_1);
            app.RegisterCLRFieldSetter(field, set_HangSocket_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_HangSocket_1, AssignFromStack_HangSocket_1);
            field = type.GetField("LocalPosition", flag);
            app.RegisterCLRFieldGetter(field, get_LocalPosition_2);
            app.RegisterCLRFieldSetter(field, set_LocalPosition_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_LocalPosition_2, AssignFromStack_LocalPosition_2);
            field = type.GetField("LocalEuler", flag);
            app.RegisterCLRFieldGetter(field, get_LocalEuler_3);
            app.RegisterCLRFieldSetter(field, set_LocalEuler_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_LocalEuler_3, AssignFromStack_LocalEuler_3);
            field = type.GetField("LocalScale", flag);
            app.RegisterCLRFieldGetter(field, get_LocalScale_4);
            app.RegisterCLRFieldSetter(field, set_LocalScale_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_LocalScale_4, AssignFromStack_LocalScale_4);


        }



        /// <summary>
        /// Registered as the boxed getter: it returns the string reference typed as object.
        /// </summary>
        private static object get_AssetName_0(ref object o)
        {
            return ((global::AldaRix.GameCore.ParticleEffectVO)o).AssetName;
        }

        /// <summary>
        /// Reads the field and pushes it at __ret; the returned pointer is the slot just after the
        /// pushed value, the new stack top.
        /// </summary>
        private static StackObject* CopyToStack_AssetName_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.ParticleEffectVO)o).AssetName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast throws InvalidCastException if v is a non-null object of another type; a null v
        /// passes the cast and clears the field.
        /// </summary>
        private static void set_AssetName_0(ref object o, object v)
        {
            ((global::AldaRix.GameCore.ParticleEffectVO)o).AssetName = (System.String)v;
        }

        /// <summary>
        /// Converts whatever the slot holds to string through CheckCLRTypes and stores it. The slot
        /// pointer is returned unchanged, because this delegate neither frees nor moves the stack.
        /// </summary>
        private static StackObject* AssignFromStack_AssetName_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @AssetName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.ParticleEffectVO)o).AssetName = AssetName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// HangSocket uses the same string pattern as AssetName, with its own delegates.
        /// </summary>
        private static object get_HangSocket_1(ref object o)
        {
            return ((global::AldaRix.GameCore.ParticleEffectVO)o).HangSocket;
        }

        /// <summary>
        /// Pushes the HangSocket reference at __ret and returns the next slot.
        /// </summary>
        private static StackObject* CopyToStack_HangSocket_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.ParticleEffectVO)o).HangSocket;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_HangSocket_1(ref object o, object v)
        {
            ((global::AldaRix.GameCore.ParticleEffectVO)o).HangSocket = (System.String)v;
        }

        /// <summary>
        /// Same conversion as AssetName: slot value to string, stored on the instance, slot pointer
        /// returned as given.
        /// </summary>
        private static StackObject* AssignFromStack_HangSocket_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @HangSocket = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.ParticleEffectVO)o).HangSocket = HangSocket;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LocalPosition is typed as Vector3, so the value is returned as object for the boxed
        /// getter path.
        /// </summary>
        private static object get_LocalPosition_2(ref object o)
        {
            return ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalPosition;
        }

        /// <summary>
        /// Pushes the Vector3 at __ret through PushObject, which returns the slot after it.
        /// </summary>
        private static StackObject* CopyToStack_LocalPosition_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalPosition;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The unboxing cast requires v to hold a Vector3; any other type throws
        /// InvalidCastException.
        /// </summary>
        private static void set_LocalPosition_2(ref object o, object v)
        {
            ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalPosition = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// CheckCLRTypes converts the slot's stored value to Vector3 before the cast, so the field
        /// always receives a Vector3.
        /// </summary>
        private static StackObject* AssignFromStack_LocalPosition_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::ZalbeRia.Vector3 @LocalPosition = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalPosition = LocalPosition;
            return ptr_of_this_method;
        }

        /// <summary>
        /// LocalEuler and LocalScale repeat the LocalPosition pattern exactly, each with its own
        /// delegate set.
        /// </summary>
        private static object get_LocalEuler_3(ref object o)
        {
            return ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalEuler;
        }

        private static StackObject* CopyToStack_LocalEuler_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalEuler;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_LocalEuler_3(ref object o, object v)
        {
            ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalEuler = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// The stack value for LocalEuler is converted to Vector3 and written to the field; the
        /// pointer passed in comes back unchanged.
        /// </summary>
        private static StackObject* AssignFromStack_LocalEuler_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::ZalbeRia.Vector3 @LocalEuler = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalEuler = LocalEuler;
            return ptr_of_this_method;
        }

        private static object get_LocalScale_4(ref object o)
        {
            return ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalScale;
        }

        private static StackObject* CopyToStack_LocalScale_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalScale;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        private static void set_LocalScale_4(ref object o, object v)
        {
            ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalScale = (global::ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// Last field binding: the LocalScale value from the slot is converted to Vector3 and
        /// stored, and the slot pointer is returned as given.
        /// </summary>
        private static StackObject* AssignFromStack_LocalScale_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::ZalbeRia.Vector3 @LocalScale = (global::ZalbeRia.Vector3)typeof(global::ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.ParticleEffectVO)o).LocalScale = LocalScale;
            return ptr_of_this_method;
        }


    }
}
