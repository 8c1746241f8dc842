/*
 * Exposes Server.Data.CSGetAchievementAward to ILRuntime scripts: a public int field tabId, a
 * public List<int> field achievementId and the parameterless constructor. Register finds both
 * fields by reflection and gives the AppDomain a boxed getter and setter and a
 * CopyToStack/AssignFromStack pair for each. tabId moves through an Integer slot's Value. The list
 * is a reference, so it is pushed with PushObject and read back with StackObject.ToObject and
 * CheckCLRTypes. Ctor_0 creates the object natively and pushes it onto the interpreter stack.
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
    unsafe class Server_Data_CSGetAchievementAward_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the name lookups to fields declared on CSGetAchievementAward
            // itself. Instance and Static let either kind of field match.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSGetAchievementAward);
            field = type.GetField("tabId", flag);
            app.RegisterCLRFieldGetter(field, get_tabId_0);
            app.RegisterCLRFieldSetter(field, set_tabId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_tabId_0, AssignFromStack_tabId_0);
            field = type.GetField("achievementId", flag);
            app.RegisterCLRFieldGetter(field, get_achievementId_1);
            app.RegisterCLRFieldSetter(field, set_achievementId_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_achievementId_1, AssignFromStack_achievementId_1);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_tabId_0(ref object o)
        {
            return ((Server.Data.CSGetAchievementAward)o).tabId;
        }
        /// <summary>
        /// Writes tabId into the slot at __ret as an Integer and returns __ret + 1, the next free
        /// slot.
        /// </summary>
        static StackObject* CopyToStack_tabId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSGetAchievementAward)o).tabId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_tabId_0(ref object o, object v)
        {
            ((Server.Data.CSGetAchievementAward)o).tabId = (System.Int32)v;
        }
        /// <summary>
        /// Takes the slot's Value as the int directly, without checking ObjectType. It returns the
        /// same pointer, so the caller adjusts the stack.
        /// </summary>
        static StackObject* AssignFromStack_tabId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @tabId = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSGetAchievementAward)o).tabId = tabId;
            return ptr_of_this_method;
        }

        static object get_achievementId_1(ref object o)
        {
            return ((Server.Data.CSGetAchievementAward)o).achievementId;
        }
        /// <summary>
        /// The list cannot fit in an int Value, so it goes through PushObject, and the pointer that
        /// call returns is passed back as the new top.
        /// </summary>
        static StackObject* CopyToStack_achievementId_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSGetAchievementAward)o).achievementId;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a reference cast. A null v stores null in achievementId, while an object that is
        /// not a List&lt;int&gt; throws InvalidCastException.
        /// </summary>
        static void set_achievementId_1(ref object o, object v)
        {
            ((Server.Data.CSGetAchievementAward)o).achievementId = (System.Collections.Generic.List<System.Int32>)v;
        }
        static StackObject* AssignFromStack_achievementId_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches what the slot refers to, and CheckCLRTypes adapts it to List<int>
            // before the cast. A null result leaves the field null.
            System.Collections.Generic.List<System.Int32> @achievementId = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((Server.Data.CSGetAchievementAward)o).achievementId = achievementId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Minus(__esp, 0) pops no arguments, so the new instance is pushed at __esp. The pointer
        /// PushObject returns becomes the new top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.CSGetAchievementAward();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
