/*
 * Gives ILRuntime direct access to ZalbeRia.Screen. The width and height property getters are
 * redirected to stack-level methods. The static Game_Width and Game_Height fields get getter,
 * setter and stack-binding delegates. Everything here is static, so the object parameter o that
 * the field delegates receive is ignored and values are read and written on the Screen type
 * itself. All four values are Int32 and travel inline in a stack slot, so the managed object list
 * is never used.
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
    unsafe class ZalbeRia_Screen_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::ZalbeRia.Screen);
            args = new Type[]{};
            // Property getters are looked up by their accessor method names, get_width and
            // get_height, with an empty argument list.
            method = type.GetMethod("get_width", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_width_0);
            args = new Type[]{};
            method = type.GetMethod("get_height", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_height_1);

            // The flag includes Static, which the lookup needs because Game_Width and Game_Height
            // are static fields.
            field = type.GetField("Game_Width", flag);
            app.RegisterCLRFieldGetter(field, get_Game_Width_0);
            app.RegisterCLRFieldSetter(field, set_Game_Width_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Game_Width_0, AssignFromStack_Game_Width_0);
            field = type.GetField("Game_Height", flag);
            app.RegisterCLRFieldGetter(field, get_Game_Height_1);
            app.RegisterCLRFieldSetter(field, set_Game_Height_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Game_Height_1, AssignFromStack_Game_Height_1);


        }


        static StackObject* get_width_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, Minus(__esp, 0) is __esp itself, so the result is written at the
            // current top and the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.Screen.width;

            // For example, a width of 1920 yields a slot with ObjectType Integer and Value 1920,
            // and the returned pointer is the slot after it.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* get_height_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same layout as get_width_0: nothing is popped and one Integer slot is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::ZalbeRia.Screen.height;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Returns the static value boxed as object; o plays no part.
        /// </summary>
        static object get_Game_Width_0(ref object o)
        {
            return global::ZalbeRia.Screen.Game_Width;
        }

        /// <summary>
        /// Writes Game_Width inline into the slot at __ret and advances past it by one.
        /// </summary>
        static unsafe StackObject* CopyToStack_Game_Width_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::ZalbeRia.Screen.Game_Width;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed Int32 exactly; any other boxed numeric type or null
        /// throws.
        /// </summary>
        static void set_Game_Width_0(ref object o, object v)
        {
            global::ZalbeRia.Screen.Game_Width = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_Game_Width_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's Value holds the int inline, so no managed-stack lookup is needed, and the
            // pointer is returned unchanged.
            int v = ptr_of_this_method->Value;
            global::ZalbeRia.Screen.Game_Width = (System.Int32)v;
            return ptr_of_this_method;
        }

        static object get_Game_Height_1(ref object o)
        {
            return global::ZalbeRia.Screen.Game_Height;
        }

        /// <summary>
        /// Mirrors the Game_Width copy: one Integer slot is written, and the pointer after it is
        /// returned.
        /// </summary>
        static unsafe StackObject* CopyToStack_Game_Height_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::ZalbeRia.Screen.Game_Height;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Game_Height_1(ref object o, object v)
        {
            // As with Game_Width, v must be a boxed Int32 or the unboxing throws.
            global::ZalbeRia.Screen.Game_Height = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_Game_Height_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read from the slot without popping it, and the static field is
            // overwritten for all readers of Screen.
            int v = ptr_of_this_method->Value;
            global::ZalbeRia.Screen.Game_Height = (System.Int32)v;
            return ptr_of_this_method;
        }
    }
}
