/*
 * Exposes CrystalMessageVO's Message property, its IfDouble bool field and its CrystalIcon string
 * field to interpreted script code through registered stubs rather than reflection. Register binds
 * each member once. The property stub swaps the instance on the stack for the result. Each field
 * has a boxed getter and setter pair, plus a pair that reads or writes the interpreter stack
 * directly. The bool travels on the stack as an Integer of 1 or 0. The string goes through the
 * managed object list, because an object cannot be held in a StackObject's int Value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal class AldaRix_GameLogic_CrystalMessageVO_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.CrystalMessageVO);

            args = new Type[]{};
            // The empty argument array picks the parameterless getter that the compiler emits for
            // the Message property.
            method = type.GetMethod("get_Message", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Message_0);

            field = type.GetField("IfDouble", flag);
            app.RegisterCLRFieldGetter(field, get_IfDouble_0);
            app.RegisterCLRFieldSetter(field, set_IfDouble_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IfDouble_0, AssignFromStack_IfDouble_0);
            field = type.GetField("CrystalIcon", flag);
            app.RegisterCLRFieldGetter(field, get_CrystalIcon_1);
            app.RegisterCLRFieldSetter(field, set_CrystalIcon_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CrystalIcon_1, AssignFromStack_CrystalIcon_1);


        }


        /// <summary>
        /// Same layout as any one-argument instance call: the instance at esp-1 is freed, and the
        /// Message value is pushed into that slot.
        /// </summary>
        static unsafe StackObject* get_Message_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.CrystalMessageVO instance_of_this_method = (global::AldaRix.GameLogic.CrystalMessageVO)typeof(global::AldaRix.GameLogic.CrystalMessageVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Message;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static object get_IfDouble_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalMessageVO)o).IfDouble;
        }

        /// <summary>
        /// true is written as 1 and false as 0, tagged Integer, which is how the interpreter keeps
        /// bools on its stack.
        /// </summary>
        static unsafe StackObject* CopyToStack_IfDouble_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalMessageVO)o).IfDouble;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The cast only unboxes a bool; any other boxed type throws InvalidCastException.
        /// </summary>
        static void set_IfDouble_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalMessageVO)o).IfDouble = (bool)v;
        }

        /// <summary>
        /// Only a Value of exactly 1 reads as true; 0 or any other number, such as 2, yields false.
        /// </summary>
        static unsafe StackObject* AssignFromStack_IfDouble_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            bool @IfDouble = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.CrystalMessageVO)o).IfDouble = IfDouble;

            return ptr_of_this_method;
        }

        static object get_CrystalIcon_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.CrystalMessageVO)o).CrystalIcon;
        }

        /// <summary>
        /// The string cannot fit in the slot's int Value, so PushObject keeps it in __mStack and
        /// the slot refers to it.
        /// </summary>
        static unsafe StackObject* CopyToStack_CrystalIcon_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CrystalMessageVO)o).CrystalIcon;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_CrystalIcon_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CrystalMessageVO)o).CrystalIcon = (string)v;
        }

        /// <summary>
        /// ToObject fetches the object the slot refers to, and CheckCLRTypes converts it to the CLR
        /// string before it is assigned.
        /// </summary>
        static unsafe StackObject* AssignFromStack_CrystalIcon_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            string @CrystalIcon = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CrystalMessageVO)o).CrystalIcon = CrystalIcon;

            return ptr_of_this_method;
        }



    }
}
