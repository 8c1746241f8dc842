/*
 * Binds the three public fields of Server.Data.SCFairyChangeName for ILRuntime-interpreted code:
 * ErrorCode and FairyID as ints, and NewName as a string. Register stores, for each field, a boxed
 * getter and setter along with a stack copy and assign pair in the AppDomain. The int fields are
 * read and written directly in StackObject slots, while the string moves through the managed stack
 * list because it is a reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCFairyChangeName_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance and Static are both included, so GetField matches a public field of either
            // kind, but only if the field is declared on SCFairyChangeName itself.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCFairyChangeName);

            // The same FieldInfo is used as the key for the getter, the setter and the stack pair,
            // so all three paths reach the same field.
            field = type.GetField("ErrorCode", flag);
            app.RegisterCLRFieldGetter(field, get_ErrorCode_0);
            app.RegisterCLRFieldSetter(field, set_ErrorCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ErrorCode_0, AssignFromStack_ErrorCode_0);
            field = type.GetField("FairyID", flag);
            app.RegisterCLRFieldGetter(field, get_FairyID_1);
            app.RegisterCLRFieldSetter(field, set_FairyID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_FairyID_1, AssignFromStack_FairyID_1);
            field = type.GetField("NewName", flag);
            app.RegisterCLRFieldGetter(field, get_NewName_2);
            app.RegisterCLRFieldSetter(field, set_NewName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NewName_2, AssignFromStack_NewName_2);


        }



        static object get_ErrorCode_0(ref object o)
        {
            return ((global::Server.Data.SCFairyChangeName)o).ErrorCode;
        }
        static StackObject* CopyToStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // This stack path avoids boxing: the int and its Integer tag go straight into the slot
            // at __ret, and __ret + 1 marks where the next value goes.
            int result_of_this_method = ((global::Server.Data.SCFairyChangeName)o).ErrorCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// (int)v is an unboxing cast, so v must be a boxed int; a boxed long such as 5L throws
        /// InvalidCastException, and a null v throws NullReferenceException.
        /// </summary>
        static void set_ErrorCode_0(ref object o, object v)
        {
            ((global::Server.Data.SCFairyChangeName)o).ErrorCode = (int)v;
        }
        static StackObject* AssignFromStack_ErrorCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The assign path reads the int from the slot's Value and returns the same pointer
            // without advancing it.
            int @value = ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyChangeName)o).ErrorCode = value;
            return ptr_of_this_method;
        }

        static object get_FairyID_1(ref object o)
        {
            return ((global::Server.Data.SCFairyChangeName)o).FairyID;
        }
        static StackObject* CopyToStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // FairyID uses the same direct Integer-slot write as ErrorCode, filling one slot.
            int result_of_this_method = ((global::Server.Data.SCFairyChangeName)o).FairyID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_FairyID_1(ref object o, object v)
        {
            ((global::Server.Data.SCFairyChangeName)o).FairyID = (int)v;
        }
        static StackObject* AssignFromStack_FairyID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with ErrorCode, the int is read from the slot's Value, written into FairyID, and
            // the pointer is returned unchanged.
            int @value = ptr_of_this_method->Value;

            ((global::Server.Data.SCFairyChangeName)o).FairyID = value;
            return ptr_of_this_method;
        }

        static object get_NewName_2(ref object o)
        {
            return ((global::Server.Data.SCFairyChangeName)o).NewName;
        }
        static StackObject* CopyToStack_NewName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // A string is a reference, so PushObject places it in __mStack rather than in the
            // unmanaged slot, and then returns the next slot.
            string result_of_this_method = ((global::Server.Data.SCFairyChangeName)o).NewName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_NewName_2(ref object o, object v)
        {
            ((global::Server.Data.SCFairyChangeName)o).NewName = (string)v;
        }
        static StackObject* AssignFromStack_NewName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is turned back into an object and checked against string before the cast; a
            // null name passes through as null.
            string @value = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((global::Server.Data.SCFairyChangeName)o).NewName = value;
            return ptr_of_this_method;
        }


    }
}
