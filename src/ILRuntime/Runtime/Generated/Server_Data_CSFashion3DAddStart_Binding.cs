/*
 * Lets ILRuntime scripts read, write and construct Server.Data.CSFashion3DAddStart, whose one
 * bound field is the public int Fashion3DID. Register looks the field up by reflection and gives
 * the AppDomain a boxed getter and setter. It also gives the domain a CopyToStack/AssignFromStack
 * pair that moves the int directly between an interpreter stack slot and the field. Ctor_0 stands
 * in for the parameterless constructor and pushes the new object.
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
    unsafe class Server_Data_CSFashion3DAddStart_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.CSFashion3DAddStart);
            field = type.GetField("Fashion3DID", flag);
            app.RegisterCLRFieldGetter(field, get_Fashion3DID_0);
            app.RegisterCLRFieldSetter(field, set_Fashion3DID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Fashion3DID_0, AssignFromStack_Fashion3DID_0);

            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static object get_Fashion3DID_0(ref object o)
        {
            return ((Server.Data.CSFashion3DAddStart)o).Fashion3DID;
        }
        /// <summary>
        /// Marks the slot at __ret as Integer, stores the field in Value and returns __ret + 1, the
        /// slot just past the pushed value.
        /// </summary>
        static StackObject* CopyToStack_Fashion3DID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.CSFashion3DAddStart)o).Fashion3DID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast unboxes, so v must be a boxed Int32. A boxed short or long throws
        /// InvalidCastException rather than converting.
        /// </summary>
        static void set_Fashion3DID_0(ref object o, object v)
        {
            ((Server.Data.CSFashion3DAddStart)o).Fashion3DID = (System.Int32)v;
        }
        /// <summary>
        /// Reads Value as the int without checking the slot's ObjectType. It returns the pointer
        /// unchanged, so the caller handles the stack.
        /// </summary>
        static StackObject* AssignFromStack_Fashion3DID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Fashion3DID = (System.Int32)ptr_of_this_method->Value;
            ((Server.Data.CSFashion3DAddStart)o).Fashion3DID = Fashion3DID;
            return ptr_of_this_method;
        }


        /// <summary>
        /// No arguments are taken, so Minus(__esp, 0) leaves __ret at __esp. The new instance is
        /// pushed into that slot, and the returned pointer is the new stack top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new Server.Data.CSFashion3DAddStart();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
