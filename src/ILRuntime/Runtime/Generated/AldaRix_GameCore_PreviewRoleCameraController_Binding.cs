/*
 * Binds the static Vector2 field ThumbDir of PreviewRoleCameraController so interpreted code can
 * read and write it. Access works either as a boxed object through the getter and setter, or
 * directly against an interpreter stack slot. The o argument goes unused, since no instance is
 * involved.
 */
using System;
using System.Collections.Generic;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class AldaRix_GameCore_PreviewRoleCameraController_Binding
    {
        /// <summary>
        /// Register the CLR redirection method.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            System.Reflection.BindingFlags flag = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            System.Reflection.FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.PreviewRoleCameraController);
            field = type.GetField("ThumbDir", flag);
            app.RegisterCLRFieldGetter(field, get_ThumbDir_0);
            app.RegisterCLRFieldSetter(field, set_ThumbDir_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ThumbDir_0, AssignFromStack_ThumbDir_0);
        }



        static object get_ThumbDir_0(ref object o)
        {
            return AldaRix.GameCore.PreviewRoleCameraController.ThumbDir;
        }

        static StackObject* CopyToStack_ThumbDir_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The Vector2 is pushed through PushObject as an object, and the slot above __ret is
            // returned as the new stack top.
            var result_of_this_method = AldaRix.GameCore.PreviewRoleCameraController.ThumbDir;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_ThumbDir_0(ref object o, object v)
        {
            // If v holds a value of any other type, the cast throws InvalidCastException.
            AldaRix.GameCore.PreviewRoleCameraController.ThumbDir = (ZalbeRia.Vector2)v;
        }

        static StackObject* AssignFromStack_ThumbDir_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value goes through CheckCLRTypes for Vector2 before the cast, then replaces
            // the field.
            ZalbeRia.Vector2 @ThumbDir = (ZalbeRia.Vector2)typeof(ZalbeRia.Vector2).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            AldaRix.GameCore.PreviewRoleCameraController.ThumbDir = @ThumbDir;
            return ptr_of_this_method;
        }



    }
}
