/*
 * Binds Server.Data.CSFairyReset for the interpreter, exposing its int FairyID field and its
 * parameterless constructor. Register gives the AppDomain a boxed getter and setter plus a
 * stack-level copy and assign pair for FairyID, and redirects the constructor to Ctor_0. The stack
 * pair keeps FairyID inline in a StackObject slot. Ctor_0 builds the object natively and pushes it
 * onto the interpreter stack, which holds it in the managed object list.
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
    unsafe class Server_Data_CSFairyReset_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyReset);
            // The lookup succeeds only for a public FairyID declared on CSFairyReset itself.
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
            return ((Server.Data.CSFairyReset)o).FairyID;
        }
        static StackObject* CopyToStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyReset)o).FairyID;
            // FairyID 9 ends up as ObjectType Integer with Value 9, stored without any
            // managed-list entry.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // The next free slot is returned so further pushes do not overwrite this value.
            return __ret + 1;
        }
        /// <summary>
        /// Passing anything other than a boxed int here makes the cast throw InvalidCastException.
        /// </summary>
        static void set_FairyID_0(ref object o, object v)
        {
            ((Server.Data.CSFairyReset)o).FairyID = (int)v;
        }
        static StackObject* AssignFromStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyReset)o).FairyID = __v1;
            // Assignment pops nothing, so the incoming pointer is handed back.
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A parameterless constructor consumes zero slots, so __ret is simply the current
            // stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSFairyReset();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
