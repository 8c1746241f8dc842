/*
 * Gives ILRuntime scripts access to Server.Data.CSFashion3DSelectSuit: its two public int fields
 * Fashion3DSuitid and Use, and its parameterless constructor. For each field, Register looks it up
 * by reflection and registers a boxed getter and setter for object-based access. It also registers
 * a CopyToStack/AssignFromStack pair for direct stack access. Both fields use the same
 * Integer-slot layout, so their values move between the field and a slot's Value without boxing.
 * Ctor_0 replaces the constructor and pushes the new object.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSFashion3DSelectSuit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means only fields declared on CSFashion3DSelectSuit itself match these
            // names, and inherited ones are not found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFashion3DSelectSuit);
            field = type.GetField("Fashion3DSuitid", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion3DSuitid_0);
            app.RegisterCLRFieldSetter(field, set_Fashion3DSuitid_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3DSuitid_0, AssignFromStack_Fashion3DSuitid_0);
            field = type.GetField("Use", flag);
            app.RegisterCLRFieldGetter(field, get_Use_1);
            app.RegisterCLRFieldSetter(field, set_Use_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_Use_1, AssignFromStack_Use_1);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_Fashion3DSuitid_0(ref object o)
        {
            return ((Server.Data.CSFashion3DSelectSuit)o).Fashion3DSuitid;
        }
        /// <summary>
        /// Tags the slot as Integer and copies the field into Value. It returns __ret + 1, so the
        /// caller's stack top sits just past the value.
        /// </summary>
        static StackObject* CopyToStack_Fashion3DSuitid_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFashion3DSelectSuit)o).Fashion3DSuitid;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_Fashion3DSuitid_0(ref object o, object v)
        {
            ((Server.Data.CSFashion3DSelectSuit)o).Fashion3DSuitid = (System.Int32)v;
        }
        /// <summary>
        /// Takes Value as the int without checking ObjectType. It returns the pointer unchanged,
        /// leaving stack adjustment to the caller.
        /// </summary>
        static StackObject* AssignFromStack_Fashion3DSuitid_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Fashion3DSuitid = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSFashion3DSelectSuit)o).Fashion3DSuitid = Fashion3DSuitid;
            return ptr_of_this_method;
        }

        static object get_Use_1(ref object o)
        {
            return ((Server.Data.CSFashion3DSelectSuit)o).Use;
        }
        static StackObject* CopyToStack_Use_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFashion3DSelectSuit)o).Use;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// This is an unboxing cast, so v must be a boxed Int32. Any other boxed type throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_Use_1(ref object o, object v)
        {
            ((Server.Data.CSFashion3DSelectSuit)o).Use = (System.Int32)v;
        }
        /// <summary>
        /// Works the same way as the Fashion3DSuitid pair: the slot's Value is taken as the int and
        /// the pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Use_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Use = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSFashion3DSelectSuit)o).Use = Use;
            return ptr_of_this_method;
        }


        /// <summary>
        /// With zero arguments, Minus(__esp, 0) is __esp, so the new instance is written to the
        /// current top. PushObject's result is the new top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.CSFashion3DSelectSuit();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
