/*
 * Lets the ILRuntime interpreter read the TabName property and read or write four public fields of
 * TitleTabVO through direct delegates instead of reflection. Register looks each member up by
 * reflection and hands the AppDomain one redirection delegate for the getter and four delegates
 * per field: a boxed getter and setter, plus a CopyToStack/AssignFromStack pair that works on
 * interpreter stack slots. The string values travel as managed objects kept in __mStack. The bool
 * and int values are stored inline in StackObject.Value as integers. The delegates take effect
 * only once Register has been called on the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_TitleTabVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members from matching, while both instance and static
            // public members are searched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.TitleTabVO);
            // An empty argument list selects the parameterless get_TabName, which is the compiled
            // getter of the TabName property.
            args = new Type[]{};
            method = type.GetMethod("get_TabName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_TabName_0);

            // Each field gets two delegate pairs: the boxed getter and setter work on object
            // values, and CopyToStack/AssignFromStack move the value straight between the field
            // and an interpreter stack slot.
            field = type.GetField("TabSelIcon", flag);
            app.RegisterCLRFieldGetter(field, get_TabSelIcon_0);
            app.RegisterCLRFieldSetter(field, set_TabSelIcon_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TabSelIcon_0, AssignFromStack_TabSelIcon_0);

            field = type.GetField("TabIcon", flag);
            app.RegisterCLRFieldGetter(field, get_TabIcon_1);
            app.RegisterCLRFieldSetter(field, set_TabIcon_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TabIcon_1, AssignFromStack_TabIcon_1);

            field = type.GetField("IsGroup", flag);
            app.RegisterCLRFieldGetter(field, get_IsGroup_2);
            app.RegisterCLRFieldSetter(field, set_IsGroup_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsGroup_2, AssignFromStack_IsGroup_2);

            field = type.GetField("Rank", flag);
            app.RegisterCLRFieldGetter(field, get_Rank_3);
            app.RegisterCLRFieldSetter(field, set_Rank_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Rank_3, AssignFromStack_Rank_3);

        }


        /// <summary>
        /// The only argument is the instance, in the top slot at __esp - 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_TabName_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // __ret points at the instance's own slot, so the result overwrites it: one slot is
            // popped and one is pushed, and the stack height does not change.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            global::AldaRix.GameLogic.TitleTabVO instance_of_this_method = (global::AldaRix.GameLogic.TitleTabVO)typeof(global::AldaRix.GameLogic.TitleTabVO).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the same slot is reused for the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.TabName;

            // PushObject places the string in __mStack, records its index in the slot and returns
            // the pointer just past it.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The cast throws InvalidCastException if o is not a TitleTabVO.
        /// </summary>
        static object get_TabSelIcon_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.TitleTabVO)o).TabSelIcon;
        }

        /// <summary>
        /// Writes the field value at __ret and returns the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TabSelIcon_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.TitleTabVO)o).TabSelIcon;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast to string accepts null, so the field can be cleared through this setter.
        /// </summary>
        static void set_TabSelIcon_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.TitleTabVO)o).TabSelIcon = (System.String)v;
        }

        /// <summary>
        /// The value is converted from the slot through ToObject and CheckCLRTypes. The pointer is
        /// returned unchanged because this method does not free the slot.
        /// </summary>
        static unsafe StackObject* AssignFromStack_TabSelIcon_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TabSelIcon = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.TitleTabVO)o).TabSelIcon = @TabSelIcon;
            return ptr_of_this_method;
        }


        static object get_TabIcon_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.TitleTabVO)o).TabIcon;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_TabIcon_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.TitleTabVO)o).TabIcon;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_TabIcon_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.TitleTabVO)o).TabIcon = (System.String)v;
        }

        static unsafe StackObject* AssignFromStack_TabIcon_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @TabIcon = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.TitleTabVO)o).TabIcon = @TabIcon;
            return ptr_of_this_method;
        }


        static object get_IsGroup_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.TitleTabVO)o).IsGroup;
        }

        /// <summary>
        /// A bool has no object form on the interpreter stack. It is written as an Integer slot
        /// holding 1 or 0, and __ret + 1 marks one slot as used.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_IsGroup_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.TitleTabVO)o).IsGroup;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// This is an unboxing cast, so v must be a boxed bool. A boxed int would throw.
        /// </summary>
        static void set_IsGroup_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.TitleTabVO)o).IsGroup = (System.Boolean)v;
        }

        static unsafe StackObject* AssignFromStack_IsGroup_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 yields true. Any other integer, for example 2, reads as false.
            System.Boolean @IsGroup = ptr_of_this_method->Value == 1;
            ((global::AldaRix.GameLogic.TitleTabVO)o).IsGroup = @IsGroup;
            return ptr_of_this_method;
        }


        static object get_Rank_3(ref object o)
        {
            return ((global::AldaRix.GameLogic.TitleTabVO)o).Rank;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Rank_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.TitleTabVO)o).Rank;
            __ret->ObjectType = ILRuntime.Runtime.Stack.ObjectTypes.Integer;
            // The int goes directly into Value with no boxing and no __mStack entry.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Rank_3(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.TitleTabVO)o).Rank = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_Rank_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw Value is taken as the int without checking the slot's ObjectType.
            System.Int32 @Rank = ptr_of_this_method->Value;
            ((global::AldaRix.GameLogic.TitleTabVO)o).Rank = @Rank;
            return ptr_of_this_method;
        }


    }
}
