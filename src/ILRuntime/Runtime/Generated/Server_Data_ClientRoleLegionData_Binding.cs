/*
 * Lets the ILRuntime interpreter read and write the two public int fields of
 * Server.Data.ClientRoleLegionData and create instances through its parameterless constructor.
 * Register gives each field a boxed getter and setter, plus a pair that copies the int directly to
 * and from an Integer-typed StackObject slot. It then redirects the constructor to Ctor_0, which
 * builds the object in managed code and pushes it onto the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_ClientRoleLegionData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.ClientRoleLegionData);

            field = type.GetField("LegionID", flag);
            app.RegisterCLRFieldGetter(field, get_LegionID_0);
            app.RegisterCLRFieldSetter(field, set_LegionID_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionID_0, AssignFromStack_LegionID_0);
            field = type.GetField("LegionZhiWu", flag);
            app.RegisterCLRFieldGetter(field, get_LegionZhiWu_1);
            app.RegisterCLRFieldSetter(field, set_LegionZhiWu_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_LegionZhiWu_1, AssignFromStack_LegionZhiWu_1);


            // An empty Type array selects the public parameterless instance constructor. The
            // resulting MethodBase is the key for the redirection to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_LegionID_0(ref object o)
        {
            return ((Server.Data.ClientRoleLegionData)o).LegionID;
        }

        /// <summary>
        /// Writes LegionID into the slot at __ret as an Integer with the number in Value, and
        /// returns __ret + 1 as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_LegionID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ClientRoleLegionData)o).LegionID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast requires v to be a boxed Int32; a boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_LegionID_0(ref object o, object v)
        {
            ((Server.Data.ClientRoleLegionData)o).LegionID = (System.Int32)v;
        }
        /// <summary>
        /// Copies the slot's 32-bit Value into LegionID as is and returns ptr_of_this_method
        /// without advancing it.
        /// </summary>
        static StackObject* AssignFromStack_LegionID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ClientRoleLegionData)o).LegionID = value;
            return ptr_of_this_method;
        }
        static object get_LegionZhiWu_1(ref object o)
        {
            return ((Server.Data.ClientRoleLegionData)o).LegionZhiWu;
        }

        static StackObject* CopyToStack_LegionZhiWu_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((Server.Data.ClientRoleLegionData)o).LegionZhiWu;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// LegionZhiWu follows the same rule as LegionID: v must be exactly a boxed Int32.
        /// </summary>
        static void set_LegionZhiWu_1(ref object o, object v)
        {
            ((Server.Data.ClientRoleLegionData)o).LegionZhiWu = (System.Int32)v;
        }
        /// <summary>
        /// Mirrors the LegionID assign: the slot's int is stored into LegionZhiWu with no
        /// conversion, and the pointer comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_LegionZhiWu_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @value = ptr_of_this_method->Value;
            ((Server.Data.ClientRoleLegionData)o).LegionZhiWu = value;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) yields __esp itself, and the new
        /// instance is written into the slot at the current stack top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 0);
            Server.Data.ClientRoleLegionData result_of_this_method = new Server.Data.ClientRoleLegionData();

            // The pointer returned by PushObject is returned to the caller as the stack position
            // after the new object.
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method, false);
        }



    }
}
