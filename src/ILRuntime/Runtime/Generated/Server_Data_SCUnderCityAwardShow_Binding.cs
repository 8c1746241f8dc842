/*
 * Exposes five public instance fields of Server.Data.SCUnderCityAwardShow to ILRuntime-interpreted
 * code. Two of them, killThreeInfo and killFourInfo, hold SCUnderCityAwardShowKillInfo objects;
 * paiMaiAward and pAward hold SCUnderCityAwardShowAwardInfo objects; and hasFour is an int.
 * Register wires each field to a boxed getter/setter and to a copy/assign pair that works on
 * interpreter StackObject slots. Object-typed fields travel through the managed list __mStack,
 * while hasFour sits inline in the slot. Reading a nested kill-info object this way gives a
 * reference to it, and its own fields are then reached through the SCUnderCityAwardShowKillInfo
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Server_Data_SCUnderCityAwardShow_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly with Public, Instance and Static means only public fields declared on
            // SCUnderCityAwardShow itself are looked up; a field inherited from a base class is
            // not found.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCUnderCityAwardShow);
            // The field name must match exactly, including case, or GetField returns null.
            field = type.GetField("killThreeInfo", flag);
            app.RegisterCLRFieldGetter(field, get_killThreeInfo_0);
            app.RegisterCLRFieldSetter(field, set_killThreeInfo_0);
            // This stack-level pair serves the interpreter's direct field load and store, while
            // the getter/setter pair above works on boxed object values.
            app.RegisterCLRFieldBinding(field, CopyToStack_killThreeInfo_0, AssignFromStack_killThreeInfo_0);
            field = type.GetField("killFourInfo", flag);
            app.RegisterCLRFieldGetter(field, get_killFourInfo_1);
            app.RegisterCLRFieldSetter(field, set_killFourInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_killFourInfo_1, AssignFromStack_killFourInfo_1);
            field = type.GetField("hasFour", flag);
            app.RegisterCLRFieldGetter(field, get_hasFour_2);
            app.RegisterCLRFieldSetter(field, set_hasFour_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_hasFour_2, AssignFromStack_hasFour_2);
            field = type.GetField("paiMaiAward", flag);
            app.RegisterCLRFieldGetter(field, get_paiMaiAward_3);
            app.RegisterCLRFieldSetter(field, set_paiMaiAward_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_paiMaiAward_3, AssignFromStack_paiMaiAward_3);
            field = type.GetField("pAward", flag);
            app.RegisterCLRFieldGetter(field, get_pAward_4);
            app.RegisterCLRFieldSetter(field, set_pAward_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_pAward_4, AssignFromStack_pAward_4);


        }



        /// <summary>
        /// Returns the nested kill-info reference itself rather than a copy, so interpreted code
        /// that changes its fields changes this object's data.
        /// </summary>
        static object get_killThreeInfo_0(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShow)o).killThreeInfo;
        }

        /// <summary>
        /// Class-typed values are pushed with PushObject, which keeps the reference in __mStack,
        /// marks the slot, and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_killThreeInfo_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShow)o).killThreeInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or an SCUnderCityAwardShowKillInfo, including a subclass, and
        /// throws InvalidCastException for anything else.
        /// </summary>
        static void set_killThreeInfo_0(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShow)o).killThreeInfo = (global::Server.Data.SCUnderCityAwardShowKillInfo)v;
        }

        static StackObject* AssignFromStack_killThreeInfo_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject fetches the object referenced by the slot, and CheckCLRTypes adapts
            // interpreter-side values to the CLR type before the cast; a null slot stores null
            // into the field.
            global::Server.Data.SCUnderCityAwardShowKillInfo @killThreeInfo = (global::Server.Data.SCUnderCityAwardShowKillInfo)typeof(global::Server.Data.SCUnderCityAwardShowKillInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCUnderCityAwardShow)o).killThreeInfo = @killThreeInfo;
            // The stack pointer is returned untouched, so the caller keeps responsibility for
            // unwinding the slot.
            return ptr_of_this_method;
        }

        static object get_killFourInfo_1(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShow)o).killFourInfo;
        }

        static StackObject* CopyToStack_killFourInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShow)o).killFourInfo;
            // Uses the same path as killThreeInfo: the reference goes to __mStack and the next
            // slot is returned.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_killFourInfo_1(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShow)o).killFourInfo = (global::Server.Data.SCUnderCityAwardShowKillInfo)v;
        }

        static StackObject* AssignFromStack_killFourInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // killFourInfo is resolved exactly like killThreeInfo; both fields share the
            // SCUnderCityAwardShowKillInfo type.
            global::Server.Data.SCUnderCityAwardShowKillInfo @killFourInfo = (global::Server.Data.SCUnderCityAwardShowKillInfo)typeof(global::Server.Data.SCUnderCityAwardShowKillInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCUnderCityAwardShow)o).killFourInfo = @killFourInfo;
            return ptr_of_this_method;
        }

        static object get_hasFour_2(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShow)o).hasFour;
        }

        static StackObject* CopyToStack_hasFour_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShow)o).hasFour;
            // hasFour is an int, not a bool, so it uses the inline Integer layout; for example,
            // hasFour 1 gives ObjectType Integer and Value 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // One inline slot is written, so the new top is __ret + 1.
            return __ret + 1;
        }

        /// <summary>
        /// Only a boxed int unboxes here; a boxed bool or long throws InvalidCastException.
        /// </summary>
        static void set_hasFour_2(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShow)o).hasFour = (System.Int32)v;
        }

        static StackObject* AssignFromStack_hasFour_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is taken straight from the slot's Value word, with no managed-list lookup.
            Int32 @hasFour = ptr_of_this_method->Value;
            ((global::Server.Data.SCUnderCityAwardShow)o).hasFour = @hasFour;
            return ptr_of_this_method;
        }

        static object get_paiMaiAward_3(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShow)o).paiMaiAward;
        }

        static StackObject* CopyToStack_paiMaiAward_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShow)o).paiMaiAward;
            // paiMaiAward and pAward both carry SCUnderCityAwardShowAwardInfo references and are
            // pushed through the managed list.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast requires v to be an SCUnderCityAwardShowAwardInfo or null.
        /// </summary>
        static void set_paiMaiAward_3(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShow)o).paiMaiAward = (global::Server.Data.SCUnderCityAwardShowAwardInfo)v;
        }

        static StackObject* AssignFromStack_paiMaiAward_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolves the slot to an object, runs the CLR type check, and casts to
            // SCUnderCityAwardShowAwardInfo before storing it.
            global::Server.Data.SCUnderCityAwardShowAwardInfo @paiMaiAward = (global::Server.Data.SCUnderCityAwardShowAwardInfo)typeof(global::Server.Data.SCUnderCityAwardShowAwardInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCUnderCityAwardShow)o).paiMaiAward = @paiMaiAward;
            return ptr_of_this_method;
        }

        static object get_pAward_4(ref object o)
        {
            return ((global::Server.Data.SCUnderCityAwardShow)o).pAward;
        }

        static StackObject* CopyToStack_pAward_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.SCUnderCityAwardShow)o).pAward;
            // Returns the same reference held in pAward, pushed like paiMaiAward.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_pAward_4(ref object o, object v)
        {
            ((global::Server.Data.SCUnderCityAwardShow)o).pAward = (global::Server.Data.SCUnderCityAwardShowAwardInfo)v;
        }

        static StackObject* AssignFromStack_pAward_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // pAward is assigned from the stack the same way as paiMaiAward.
            global::Server.Data.SCUnderCityAwardShowAwardInfo @pAward = (global::Server.Data.SCUnderCityAwardShowAwardInfo)typeof(global::Server.Data.SCUnderCityAwardShowAwardInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCUnderCityAwardShow)o).pAward = @pAward;
            // The pointer is unchanged after the store.
            return ptr_of_this_method;
        }



    }
}
