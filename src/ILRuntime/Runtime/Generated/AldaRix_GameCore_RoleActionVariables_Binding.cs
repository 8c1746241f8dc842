/*
 * Gives interpreted code read and write access to six public fields of RoleActionVariables.
 * Register finds each field by name and gives the AppDomain four accessors for it: a boxed getter
 * and setter, and a pair that copies between the field and an interpreter stack slot. The bool
 * fields travel as Integer slots holding 1 or 0, and the int fields as the raw Integer value.
 * PhotoPercent, a float, goes through PushObject and CheckCLRTypes instead. Register must run on
 * the AppDomain before interpreted code touches these fields for these accessors to be used.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_RoleActionVariables_Binding
    {
        /// <summary>
        /// Field names are matched exactly, including case, so isTeacher keeps its lower-case
        /// spelling here.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only public fields declared on RoleActionVariables itself are found; inherited
            // fields are not.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.RoleActionVariables);

            // Each field below is registered with the same four calls, and the numeric suffix
            // pairs each field with its accessor methods.
            field = type.GetField("NeedExit", flag);
            app.RegisterCLRFieldGetter(field, get_NeedExit_0);
            app.RegisterCLRFieldSetter(field, set_NeedExit_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedExit_0, AssignFromStack_NeedExit_0);

            field = type.GetField("InteractionAnimID", flag);
            app.RegisterCLRFieldGetter(field, get_InteractionAnimID_1);
            app.RegisterCLRFieldSetter(field, set_InteractionAnimID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_InteractionAnimID_1, AssignFromStack_InteractionAnimID_1);

            field = type.GetField("PhotoInteractionAnimID", flag);
            app.RegisterCLRFieldGetter(field, get_PhotoInteractionAnimID_2);
            app.RegisterCLRFieldSetter(field, set_PhotoInteractionAnimID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_PhotoInteractionAnimID_2, AssignFromStack_PhotoInteractionAnimID_2);

            field = type.GetField("PhotoNeedExit", flag);
            app.RegisterCLRFieldGetter(field, get_PhotoNeedExit_3);
            app.RegisterCLRFieldSetter(field, set_PhotoNeedExit_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PhotoNeedExit_3, AssignFromStack_PhotoNeedExit_3);

            field = type.GetField("PhotoPercent", flag);
            app.RegisterCLRFieldGetter(field, get_PhotoPercent_4);
            app.RegisterCLRFieldSetter(field, set_PhotoPercent_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_PhotoPercent_4, AssignFromStack_PhotoPercent_4);

            field = type.GetField("isTeacher", flag);
            app.RegisterCLRFieldGetter(field, get_isTeacher_5);
            app.RegisterCLRFieldSetter(field, set_isTeacher_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_isTeacher_5, AssignFromStack_isTeacher_5);


        }



        /// <summary>
        /// o must hold a RoleActionVariables; the bool comes back boxed.
        /// </summary>
        static object get_NeedExit_0(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionVariables)o).NeedExit;
        }

        static StackObject* CopyToStack_NeedExit_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleActionVariables)o).NeedExit;
            // true is written as 1 and false as 0 in an Integer slot, and the pointer past it is
            // returned as the new top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed bool exactly; a boxed int 1 throws
        /// InvalidCastException.
        /// </summary>
        static void set_NeedExit_0(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionVariables)o).NeedExit = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_NeedExit_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a value of exactly 1 counts as true, so 0, 2 or -1 all become false.
            System.Boolean @NeedExit = ptr_of_this_method->Value == 1;

            ((AldaRix.GameCore.RoleActionVariables)o).NeedExit = @NeedExit;
            // Returns the slot pointer unchanged; this binder does not move the stack.
            return ptr_of_this_method;
        }

        static object get_InteractionAnimID_1(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionVariables)o).InteractionAnimID;
        }

        /// <summary>
        /// The int goes into Value as it is; for example, an ID of 42 becomes an Integer slot with
        /// Value 42.
        /// </summary>
        static StackObject* CopyToStack_InteractionAnimID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleActionVariables)o).InteractionAnimID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed int; a boxed long or short fails the unboxing cast.
        /// </summary>
        static void set_InteractionAnimID_1(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionVariables)o).InteractionAnimID = (System.Int32)v;
        }

        static StackObject* AssignFromStack_InteractionAnimID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value is taken as the int directly, with no type or range check on the slot.
            System.Int32 @InteractionAnimID = ptr_of_this_method->Value;

            ((AldaRix.GameCore.RoleActionVariables)o).InteractionAnimID = @InteractionAnimID;
            return ptr_of_this_method;
        }

        static object get_PhotoInteractionAnimID_2(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionVariables)o).PhotoInteractionAnimID;
        }

        /// <summary>
        /// Same encoding as InteractionAnimID: the int is stored in Value unchanged.
        /// </summary>
        static StackObject* CopyToStack_PhotoInteractionAnimID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleActionVariables)o).PhotoInteractionAnimID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Same unboxing rule as InteractionAnimID: v must be a boxed int.
        /// </summary>
        static void set_PhotoInteractionAnimID_2(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionVariables)o).PhotoInteractionAnimID = (System.Int32)v;
        }

        /// <summary>
        /// Same decoding as InteractionAnimID: the slot's Value becomes the field value.
        /// </summary>
        static StackObject* AssignFromStack_PhotoInteractionAnimID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PhotoInteractionAnimID = ptr_of_this_method->Value;

            ((AldaRix.GameCore.RoleActionVariables)o).PhotoInteractionAnimID = @PhotoInteractionAnimID;
            return ptr_of_this_method;
        }

        static object get_PhotoNeedExit_3(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionVariables)o).PhotoNeedExit;
        }

        /// <summary>
        /// Same encoding as NeedExit: 1 for true and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_PhotoNeedExit_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleActionVariables)o).PhotoNeedExit;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool, as for NeedExit.
        /// </summary>
        static void set_PhotoNeedExit_3(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionVariables)o).PhotoNeedExit = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_PhotoNeedExit_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with NeedExit, only exactly 1 reads as true.
            System.Boolean @PhotoNeedExit = ptr_of_this_method->Value == 1;

            ((AldaRix.GameCore.RoleActionVariables)o).PhotoNeedExit = @PhotoNeedExit;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the float boxed.
        /// </summary>
        static object get_PhotoPercent_4(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionVariables)o).PhotoPercent;
        }

        /// <summary>
        /// v must be a boxed float; a boxed double fails the unboxing cast.
        /// </summary>
        static void set_PhotoPercent_4(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionVariables)o).PhotoPercent = (System.Single)v;
        }

        static object get_isTeacher_5(ref object o)
        {
            return ((AldaRix.GameCore.RoleActionVariables)o).isTeacher;
        }

        /// <summary>
        /// Same encoding as NeedExit: 1 for true and 0 for false.
        /// </summary>
        static StackObject* CopyToStack_isTeacher_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameCore.RoleActionVariables)o).isTeacher;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool, as for NeedExit.
        /// </summary>
        static void set_isTeacher_5(ref object o, object v)
        {
            ((AldaRix.GameCore.RoleActionVariables)o).isTeacher = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_isTeacher_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with NeedExit, only exactly 1 reads as true.
            System.Boolean @isTeacher = ptr_of_this_method->Value == 1;

            ((AldaRix.GameCore.RoleActionVariables)o).isTeacher = @isTeacher;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Unlike the int and bool fields, the float is not written into Value by hand; PushObject
        /// chooses the slot encoding for it and returns the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_PhotoPercent_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.RoleActionVariables)o).PhotoPercent;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_PhotoPercent_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is first unwrapped to an object and converted by CheckCLRTypes, and only
            // then unboxed to float, rather than Value being read directly as the int fields do.
            float @PhotoPercent = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameCore.RoleActionVariables)o).PhotoPercent = @PhotoPercent;
            return ptr_of_this_method;
        }
    }
}
