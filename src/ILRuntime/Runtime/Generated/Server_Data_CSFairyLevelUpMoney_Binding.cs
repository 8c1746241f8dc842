/*
 * Binds Server.Data.CSFairyLevelUpMoney for interpreted code so scripts can construct it and use
 * its int Symbol field without reflective lookups on each access. Register supplies a boxed getter
 * and setter for object-based access, plus a stack pair that moves Symbol between the object and
 * an interpreter StackObject slot. It also redirects the parameterless constructor to Ctor_0.
 * Because Symbol is an int, both stack methods read and write the slot's Value directly and never
 * use __mStack.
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
    unsafe class Server_Data_CSFairyLevelUpMoney_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyLevelUpMoney);
            // GetField is given the same flags as the constructor lookup, so Symbol must be a
            // public field declared on CSFairyLevelUpMoney itself.
            field = type.GetField("Symbol", flag);
            app.RegisterCLRFieldGetter(field, get_Symbol_0);
            app.RegisterCLRFieldSetter(field, set_Symbol_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Symbol_0, AssignFromStack_Symbol_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_Symbol_0(ref object o)
        {
            return ((Server.Data.CSFairyLevelUpMoney)o).Symbol;
        }
        static StackObject* CopyToStack_Symbol_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyLevelUpMoney)o).Symbol;
            // Marking the slot Integer tells the interpreter the payload is the raw number in
            // Value; Symbol 3 gives Value 3.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot written means the next free slot is __ret + 1.
            return __ret + 1;
        }
        /// <summary>
        /// v arrives boxed and must hold an int; anything else fails the unboxing cast with
        /// InvalidCastException.
        /// </summary>
        static void set_Symbol_0(ref object o, object v)
        {
            ((Server.Data.CSFairyLevelUpMoney)o).Symbol = (int)v;
        }
        static StackObject* AssignFromStack_Symbol_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyLevelUpMoney)o).Symbol = __v1;
            // The slot is read in place, so no stack movement is reported back.
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Minus with 0 reflects that the constructor consumes no stack arguments.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSFairyLevelUpMoney();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
