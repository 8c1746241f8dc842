/*
 * Exposes the two int fields and the parameterless constructor of CSSuitActive to
 * ILRuntime-interpreted code through registered delegates rather than reflection. Register must
 * run on the AppDomain before interpreted code touches the type. It gives each field a boxed
 * getter and setter plus a stack-level copy and assign pair, and redirects the constructor to
 * Ctor_0. The stack pair moves the int straight through a StackObject slot, while the getter and
 * setter box and unbox it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Server.Data;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal class Server_Data_CSSuitActive_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // DeclaredOnly limits the lookups to members declared on CSSuitActive itself, so
            // inherited members are not matched.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(CSSuitActive);

            field = type.GetField("SuitType", flag);
            app.RegisterCLRFieldGetter(field, get_SuitType_0);
            app.RegisterCLRFieldSetter(field, set_SuitType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitType_0, AssignFromStack_SuitType_0);

            field = type.GetField("SuitID", flag);
            app.RegisterCLRFieldGetter(field, get_SuitID_1);
            app.RegisterCLRFieldSetter(field, set_SuitID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SuitID_1, AssignFromStack_SuitID_1);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static object get_SuitType_0(ref object o)
        {
            return ((CSSuitActive)o).SuitType;
        }

        /// <summary>
        /// Writes the int into the slot at __ret, tagged as Integer, and returns __ret + 1, the
        /// next free slot, so exactly one value is pushed.
        /// </summary>
        private static unsafe StackObject* CopyToStack_SuitType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((CSSuitActive)o).SuitType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed int; a boxed long or any other type throws
        /// InvalidCastException instead of converting.
        /// </summary>
        private static void set_SuitType_0(ref object o, object v)
        {
            ((CSSuitActive)o).SuitType = (int)v;
        }

        /// <summary>
        /// Reads the int from the slot without moving the stack pointer and returns the same
        /// pointer, leaving any release of the slot to the caller.
        /// </summary>
        private static unsafe StackObject* AssignFromStack_SuitType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((CSSuitActive)o).SuitType = value;
            return ptr_of_this_method;
        }

        private static object get_SuitID_1(ref object o)
        {
            return ((CSSuitActive)o).SuitID;
        }

        private static unsafe StackObject* CopyToStack_SuitID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int result = ((CSSuitActive)o).SuitID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result;
            return __ret + 1;
        }

        private static void set_SuitID_1(ref object o, object v)
        {
            ((CSSuitActive)o).SuitID = (int)v;
        }

        private static unsafe StackObject* AssignFromStack_SuitID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            int value = ptr_of_this_method->Value;
            ((CSSuitActive)o).SuitID = value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The constructor takes no arguments, so Minus by 0 leaves the pointer at the stack top
        /// and the new instance is pushed there; the returned pointer is one past it.
        /// </summary>
        private static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            CSSuitActive instance = new CSSuitActive();
            return ILIntepreter.PushObject(__ret, __mStack, instance, false);
        }
    }
}
