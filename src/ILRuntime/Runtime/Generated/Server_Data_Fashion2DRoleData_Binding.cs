/*
 * Lets interpreted script code read, write and construct Server.Data.Fashion2DRoleData objects by
 * binding its four int fields and its parameterless constructor to native delegates. Register
 * looks each member up by reflection and hands the delegates to the AppDomain, so it must run
 * before script code touches this type. Each field gets two routes: a boxed getter and setter that
 * take plain objects, and a stack pair that copies the int straight into or out of an interpreter
 * stack slot. The constructor redirection builds the object natively and pushes it for the
 * interpreter.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_Fashion2DRoleData_Binding
    {
        /// <summary>
        /// Called with the AppDomain; each field is registered three times in a row (getter,
        /// setter, then stack binding), all keyed by the same FieldInfo.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly plus Public means only public members declared on this type itself are
            // found; an inherited or non-public field would make GetField return null.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(Server.Data.Fashion2DRoleData);

            field = type.GetField("HeadIcon", flag);
            app.RegisterCLRFieldGetter(field, get_HeadIcon_0);
            app.RegisterCLRFieldSetter(field, set_HeadIcon_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeadIcon_0, AssignFromStack_HeadIcon_0);
            field = type.GetField("HeadBack", flag);
            app.RegisterCLRFieldGetter(field, get_HeadBack_1);
            app.RegisterCLRFieldSetter(field, set_HeadBack_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_HeadBack_1, AssignFromStack_HeadBack_1);
            field = type.GetField("PopBack", flag);
            app.RegisterCLRFieldGetter(field, get_PopBack_2);
            app.RegisterCLRFieldSetter(field, set_PopBack_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_PopBack_2, AssignFromStack_PopBack_2);
            field = type.GetField("Symbol", flag);
            app.RegisterCLRFieldGetter(field, get_Symbol_3);
            app.RegisterCLRFieldSetter(field, set_Symbol_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Symbol_3, AssignFromStack_Symbol_3);


            // An empty type array makes GetConstructor pick the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Boxes the int field into an object for callers that work with plain objects rather than
        /// stack slots.
        /// </summary>
        static object get_HeadIcon_0(ref object o)
        {
            return ((Server.Data.Fashion2DRoleData)o).HeadIcon;
        }

        /// <summary>
        /// Writes the field into the slot at __ret tagged as Integer, so no managed object is
        /// allocated, and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_HeadIcon_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.Fashion2DRoleData)o).HeadIcon;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One slot is consumed, so the returned pointer is __ret plus one.
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes v as an int; a null or differently boxed value throws before the field changes.
        /// </summary>
        static void set_HeadIcon_0(ref object o, object v)
        {
            ((Server.Data.Fashion2DRoleData)o).HeadIcon = (System.Int32)v;
        }

        /// <summary>
        /// Reads the int held in the slot at ptr_of_this_method and stores it in the field; it
        /// returns the same pointer and leaves stack cleanup to its caller.
        /// </summary>
        static StackObject* AssignFromStack_HeadIcon_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HeadIcon = ptr_of_this_method->Value;
            ((Server.Data.Fashion2DRoleData)o).HeadIcon = @HeadIcon;
            return ptr_of_this_method;
        }

        /// <summary>
        /// HeadBack, PopBack and Symbol use the same four accessors as HeadIcon, differing only in
        /// the field they touch.
        /// </summary>
        static object get_HeadBack_1(ref object o)
        {
            return ((Server.Data.Fashion2DRoleData)o).HeadBack;
        }

        static StackObject* CopyToStack_HeadBack_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.Fashion2DRoleData)o).HeadBack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_HeadBack_1(ref object o, object v)
        {
            ((Server.Data.Fashion2DRoleData)o).HeadBack = (System.Int32)v;
        }

        static StackObject* AssignFromStack_HeadBack_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HeadBack = ptr_of_this_method->Value;
            ((Server.Data.Fashion2DRoleData)o).HeadBack = @HeadBack;
            return ptr_of_this_method;
        }

        static object get_PopBack_2(ref object o)
        {
            return ((Server.Data.Fashion2DRoleData)o).PopBack;
        }

        static StackObject* CopyToStack_PopBack_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.Fashion2DRoleData)o).PopBack;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PopBack_2(ref object o, object v)
        {
            ((Server.Data.Fashion2DRoleData)o).PopBack = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PopBack_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PopBack = ptr_of_this_method->Value;
            ((Server.Data.Fashion2DRoleData)o).PopBack = @PopBack;
            return ptr_of_this_method;
        }

        static object get_Symbol_3(ref object o)
        {
            return ((Server.Data.Fashion2DRoleData)o).Symbol;
        }

        static StackObject* CopyToStack_Symbol_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((Server.Data.Fashion2DRoleData)o).Symbol;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Symbol_3(ref object o, object v)
        {
            ((Server.Data.Fashion2DRoleData)o).Symbol = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Symbol_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Symbol = ptr_of_this_method->Value;
            ((Server.Data.Fashion2DRoleData)o).Symbol = @Symbol;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Runs instead of the interpreter's call to the parameterless constructor: it creates the
        /// object natively and pushes it as the call's result.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With zero arguments to pop, the result slot is __esp itself.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new Server.Data.Fashion2DRoleData();
            // PushObject keeps the new reference in __mStack and returns the slot after the one it
            // filled.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
