/*
 * Lets the ILRuntime interpreter reach the tabId field and the parameterless constructor of
 * Server.Data.CSGetAchievementParentTabInfo through direct static handlers instead of reflection
 * on each access. Register must run on the AppDomain before interpreted code uses the type. The
 * getter and setter work on boxed values, while the stack pair reads and writes interpreter
 * StackObject slots directly as integers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_CSGetAchievementParentTabInfo_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to members declared on this type itself, not
            // inherited ones.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSGetAchievementParentTabInfo);


            field = type.GetField("tabId", flag);
            app.RegisterCLRFieldGetter(field, get_tabId_0);
            app.RegisterCLRFieldSetter(field, set_tabId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_tabId_0, AssignFromStack_tabId_0);



            args = new Type[]{};
            // An empty argument Type array selects the parameterless constructor.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_tabId_0(ref object o)
        {
            return ((Server.Data.CSGetAchievementParentTabInfo)o).tabId;
        }
        static StackObject* CopyToStack_tabId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSGetAchievementParentTabInfo)o).tabId;
            // The field's int is stored in the slot's Value under the Integer tag, and returning
            // __ret + 1 moves past the single slot written.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_tabId_0(ref object o, object v)
        {
            ((Server.Data.CSGetAchievementParentTabInfo)o).tabId = (int)v;
        }
        static StackObject* AssignFromStack_tabId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is read as an int, so the slot is expected to carry an integer.
            int @tabId = ptr_of_this_method->Value;
            ((Server.Data.CSGetAchievementParentTabInfo)o).tabId = @tabId;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so subtracting zero leaves the result at the
            // current stack top.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSGetAchievementParentTabInfo();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }



    }
}
