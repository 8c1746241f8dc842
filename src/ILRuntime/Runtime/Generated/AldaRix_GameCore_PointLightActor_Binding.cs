/*
 * Gives interpreted code read and write access to the obj and light fields of PointLightActor, a
 * GameObject and a PointLight. Register binds each field to a boxed getter and setter plus a pair
 * of stack copiers. These are instance fields, so every accessor casts o to PointLightActor, and o
 * must hold such an instance.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameCore_PointLightActor_Binding
    {
        /// <summary>
        /// Register the CLR redirection method.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.PointLightActor);
            // Each field gets the same three registrations. The numeric suffixes _0 and _1 only
            // keep the accessor names of the two fields apart.
            field = type.GetField("obj", flag);
            app.RegisterCLRFieldGetter(field, get_obj_0);
            app.RegisterCLRFieldSetter(field, set_obj_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_obj_0, AssignFromStack_obj_0);
            field = type.GetField("light", flag);
            app.RegisterCLRFieldGetter(field, get_light_1);
            app.RegisterCLRFieldSetter(field, set_light_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_light_1, AssignFromStack_light_1);
        }



        static object get_obj_0(ref object o)
        {
            return ((AldaRix.GameCore.PointLightActor)o).obj;
        }

        static StackObject* CopyToStack_obj_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Reads the field from the instance in o and pushes the reference into __ret,
            // returning the slot above it as the new top.
            var result_of_this_method = ((AldaRix.GameCore.PointLightActor)o).obj;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_obj_0(ref object o, object v)
        {
            ((AldaRix.GameCore.PointLightActor)o).obj = (ZalbeRia.GameObject)v;
        }

        static StackObject* AssignFromStack_obj_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The value is taken from the slot at ptr_of_this_method, passed through CheckCLRTypes
            // for GameObject, and cast before being stored. The slot pointer is returned as is.
            ZalbeRia.GameObject @obj = (ZalbeRia.GameObject)typeof(ZalbeRia.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.PointLightActor)o).obj = @obj;
            return ptr_of_this_method;
        }

        static object get_light_1(ref object o)
        {
            return ((AldaRix.GameCore.PointLightActor)o).light;
        }

        static StackObject* CopyToStack_light_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Same path as obj: the instance comes from o and the PointLight reference is pushed,
            // so the stack grows by one slot.
            var result_of_this_method = ((AldaRix.GameCore.PointLightActor)o).light;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_light_1(ref object o, object v)
        {
            ((AldaRix.GameCore.PointLightActor)o).light = (ZalbeRia.PointLight)v;
        }

        static StackObject* AssignFromStack_light_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Mirrors AssignFromStack_obj_0. The slot is converted through CheckCLRTypes for
            // PointLight, cast, and stored on the instance in o.
            ZalbeRia.PointLight @light = (ZalbeRia.PointLight)typeof(ZalbeRia.PointLight).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameCore.PointLightActor)o).light = @light;
            return ptr_of_this_method;
        }



    }
}
