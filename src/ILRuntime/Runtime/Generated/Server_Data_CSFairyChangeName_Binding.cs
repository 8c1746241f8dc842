/*
 * Exposes Server.Data.CSFairyChangeName to interpreted code, with bindings for its int FairyID
 * field, its string NewName field and its parameterless constructor. Register wires each field the
 * same way: a boxed getter and setter for general access, plus CopyToStack and AssignFromStack
 * delegates that work on interpreter stack slots directly. The two fields differ in how values
 * cross the stack. FairyID sits inline in the slot's Value. NewName, being a reference, is stored
 * in the managed object list __mStack, and the slot only refers to it.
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
    unsafe class Server_Data_CSFairyChangeName_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFairyChangeName);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_0);
            app.RegisterCLRFieldSetter(field, set_FairyID_0);
            // The trailing number in each delegate name is the field's position in registration
            // order, so FairyID uses _0 and NewName uses _1.
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_0, AssignFromStack_FairyID_0);
            field = type.GetField("NewName", flag);
            app.RegisterCLRFieldGetter(field, get_NewName_1);
            app.RegisterCLRFieldSetter(field, set_NewName_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewName_1, AssignFromStack_NewName_1);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_FairyID_0(ref object o)
        {
            return ((Server.Data.CSFairyChangeName)o).FairyID;
        }
        static StackObject* CopyToStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyChangeName)o).FairyID;
            // Ints need no managed storage; FairyID 12 becomes ObjectType Integer and Value 12 in
            // this slot.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_FairyID_0(ref object o, object v)
        {
            ((Server.Data.CSFairyChangeName)o).FairyID = (int)v;
        }
        static StackObject* AssignFromStack_FairyID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            var __v1 = ptr_of_this_method->Value;
            ((Server.Data.CSFairyChangeName)o).FairyID = __v1;
            return ptr_of_this_method;
        }
        static object get_NewName_1(ref object o)
        {
            return ((Server.Data.CSFairyChangeName)o).NewName;
        }
        static StackObject* CopyToStack_NewName_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFairyChangeName)o).NewName;
            // A string cannot sit inline in a slot, so PushObject places it in __mStack, points
            // the slot at it, and returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v casts to a null string without error; a non-string value throws
        /// InvalidCastException.
        /// </summary>
        static void set_NewName_1(ref object o, object v)
        {
            ((Server.Data.CSFairyChangeName)o).NewName = (System.String)v;
        }
        static StackObject* AssignFromStack_NewName_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            var domain = __intp.AppDomain;
            // ToObject rebuilds the object from the slot, using the domain and __mStack for
            // reference entries. CheckCLRTypes then converts it to a CLR value before the cast to
            // string.
            var __v1 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, domain, __mStack));
            ((Server.Data.CSFairyChangeName)o).NewName = __v1;
            return ptr_of_this_method;
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The constructor takes no arguments, so no slots are popped and the result lands at
            // the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.CSFairyChangeName();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }




    }
}
