/*
 * Exposes Server.Data.CSFairyStarUp to interpreted code, covering its int FairyID field and its
 * parameterless constructor. Register installs a boxed getter and setter for general access and a
 * stack pair that passes FairyID through a StackObject slot. It also routes the constructor to
 * Ctor_0. The int travels inline in the slot's Value, while the object made by Ctor_0 goes onto
 * the interpreter stack through PushObject.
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
    unsafe class Server_Data_CSFairyStarUp_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyStarUp);
            // Field and constructor lookups both require public members declared on CSFairyStarUp,
            // not ones from a base type.
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_0);
            app.RegisterCLRFieldSetter(field, set_FairyID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_0, AssignFromStack_FairyID_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_FairyID_0(ref object o)
        {
            return ((Server.Data.CSFairyStarUp)o).FairyID;
        }
        static StackObject* CopyToStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyStarUp)o).FairyID;
            // FairyID 15 becomes Value 15 with ObjectType Integer, read directly by the
            // interpreter.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Exactly one slot is produced, so the caller continues one past __ret.
            return __ret + 1;
        }
        /// <summary>
        /// The setter unboxes v, so only a boxed int is accepted; other types throw
        /// InvalidCastException.
        /// </summary>
        static void set_FairyID_0(ref object o, object v)
        {
            ((Server.Data.CSFairyStarUp)o).FairyID = (int)v;
        }
        static StackObject* AssignFromStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyStarUp)o).FairyID = __v1;
            // The slot is only read, so the pointer is returned unchanged.
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // No arguments are popped for this constructor, so the result is written at the
            // current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSFairyStarUp();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
