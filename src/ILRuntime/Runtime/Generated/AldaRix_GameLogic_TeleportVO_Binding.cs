/*
 * Lets interpreted scripts read and write the four public fields of TeleportVO (Key, To, X and Y)
 * without going through reflection on each access. Register looks up each field once and hands the
 * AppDomain two pairs of delegates for it. One pair is a boxed getter and setter that take and
 * return object. The other pair copies the value straight into, or out of, an interpreter
 * StackObject slot. The delegates keep no state of their own; each call only casts its target
 * object to TeleportVO.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TeleportVO_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookup to members declared on TeleportVO itself, so GetField
            // returns null for any field inherited from a base class.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TeleportVO);

            // Each field gets a boxed getter, a boxed setter and a stack copy/assign pair, all
            // keyed by the FieldInfo found here.
            field = type.GetField("Key", flag);
            app.RegisterCLRFieldGetter(field, get_Key_0);
            app.RegisterCLRFieldSetter(field, set_Key_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Key_0, AssignFromStack_Key_0);
            field = type.GetField("To", flag);
            app.RegisterCLRFieldGetter(field, get_To_1);
            app.RegisterCLRFieldSetter(field, set_To_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_To_1, AssignFromStack_To_1);
            field = type.GetField("X", flag);
            app.RegisterCLRFieldGetter(field, get_X_2);
            app.RegisterCLRFieldSetter(field, set_X_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_X_2, AssignFromStack_X_2);
            field = type.GetField("Y", flag);
            app.RegisterCLRFieldGetter(field, get_Y_3);
            app.RegisterCLRFieldSetter(field, set_Y_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Y_3, AssignFromStack_Y_3);


        }


        static object get_Key_0(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportVO)o).Key;
        }

        /// <summary>
        /// Widens the byte Key to int, stores it in the slot at __ret tagged as Integer, and
        /// returns the slot above it so the caller sees one value pushed; for example, Key 7 leaves
        /// Value 7 and returns __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_Key_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportVO)o).Key;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing requires v to be a boxed byte exactly; a boxed int here throws
        /// InvalidCastException instead of converting.
        /// </summary>
        static void set_Key_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportVO)o).Key = (System.Byte)v;
        }
        /// <summary>
        /// Reads the slot's int Value and narrows it with a cast that, in the default unchecked
        /// context, keeps only the low 8 bits, so 300 stores 44 and -1 stores 255; the pointer is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Key_0(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Byte @value = (byte)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TeleportVO)o).Key = value;
            return ptr_of_this_method;
        }

        static object get_To_1(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportVO)o).To;
        }

        /// <summary>
        /// To, X and Y are int fields, so their stack forms copy to and from the slot's Value with
        /// no widening or narrowing.
        /// </summary>
        static StackObject* CopyToStack_To_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportVO)o).To;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_To_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportVO)o).To = (System.Int32)v;
        }
        static StackObject* AssignFromStack_To_1(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No cast is needed because the slot's Value is already an int.
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TeleportVO)o).To = value;
            return ptr_of_this_method;
        }

        static object get_X_2(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportVO)o).X;
        }

        static StackObject* CopyToStack_X_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportVO)o).X;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The (System.Int32) unbox means v must be a boxed int; a boxed byte or long throws.
        /// </summary>
        static void set_X_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportVO)o).X = (System.Int32)v;
        }
        static StackObject* AssignFromStack_X_2(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TeleportVO)o).X = value;
            return ptr_of_this_method;
        }

        static object get_Y_3(ref object o)
        {
            return ((AldaRix.GameLogic.TeleportVO)o).Y;
        }

        /// <summary>
        /// Same pattern as X: Y is written as an Integer-tagged Value and the next slot is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_Y_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TeleportVO)o).Y;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Y_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.TeleportVO)o).Y = (System.Int32)v;
        }
        /// <summary>
        /// Assigns Y straight from the slot's int Value, returning the same pointer.
        /// </summary>
        static StackObject* AssignFromStack_Y_3(ref object o, ILIntepreter __intp,StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TeleportVO)o).Y = value;
            return ptr_of_this_method;
        }



    }
}
