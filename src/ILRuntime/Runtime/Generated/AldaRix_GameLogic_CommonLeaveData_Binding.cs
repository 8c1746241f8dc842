/*
 * Registers fast-path bindings with an ILRuntime AppDomain so that interpreted scripts can read
 * and write the five public fields of CommonLeaveData and call its parameterless constructor
 * without going through reflection. Each field gets two pairs of accessors. The boxed getter and
 * setter work on plain objects. The CopyToStack and AssignFromStack pair moves the value directly
 * between the instance and an interpreter stack slot. Reference types travel through the
 * managed-object list `__mStack`, while the bool is written straight into the slot as an integer.
 * The redirections only apply to script code run after Register has been called on the domain.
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
    unsafe partial class AldaRix_GameLogic_CommonLeaveData_Binding
    {
        /// <summary>
        /// Looks up each member by its exact name string, so renaming a field in CommonLeaveData
        /// makes GetField return null here. The getter, setter and stack pair registered for a
        /// field must all refer to that same field.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on CommonLeaveData itself, so a
            // field inherited from a base type would not be found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.CommonLeaveData);

            field = type.GetField("m_CountdownTime", flag);
            app.RegisterCLRFieldGetter(field, get_m_CountdownTime_0);
            app.RegisterCLRFieldSetter(field, set_m_CountdownTime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_CountdownTime_0, AssignFromStack_m_CountdownTime_0);
            field = type.GetField("m_MiddleText", flag);
            app.RegisterCLRFieldGetter(field, get_m_MiddleText_1);
            app.RegisterCLRFieldSetter(field, set_m_MiddleText_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_MiddleText_1, AssignFromStack_m_MiddleText_1);
            field = type.GetField("m_LeaveAction", flag);
            app.RegisterCLRFieldGetter(field, get_m_LeaveAction_2);
            app.RegisterCLRFieldSetter(field, set_m_LeaveAction_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_LeaveAction_2, AssignFromStack_m_LeaveAction_2);
            field = type.GetField("m_ShowMiddleText", flag);
            app.RegisterCLRFieldGetter(field, get_m_ShowMiddleText_3);
            app.RegisterCLRFieldSetter(field, set_m_ShowMiddleText_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ShowMiddleText_3, AssignFromStack_m_ShowMiddleText_3);
            field = type.GetField("m_CountdownOverAction", flag);
            app.RegisterCLRFieldGetter(field, get_m_CountdownOverAction_4);
            app.RegisterCLRFieldSetter(field, set_m_CountdownOverAction_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_CountdownOverAction_4, AssignFromStack_m_CountdownOverAction_4);

            // An empty argument list selects the public parameterless constructor, so `new
            // CommonLeaveData()` in script is routed to Ctor_0.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        /// <summary>
        /// Returns the long boxed as object, and the setter below expects the same boxed form back.
        /// </summary>
        static object get_m_CountdownTime_0(ref object o)
        {
            return ((AldaRix.GameLogic.CommonLeaveData)o).m_CountdownTime;
        }
        /// <summary>
        /// The value must be a boxed long: a boxed int fails this unboxing cast with
        /// InvalidCastException.
        /// </summary>
        static void set_m_CountdownTime_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.CommonLeaveData)o).m_CountdownTime = (System.Int64)v;
        }

        static object get_m_MiddleText_1(ref object o)
        {
            return ((AldaRix.GameLogic.CommonLeaveData)o).m_MiddleText;
        }
        /// <summary>
        /// Pushes the string reference through PushObject at `__ret` and returns the slot pointer
        /// that PushObject hands back for the interpreter to continue from.
        /// </summary>
        static StackObject* CopyToStack_m_MiddleText_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CommonLeaveData)o).m_MiddleText;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_MiddleText_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.CommonLeaveData)o).m_MiddleText = (System.String)v;
        }
        /// <summary>
        /// Reads the object held in the slot, converts it to the CLR type, and assigns it to the
        /// field. It returns the same pointer, so it does not advance the stack itself.
        /// </summary>
        static StackObject* AssignFromStack_m_MiddleText_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes turns the interpreter-side representation into the CLR type before the
            // cast; a null slot yields a null string.
            System.String @_m_MiddleText = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CommonLeaveData)o).m_MiddleText = @_m_MiddleText;
            return ptr_of_this_method;
        }

        static object get_m_LeaveAction_2(ref object o)
        {
            return ((AldaRix.GameLogic.CommonLeaveData)o).m_LeaveAction;
        }
        static StackObject* CopyToStack_m_LeaveAction_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CommonLeaveData)o).m_LeaveAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_LeaveAction_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.CommonLeaveData)o).m_LeaveAction = (System.Action)v;
        }
        static StackObject* AssignFromStack_m_LeaveAction_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // A delegate created in script has to be turned into a real System.Action by
            // CheckCLRTypes before it can be stored in the CLR field.
            System.Action @_m_LeaveAction = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CommonLeaveData)o).m_LeaveAction = @_m_LeaveAction;
            return ptr_of_this_method;
        }

        static object get_m_ShowMiddleText_3(ref object o)
        {
            return ((AldaRix.GameLogic.CommonLeaveData)o).m_ShowMiddleText;
        }
        /// <summary>
        /// The bool takes no managed-stack entry: it is written into the slot as Integer 1 or 0,
        /// and the pointer moves past that one slot.
        /// </summary>
        static StackObject* CopyToStack_m_ShowMiddleText_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CommonLeaveData)o).m_ShowMiddleText;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static void set_m_ShowMiddleText_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.CommonLeaveData)o).m_ShowMiddleText = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_m_ShowMiddleText_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only the exact value 1 reads as true; any other integer, such as 2, is stored as
            // false.
            System.Boolean @_m_ShowMiddleText = ptr_of_this_method->Value == 1;

            ((AldaRix.GameLogic.CommonLeaveData)o).m_ShowMiddleText = @_m_ShowMiddleText;
            return ptr_of_this_method;
        }

        static object get_m_CountdownOverAction_4(ref object o)
        {
            return ((AldaRix.GameLogic.CommonLeaveData)o).m_CountdownOverAction;
        }
        static StackObject* CopyToStack_m_CountdownOverAction_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.CommonLeaveData)o).m_CountdownOverAction;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_CountdownOverAction_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.CommonLeaveData)o).m_CountdownOverAction = (System.Action)v;
        }
        static StackObject* AssignFromStack_m_CountdownOverAction_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Action @_m_CountdownOverAction = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((AldaRix.GameLogic.CommonLeaveData)o).m_CountdownOverAction = @_m_CountdownOverAction;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) leaves the result slot at the
        /// current top and the new instance is pushed there. The isNewObj flag is not consulted.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new AldaRix.GameLogic.CommonLeaveData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// Stack pair for the long field, which pushes its value through the generic PushObject
        /// instead of writing an integer slot as the bool accessor does.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_m_CountdownTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CommonLeaveData)o).m_CountdownTime;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_m_CountdownTime_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The static-call form of CheckCLRTypes does the same conversion as the extension form
            // used above, followed by an unboxing cast to long.
            long @m_CountdownTime = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.CommonLeaveData)o).m_CountdownTime = @m_CountdownTime;
            return ptr_of_this_method;
        }
    }
}
