/*
 * Lets interpreted script code read and write the two int fields of
 * global::Server.Data.SCFairyLevelUpMoney, MoneyType and MoneyPrice, without going through
 * reflection on each access. Register looks up each public field and gives the app domain four
 * delegates for it. Two of them, a getter and a setter, work on boxed objects. The other two,
 * CopyToStack and AssignFromStack, move the int straight between the field and an interpreter
 * StackObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFairyLevelUpMoney_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to fields declared on SCFairyLevelUpMoney itself,
            // so inherited fields are not matched; Instance plus Static lets either kind of public
            // field be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyLevelUpMoney);

            field = type.GetField("MoneyType", flag);
            app.RegisterCLRFieldGetter(field, get_MoneyType_0);
            app.RegisterCLRFieldSetter(field, set_MoneyType_0);
            // The stack pair avoids boxing: the int lives in the slot's Value field, tagged as
            // Integer.
            app.RegisterCLRFieldBinding(field, CopyToStack_MoneyType_0, AssignFromStack_MoneyType_0);
            field = type.GetField("MoneyPrice", flag);
            app.RegisterCLRFieldGetter(field, get_MoneyPrice_1);
            app.RegisterCLRFieldSetter(field, set_MoneyPrice_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_MoneyPrice_1, AssignFromStack_MoneyPrice_1);


        }



        /// <summary>
        /// Returns the field boxed as object; o must hold an SCFairyLevelUpMoney or the cast
        /// throws.
        /// </summary>
        static object get_MoneyType_0(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyType;
        }
        static StackObject* CopyToStack_MoneyType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyType;
            // Tagging the slot Integer tells the interpreter to read Value as an int; for a
            // MoneyType of 5 the slot ends up as Integer with Value 5, and the pointer one past it
            // is returned as the next free slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int; a null or any other boxed type, even a numerically compatible
        /// long, fails to unbox and throws.
        /// </summary>
        static void set_MoneyType_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyType = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MoneyType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is expected to hold an int in Value; nothing here checks its ObjectType
            // before the cast.
            var @MoneyType = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyType = @MoneyType;
            // Returns the same slot pointer it was given.
            return ptr_of_this_method;
        }

        static object get_MoneyPrice_1(ref object o)
        {
            return ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyPrice;
        }
        /// <summary>
        /// Same int path as MoneyType, only the target field differs: a MoneyPrice of 300 becomes
        /// one Integer slot with Value 300.
        /// </summary>
        static StackObject* CopyToStack_MoneyPrice_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyPrice;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_MoneyPrice_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyPrice = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MoneyPrice_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @MoneyPrice = (int)ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyLevelUpMoney)o).MoneyPrice = @MoneyPrice;
            return ptr_of_this_method;
        }





    }
}
